namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16159Extend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16159Extend));
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_BlueThird = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_GreenThird = new System.Windows.Forms.Label();
            this.label_RedThird = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blueSecond = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greenSecond = new System.Windows.Forms.Label();
            this.label_redSecond = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blueFirst = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_greenFirst = new System.Windows.Forms.Label();
            this.label_redFirst = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.label_firstLineCompensation = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.numericUpDown_OpenTestGrade = new System.Windows.Forms.NumericUpDown();
            this.label_red = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_green = new System.Windows.Forms.Label();
            this.numericUpDown_blueEliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenEliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redEliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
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
            this.panel_advance = new System.Windows.Forms.Panel();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_DefaultType = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.crystalButton_AdvanceMode = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenTest = new System.Windows.Forms.CheckBox();
            this.panel_expert.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueEliminateAfterLowGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenEliminateAfterLowGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redEliminateAfterLowGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redDimCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenDimCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueDimCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.panel_advance.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(3, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(725, 235);
            this.panel_expert.TabIndex = 154;
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_BlueThird);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_GreenThird);
            this.groupBox_third.Controls.Add(this.label_RedThird);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(488, 8);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(231, 219);
            this.groupBox_third.TabIndex = 9;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(63, 127);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Text = "79";
            this.textBox_GthirdhightByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(153, 175);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Text = "00";
            this.textBox_BthirdLowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(147, 43);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(153, 127);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Text = "00";
            this.textBox_GthirdLowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(58, 43);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(63, 81);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Text = "79";
            this.textBox_RthirdhightByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_BlueThird
            // 
            this.label_BlueThird.AutoEllipsis = true;
            this.label_BlueThird.Location = new System.Drawing.Point(9, 175);
            this.label_BlueThird.Name = "label_BlueThird";
            this.label_BlueThird.Size = new System.Drawing.Size(53, 20);
            this.label_BlueThird.TabIndex = 3;
            this.label_BlueThird.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(153, 81);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Text = "00";
            this.textBox_RthirdlowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_GreenThird
            // 
            this.label_GreenThird.AutoEllipsis = true;
            this.label_GreenThird.Location = new System.Drawing.Point(9, 127);
            this.label_GreenThird.Name = "label_GreenThird";
            this.label_GreenThird.Size = new System.Drawing.Size(53, 20);
            this.label_GreenThird.TabIndex = 2;
            this.label_GreenThird.Text = "绿芯片：";
            // 
            // label_RedThird
            // 
            this.label_RedThird.AutoEllipsis = true;
            this.label_RedThird.Location = new System.Drawing.Point(9, 81);
            this.label_RedThird.Name = "label_RedThird";
            this.label_RedThird.Size = new System.Drawing.Size(53, 20);
            this.label_RedThird.TabIndex = 1;
            this.label_RedThird.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(63, 175);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Text = "79";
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
            this.groupBox_Second.Controls.Add(this.label_blueSecond);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greenSecond);
            this.groupBox_Second.Controls.Add(this.label_redSecond);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(249, 8);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(231, 219);
            this.groupBox_Second.TabIndex = 8;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(63, 127);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Text = "F4";
            this.textBox_greenHighRegs.TextChanged += new System.EventHandler(this.textBox_greenHighRegs_TextChanged);
            this.textBox_greenHighRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(153, 175);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Text = "01";
            this.textBox_blueLowRegs.TextChanged += new System.EventHandler(this.textBox_blueLowRegs_TextChanged);
            this.textBox_blueLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(147, 43);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(153, 127);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Text = "01";
            this.textBox_greenLowRegs.TextChanged += new System.EventHandler(this.textBox_greenLowRegs_TextChanged);
            this.textBox_greenLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(58, 43);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(63, 81);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Text = "F4";
            this.textBox_redHighRegs.TextChanged += new System.EventHandler(this.textBox_redHighRegs_TextChanged);
            this.textBox_redHighRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_blueSecond
            // 
            this.label_blueSecond.AutoEllipsis = true;
            this.label_blueSecond.Location = new System.Drawing.Point(9, 175);
            this.label_blueSecond.Name = "label_blueSecond";
            this.label_blueSecond.Size = new System.Drawing.Size(53, 20);
            this.label_blueSecond.TabIndex = 3;
            this.label_blueSecond.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(153, 81);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Text = "01";
            this.textBox_redLowRegs.TextChanged += new System.EventHandler(this.textBox_redLowRegs_TextChanged);
            this.textBox_redLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_greenSecond
            // 
            this.label_greenSecond.AutoEllipsis = true;
            this.label_greenSecond.Location = new System.Drawing.Point(9, 127);
            this.label_greenSecond.Name = "label_greenSecond";
            this.label_greenSecond.Size = new System.Drawing.Size(53, 20);
            this.label_greenSecond.TabIndex = 2;
            this.label_greenSecond.Text = "绿芯片：";
            // 
            // label_redSecond
            // 
            this.label_redSecond.AutoEllipsis = true;
            this.label_redSecond.Location = new System.Drawing.Point(9, 81);
            this.label_redSecond.Name = "label_redSecond";
            this.label_redSecond.Size = new System.Drawing.Size(53, 20);
            this.label_redSecond.TabIndex = 1;
            this.label_redSecond.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(63, 175);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Text = "F4";
            this.textBox_blueHighRegs.TextChanged += new System.EventHandler(this.textBox_blueHighRegs_TextChanged);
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
            this.groupBox_first.Controls.Add(this.label_blueFirst);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_greenFirst);
            this.groupBox_first.Controls.Add(this.label_redFirst);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(8, 8);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(233, 219);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(64, 127);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Text = "7F";
            this.textBox_greenHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(154, 175);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Text = "39";
            this.textBox_blueLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(141, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(154, 127);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Text = "39";
            this.textBox_greenLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(52, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 81);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Text = "7F";
            this.textBox_redHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_blueFirst
            // 
            this.label_blueFirst.AutoEllipsis = true;
            this.label_blueFirst.Location = new System.Drawing.Point(4, 175);
            this.label_blueFirst.Name = "label_blueFirst";
            this.label_blueFirst.Size = new System.Drawing.Size(53, 20);
            this.label_blueFirst.TabIndex = 3;
            this.label_blueFirst.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(154, 81);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Text = "39";
            this.textBox_redLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_greenFirst
            // 
            this.label_greenFirst.AutoEllipsis = true;
            this.label_greenFirst.Location = new System.Drawing.Point(4, 127);
            this.label_greenFirst.Name = "label_greenFirst";
            this.label_greenFirst.Size = new System.Drawing.Size(53, 20);
            this.label_greenFirst.TabIndex = 2;
            this.label_greenFirst.Text = "绿芯片：";
            // 
            // label_redFirst
            // 
            this.label_redFirst.AutoEllipsis = true;
            this.label_redFirst.Location = new System.Drawing.Point(4, 81);
            this.label_redFirst.Name = "label_redFirst";
            this.label_redFirst.Size = new System.Drawing.Size(53, 20);
            this.label_redFirst.TabIndex = 1;
            this.label_redFirst.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 175);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Text = "7F";
            this.textBox_blueHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(47, 54);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(101, 24);
            this.label_blankingSetting.TabIndex = 156;
            this.label_blankingSetting.Text = "下鬼影消除等级:";
            this.label_blankingSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_firstLineCompensation
            // 
            this.label_firstLineCompensation.AllowDrop = true;
            this.label_firstLineCompensation.Location = new System.Drawing.Point(47, 94);
            this.label_firstLineCompensation.Name = "label_firstLineCompensation";
            this.label_firstLineCompensation.Size = new System.Drawing.Size(101, 24);
            this.label_firstLineCompensation.TabIndex = 157;
            this.label_firstLineCompensation.Text = "第一扫偏暗补偿：";
            this.label_firstLineCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(47, 131);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(101, 24);
            this.label_LowAshCompensationOne.TabIndex = 158;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AllowDrop = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(47, 166);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(71, 24);
            this.label_LowAshCompensationTwo.TabIndex = 159;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.Location = new System.Drawing.Point(513, 374);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(77, 20);
            this.label_OpenTestGrade.TabIndex = 161;
            this.label_OpenTestGrade.Text = "开路检测等级";
            // 
            // numericUpDown_OpenTestGrade
            // 
            this.numericUpDown_OpenTestGrade.Location = new System.Drawing.Point(621, 369);
            this.numericUpDown_OpenTestGrade.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenTestGrade.Name = "numericUpDown_OpenTestGrade";
            this.numericUpDown_OpenTestGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_OpenTestGrade.TabIndex = 162;
            this.numericUpDown_OpenTestGrade.ValueChanged += new System.EventHandler(this.numericUpDown_OpenTestGrade_ValueChanged);
            // 
            // label_red
            // 
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(211, 19);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 12);
            this.label_red.TabIndex = 163;
            this.label_red.Text = "红芯片：";
            // 
            // label_blue
            // 
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(550, 19);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 12);
            this.label_blue.TabIndex = 164;
            this.label_blue.Text = "蓝芯片：";
            // 
            // label_green
            // 
            this.label_green.AutoSize = true;
            this.label_green.Location = new System.Drawing.Point(376, 19);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 12);
            this.label_green.TabIndex = 165;
            this.label_green.Text = "绿芯片：";
            // 
            // numericUpDown_blueEliminateAfterLowGrade
            // 
            this.numericUpDown_blueEliminateAfterLowGrade.Location = new System.Drawing.Point(543, 52);
            this.numericUpDown_blueEliminateAfterLowGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueEliminateAfterLowGrade.Name = "numericUpDown_blueEliminateAfterLowGrade";
            this.numericUpDown_blueEliminateAfterLowGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueEliminateAfterLowGrade.TabIndex = 166;
            // 
            // numericUpDown_greenEliminateAfterLowGrade
            // 
            this.numericUpDown_greenEliminateAfterLowGrade.Location = new System.Drawing.Point(370, 52);
            this.numericUpDown_greenEliminateAfterLowGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenEliminateAfterLowGrade.Name = "numericUpDown_greenEliminateAfterLowGrade";
            this.numericUpDown_greenEliminateAfterLowGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenEliminateAfterLowGrade.TabIndex = 167;
            // 
            // numericUpDown_redEliminateAfterLowGrade
            // 
            this.numericUpDown_redEliminateAfterLowGrade.Location = new System.Drawing.Point(206, 52);
            this.numericUpDown_redEliminateAfterLowGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redEliminateAfterLowGrade.Name = "numericUpDown_redEliminateAfterLowGrade";
            this.numericUpDown_redEliminateAfterLowGrade.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redEliminateAfterLowGrade.TabIndex = 168;
            // 
            // numericUpDown_redDimCompensation
            // 
            this.numericUpDown_redDimCompensation.Location = new System.Drawing.Point(206, 90);
            this.numericUpDown_redDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redDimCompensation.Name = "numericUpDown_redDimCompensation";
            this.numericUpDown_redDimCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redDimCompensation.TabIndex = 171;
            this.numericUpDown_redDimCompensation.ValueChanged += new System.EventHandler(this.numericUpDownDimCompensation_ValueChanged);
            // 
            // numericUpDown_greenDimCompensation
            // 
            this.numericUpDown_greenDimCompensation.Location = new System.Drawing.Point(371, 90);
            this.numericUpDown_greenDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenDimCompensation.Name = "numericUpDown_greenDimCompensation";
            this.numericUpDown_greenDimCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenDimCompensation.TabIndex = 170;
            this.numericUpDown_greenDimCompensation.ValueChanged += new System.EventHandler(this.numericUpDownDimCompensation_ValueChanged);
            // 
            // numericUpDown_blueDimCompensation
            // 
            this.numericUpDown_blueDimCompensation.Location = new System.Drawing.Point(543, 90);
            this.numericUpDown_blueDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueDimCompensation.Name = "numericUpDown_blueDimCompensation";
            this.numericUpDown_blueDimCompensation.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueDimCompensation.TabIndex = 169;
            this.numericUpDown_blueDimCompensation.ValueChanged += new System.EventHandler(this.numericUpDownDimCompensation_ValueChanged);
            // 
            // numericUpDown_redLowAshImprovement1
            // 
            this.numericUpDown_redLowAshImprovement1.Location = new System.Drawing.Point(206, 127);
            this.numericUpDown_redLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement1.Name = "numericUpDown_redLowAshImprovement1";
            this.numericUpDown_redLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement1.TabIndex = 174;
            this.numericUpDown_redLowAshImprovement1.ValueChanged += new System.EventHandler(this.numericUpDownLowAshImprovement1_ValueChanged);
            // 
            // numericUpDown_greenLowAshImprovement1
            // 
            this.numericUpDown_greenLowAshImprovement1.Location = new System.Drawing.Point(371, 125);
            this.numericUpDown_greenLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement1.Name = "numericUpDown_greenLowAshImprovement1";
            this.numericUpDown_greenLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement1.TabIndex = 173;
            this.numericUpDown_greenLowAshImprovement1.ValueChanged += new System.EventHandler(this.numericUpDownLowAshImprovement1_ValueChanged);
            // 
            // numericUpDown_blueLowAshImprovement1
            // 
            this.numericUpDown_blueLowAshImprovement1.Location = new System.Drawing.Point(543, 125);
            this.numericUpDown_blueLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement1.Name = "numericUpDown_blueLowAshImprovement1";
            this.numericUpDown_blueLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement1.TabIndex = 172;
            this.numericUpDown_blueLowAshImprovement1.ValueChanged += new System.EventHandler(this.numericUpDownLowAshImprovement1_ValueChanged);
            // 
            // numericUpDown_redLowAshImprovement2
            // 
            this.numericUpDown_redLowAshImprovement2.Location = new System.Drawing.Point(206, 164);
            this.numericUpDown_redLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement2.Name = "numericUpDown_redLowAshImprovement2";
            this.numericUpDown_redLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement2.TabIndex = 177;
            // 
            // numericUpDown_greenLowAshImprovement2
            // 
            this.numericUpDown_greenLowAshImprovement2.Location = new System.Drawing.Point(371, 163);
            this.numericUpDown_greenLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement2.Name = "numericUpDown_greenLowAshImprovement2";
            this.numericUpDown_greenLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement2.TabIndex = 176;
            // 
            // numericUpDown_blueLowAshImprovement2
            // 
            this.numericUpDown_blueLowAshImprovement2.Location = new System.Drawing.Point(543, 163);
            this.numericUpDown_blueLowAshImprovement2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement2.Name = "numericUpDown_blueLowAshImprovement2";
            this.numericUpDown_blueLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement2.TabIndex = 175;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(39, 202);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(645, 141);
            this.groupBox_Gain.TabIndex = 179;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(17, 109);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(625, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(625, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(625, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(575, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.ReadOnly = true;
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(574, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.ReadOnly = true;
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(575, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.ReadOnly = true;
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(531, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(531, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(532, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // panel_advance
            // 
            this.panel_advance.Controls.Add(this.panel_expert);
            this.panel_advance.Controls.Add(this.popButton_BType);
            this.panel_advance.Controls.Add(this.popButton_AType);
            this.panel_advance.Controls.Add(this.popButton_ManuallySet);
            this.panel_advance.Controls.Add(this.popButton_DType);
            this.panel_advance.Controls.Add(this.popButton_DefaultType);
            this.panel_advance.Controls.Add(this.label_GammaAdjust);
            this.panel_advance.Controls.Add(this.popButton_CType);
            this.panel_advance.Location = new System.Drawing.Point(18, 12);
            this.panel_advance.Name = "panel_advance";
            this.panel_advance.Size = new System.Drawing.Size(735, 331);
            this.panel_advance.TabIndex = 183;
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(320, 263);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 149;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "B模式";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(221, 263);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 147;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "A模式";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(627, 263);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 152;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(521, 263);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 151;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "D模式";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_DefaultType
            // 
            this.popButton_DefaultType.AutoEllipsis = true;
            this.popButton_DefaultType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultType.BackgroundImage")));
            this.popButton_DefaultType.BorderLineWidth = 4;
            this.popButton_DefaultType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_DefaultType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultType.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.Location = new System.Drawing.Point(126, 263);
            this.popButton_DefaultType.Name = "popButton_DefaultType";
            this.popButton_DefaultType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DefaultType.TabIndex = 155;
            this.popButton_DefaultType.TabStop = false;
            this.popButton_DefaultType.Text = "A模式";
            this.popButton_DefaultType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultType.UseVisualStyleBackColor = true;
            this.popButton_DefaultType.Visible = false;
            this.popButton_DefaultType.Click += new System.EventHandler(this.popButton_DefaultType_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(11, 268);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 148;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(418, 263);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 150;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "C模式";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // crystalButton_AdvanceMode
            // 
            this.crystalButton_AdvanceMode.AutoEllipsis = true;
            this.crystalButton_AdvanceMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvanceMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvanceMode.ButtonCornorRadius = 5;
            this.crystalButton_AdvanceMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvanceMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvanceMode.IsButtonFoucs = false;
            this.crystalButton_AdvanceMode.Location = new System.Drawing.Point(39, 426);
            this.crystalButton_AdvanceMode.Name = "crystalButton_AdvanceMode";
            this.crystalButton_AdvanceMode.Size = new System.Drawing.Size(103, 32);
            this.crystalButton_AdvanceMode.TabIndex = 63;
            this.crystalButton_AdvanceMode.Text = "高级模式";
            this.crystalButton_AdvanceMode.Transparency = 50;
            this.crystalButton_AdvanceMode.UseVisualStyleBackColor = false;
            this.crystalButton_AdvanceMode.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(554, 428);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 181;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(280, 375);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(147, 20);
            this.label_Prompt.TabIndex = 158;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(181, 367);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(77, 28);
            this.crystalButton_SetConfig.TabIndex = 157;
            this.crystalButton_SetConfig.Text = "开启";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(45, 371);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(135, 20);
            this.checkBox_SetConfig.TabIndex = 156;
            this.checkBox_SetConfig.Text = "消除开路十字架";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged_1);
            this.checkBox_SetConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_SetConfig_MouseClick);
            // 
            // checkBox_OpenTest
            // 
            this.checkBox_OpenTest.AutoSize = true;
            this.checkBox_OpenTest.Location = new System.Drawing.Point(415, 436);
            this.checkBox_OpenTest.Name = "checkBox_OpenTest";
            this.checkBox_OpenTest.Size = new System.Drawing.Size(96, 16);
            this.checkBox_OpenTest.TabIndex = 182;
            this.checkBox_OpenTest.Text = "开启开路检测";
            this.checkBox_OpenTest.UseVisualStyleBackColor = true;
            this.checkBox_OpenTest.Visible = false;
            // 
            // UC_SM16159Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_Prompt);
            this.Controls.Add(this.panel_advance);
            this.Controls.Add(this.crystalButton_SetConfig);
            this.Controls.Add(this.checkBox_OpenTest);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.checkBox_SetConfig);
            this.Controls.Add(this.crystalButton_AdvanceMode);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.numericUpDown_redLowAshImprovement2);
            this.Controls.Add(this.numericUpDown_greenLowAshImprovement2);
            this.Controls.Add(this.numericUpDown_blueLowAshImprovement2);
            this.Controls.Add(this.numericUpDown_redLowAshImprovement1);
            this.Controls.Add(this.numericUpDown_greenLowAshImprovement1);
            this.Controls.Add(this.numericUpDown_blueLowAshImprovement1);
            this.Controls.Add(this.numericUpDown_redDimCompensation);
            this.Controls.Add(this.numericUpDown_greenDimCompensation);
            this.Controls.Add(this.numericUpDown_blueDimCompensation);
            this.Controls.Add(this.numericUpDown_redEliminateAfterLowGrade);
            this.Controls.Add(this.numericUpDown_greenEliminateAfterLowGrade);
            this.Controls.Add(this.numericUpDown_blueEliminateAfterLowGrade);
            this.Controls.Add(this.label_green);
            this.Controls.Add(this.label_blue);
            this.Controls.Add(this.label_red);
            this.Controls.Add(this.numericUpDown_OpenTestGrade);
            this.Controls.Add(this.label_OpenTestGrade);
            this.Controls.Add(this.label_LowAshCompensationTwo);
            this.Controls.Add(this.label_LowAshCompensationOne);
            this.Controls.Add(this.label_firstLineCompensation);
            this.Controls.Add(this.label_blankingSetting);
            this.Name = "UC_SM16159Extend";
            this.Size = new System.Drawing.Size(765, 467);
            this.Load += new System.EventHandler(this.UC_SM16159Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueEliminateAfterLowGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenEliminateAfterLowGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redEliminateAfterLowGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redDimCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenDimCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueDimCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_advance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_BlueThird;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_GreenThird;
        private System.Windows.Forms.Label label_RedThird;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blueSecond;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greenSecond;
        private System.Windows.Forms.Label label_redSecond;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blueFirst;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_greenFirst;
        private System.Windows.Forms.Label label_redFirst;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.Label label_blankingSetting;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGrade;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueEliminateAfterLowGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenEliminateAfterLowGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_redEliminateAfterLowGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_redDimCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenDimCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueDimCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement2;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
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
        private Nova.Control.CrystalButton crystalButton_AdvanceMode;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label_Prompt;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_BType;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_DefaultType;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_AType;
        private System.Windows.Forms.CheckBox checkBox_OpenTest;
        private System.Windows.Forms.Panel panel_advance;
    }
}
