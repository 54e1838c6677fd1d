namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICN2053Extend
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法，不要修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ICN2053Extend));
            panel_expert = new System.Windows.Forms.Panel();
            groupBox_FourReg = new System.Windows.Forms.GroupBox();
            textBox_SecondGroupHigh = new System.Windows.Forms.TextBox();
            textBox_ThirdGroupLow = new System.Windows.Forms.TextBox();
            label_GlowBytes = new System.Windows.Forms.Label();
            textBox_SecondGroupLow = new System.Windows.Forms.TextBox();
            label_GhightBytes = new System.Windows.Forms.Label();
            textBox_FirstGroupHigh = new System.Windows.Forms.TextBox();
            label_ThirdGroup2053 = new System.Windows.Forms.Label();
            textBox_FirstGroupLow = new System.Windows.Forms.TextBox();
            label_SecondGroup2053 = new System.Windows.Forms.Label();
            label_FirstGroup2053 = new System.Windows.Forms.Label();
            textBox_ThirdGroupHigh = new System.Windows.Forms.TextBox();
            groupBox_third = new System.Windows.Forms.GroupBox();
            textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            label_thirdlowByte = new System.Windows.Forms.Label();
            textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            label_thirdBlue = new System.Windows.Forms.Label();
            textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            label_thirdGreen = new System.Windows.Forms.Label();
            label_thirdRed = new System.Windows.Forms.Label();
            textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            label_thirdhightByte = new System.Windows.Forms.Label();
            groupBox_Second = new System.Windows.Forms.GroupBox();
            textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            textBox_redHighRegs = new System.Windows.Forms.TextBox();
            label_blues = new System.Windows.Forms.Label();
            textBox_redLowRegs = new System.Windows.Forms.TextBox();
            label_greens = new System.Windows.Forms.Label();
            label_reds = new System.Windows.Forms.Label();
            textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            label_hightBytes = new System.Windows.Forms.Label();
            label_lowBytes = new System.Windows.Forms.Label();
            groupBox_first = new System.Windows.Forms.GroupBox();
            textBox_greenHighReg = new System.Windows.Forms.TextBox();
            textBox_blueLowReg = new System.Windows.Forms.TextBox();
            label_lowByte = new System.Windows.Forms.Label();
            textBox_greenLowReg = new System.Windows.Forms.TextBox();
            label_hightByte = new System.Windows.Forms.Label();
            textBox_redHighReg = new System.Windows.Forms.TextBox();
            label_blue = new System.Windows.Forms.Label();
            textBox_redLowReg = new System.Windows.Forms.TextBox();
            label_green = new System.Windows.Forms.Label();
            label_red = new System.Windows.Forms.Label();
            textBox_blueHighReg = new System.Windows.Forms.TextBox();
            groupBox_Gain = new System.Windows.Forms.GroupBox();
            checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();

            crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            label_BGainUnit = new System.Windows.Forms.Label();
            label_GGainUnit = new System.Windows.Forms.Label();
            label_RGainUnit = new System.Windows.Forms.Label();
            floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            label_BGain = new System.Windows.Forms.Label();
            label_GGain = new System.Windows.Forms.Label();
            label_RGain = new System.Windows.Forms.Label();
            hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            panel_EnhancedMode = new System.Windows.Forms.Panel();
            crystalButton_Switch = new Nova.Control.CrystalButton();
            crystalButton_EnhancedMode1 = new Nova.Control.Button.PopButton();
            crystalButton_EnhancedMode2 = new Nova.Control.Button.PopButton();
            crystalButton_EnhancedMode3 = new Nova.Control.Button.PopButton();
            crystalButton_EnhancedMode4 = new Nova.Control.Button.PopButton();
            checkBox_Gain = new System.Windows.Forms.CheckBox();

            crystalButton_expert = new Nova.Control.CrystalButton();
            crystalButton_SewndData = new Nova.Control.CrystalButton();
            label_GammaAdjust = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            comboBox_BColorAdjust = new System.Windows.Forms.ComboBox();
            comboBox_GColorAdjust = new System.Windows.Forms.ComboBox();
            comboBox_RColorAdjust = new System.Windows.Forms.ComboBox();
            popButton_3840 = new Nova.Control.Button.PopButton();
            checkBox_blueLGC1 = new System.Windows.Forms.CheckBox();
            popButton_ManuallySet = new Nova.Control.Button.PopButton();
            checkBox_greenLGC1 = new System.Windows.Forms.CheckBox();
            popButton_2880 = new Nova.Control.Button.PopButton();
            numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            popButton_1920 = new Nova.Control.Button.PopButton();
            numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            numericUpDown_gLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            checkBox_redLGC2 = new System.Windows.Forms.CheckBox();
            checkBox_greenLGC2 = new System.Windows.Forms.CheckBox();
            label_LowColorAjust = new System.Windows.Forms.Label();
            checkBox_blueLGC2 = new System.Windows.Forms.CheckBox();
            label_redChip = new System.Windows.Forms.Label();
            label_greenChip = new System.Windows.Forms.Label();
            label_blueChip = new System.Windows.Forms.Label();
            label_blankingSetting = new System.Windows.Forms.Label();
            checkBox_redLGC1 = new System.Windows.Forms.CheckBox();
            label_PwmOptions = new System.Windows.Forms.Label();
            popButton_38402 = new Nova.Control.Button.PopButton();
            checkBox_BAberrationOptimize = new System.Windows.Forms.CheckBox();
            checkBox_RAberrationOptimize = new System.Windows.Forms.CheckBox();
            checkBox_GAberrationOptimize = new System.Windows.Forms.CheckBox();
            numericUpDown_GammaTableMax = new System.Windows.Forms.NumericUpDown();
            label_TheBrightness = new System.Windows.Forms.Label();
            label_CrossCouplingOptimization = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            comboBox_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            comboBox_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            comboBox_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            label_firstLineCompensation = new System.Windows.Forms.Label();
            label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            checkBox_rShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            checkBox_gShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            checkBox_bShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            groupBox_SerCong = new System.Windows.Forms.GroupBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            checkBox_EnableEnhancedMode = new System.Windows.Forms.CheckBox();
            panel_RGB = new System.Windows.Forms.Panel();
            labelB = new System.Windows.Forms.Label();
            labelG = new System.Windows.Forms.Label();
            labelR = new System.Windows.Forms.Label();
            crystalButton_custom = new Nova.Control.CrystalButton();
            floatNumberTextbox_B = new Nova.Control.FloatNumberTextbox();
            floatNumberTextbox_G = new Nova.Control.FloatNumberTextbox();
            floatNumberTextbox_R = new Nova.Control.FloatNumberTextbox();
            label_BColor = new System.Windows.Forms.Label();
            label_GColor = new System.Windows.Forms.Label();
            label_RColor = new System.Windows.Forms.Label();
            hScrollBar_B = new System.Windows.Forms.HScrollBar();
            hScrollBar_G = new System.Windows.Forms.HScrollBar();
            hScrollBar_R = new System.Windows.Forms.HScrollBar();
            crystalButton_SetConfig = new Nova.Control.CrystalButton();
            label_Prompt = new System.Windows.Forms.Label();
            checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            label_DeltaT = new System.Windows.Forms.Label();
            numericUpDown_DeltaT = new System.Windows.Forms.NumericUpDown();
            label_DhT = new System.Windows.Forms.Label();
            numericUpDown_DhT = new System.Windows.Forms.NumericUpDown();
            popButton_28802 = new Nova.Control.Button.PopButton();
            panel_expert.SuspendLayout();
            groupBox_FourReg.SuspendLayout();
            groupBox_third.SuspendLayout();
            groupBox_Second.SuspendLayout();
            groupBox_first.SuspendLayout();
            groupBox_Gain.SuspendLayout();
            panel_EnhancedMode.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_BLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_gLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_RLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_GammaTableMax)).BeginInit();
            groupBox_SerCong.SuspendLayout();
            groupBox1.SuspendLayout();
            panel_RGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_DeltaT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_DhT)).BeginInit();
            SuspendLayout();
            // 
            // panel_expert
            // 
            panel_expert.Controls.Add(groupBox_FourReg);
            panel_expert.Controls.Add(groupBox_third);
            panel_expert.Controls.Add(groupBox_Second);
            panel_expert.Controls.Add(groupBox_first);

            panel_expert.Location = new System.Drawing.Point(3, 3);
            panel_expert.Name = "panel_expert";
            panel_expert.Size = new System.Drawing.Size(652, 300);
            panel_expert.TabIndex = 181;
            // 
            // groupBox_FourReg
            // 
            groupBox_FourReg.Controls.Add(textBox_SecondGroupHigh);
            groupBox_FourReg.Controls.Add(textBox_ThirdGroupLow);
            groupBox_FourReg.Controls.Add(label_GlowBytes);
            groupBox_FourReg.Controls.Add(textBox_SecondGroupLow);
            groupBox_FourReg.Controls.Add(label_GhightBytes);
            groupBox_FourReg.Controls.Add(textBox_FirstGroupHigh);
            groupBox_FourReg.Controls.Add(label_ThirdGroup2053);
            groupBox_FourReg.Controls.Add(textBox_FirstGroupLow);
            groupBox_FourReg.Controls.Add(label_SecondGroup2053);
            groupBox_FourReg.Controls.Add(label_FirstGroup2053);
            groupBox_FourReg.Controls.Add(textBox_ThirdGroupHigh);
            groupBox_FourReg.Location = new System.Drawing.Point(334, 148);
            groupBox_FourReg.Name = "groupBox_FourReg";
            groupBox_FourReg.Size = new System.Drawing.Size(295, 148);
            groupBox_FourReg.TabIndex = 10;
            groupBox_FourReg.TabStop = false;
            groupBox_FourReg.Text = "第四组寄存器";
            // 
            // textBox_SecondGroupHigh
            // 
            textBox_SecondGroupHigh.Location = new System.Drawing.Point(100, 82);
            textBox_SecondGroupHigh.Name = "textBox_SecondGroupHigh";
            textBox_SecondGroupHigh.Size = new System.Drawing.Size(66, 21);
            textBox_SecondGroupHigh.TabIndex = 3;
            textBox_SecondGroupHigh.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // textBox_ThirdGroupLow
            // 
            textBox_ThirdGroupLow.Location = new System.Drawing.Point(196, 116);
            textBox_ThirdGroupLow.Name = "textBox_ThirdGroupLow";
            textBox_ThirdGroupLow.Size = new System.Drawing.Size(66, 21);
            textBox_ThirdGroupLow.TabIndex = 6;
            textBox_ThirdGroupLow.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_GlowBytes
            // 
            label_GlowBytes.AutoEllipsis = true;
            label_GlowBytes.Location = new System.Drawing.Point(194, 21);
            label_GlowBytes.Name = "label_GlowBytes";
            label_GlowBytes.Size = new System.Drawing.Size(77, 20);
            label_GlowBytes.TabIndex = 5;
            label_GlowBytes.Text = "低字节(Hex)";
            // 
            // textBox_SecondGroupLow
            // 
            textBox_SecondGroupLow.Location = new System.Drawing.Point(196, 78);
            textBox_SecondGroupLow.Name = "textBox_SecondGroupLow";
            textBox_SecondGroupLow.Size = new System.Drawing.Size(66, 21);
            textBox_SecondGroupLow.TabIndex = 4;
            textBox_SecondGroupLow.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_GhightBytes
            // 
            label_GhightBytes.AutoEllipsis = true;
            label_GhightBytes.Location = new System.Drawing.Point(98, 21);
            label_GhightBytes.Name = "label_GhightBytes";
            label_GhightBytes.Size = new System.Drawing.Size(77, 20);
            label_GhightBytes.TabIndex = 4;
            label_GhightBytes.Text = "高字节(Hex)";
            // 
            // textBox_FirstGroupHigh
            // 
            textBox_FirstGroupHigh.Location = new System.Drawing.Point(100, 46);
            textBox_FirstGroupHigh.Name = "textBox_FirstGroupHigh";
            textBox_FirstGroupHigh.Size = new System.Drawing.Size(66, 21);
            textBox_FirstGroupHigh.TabIndex = 1;
            textBox_FirstGroupHigh.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_ThirdGroup2053
            // 
            label_ThirdGroup2053.AutoEllipsis = true;
            label_ThirdGroup2053.Location = new System.Drawing.Point(13, 115);
            label_ThirdGroup2053.Name = "label_ThirdGroup2053";
            label_ThirdGroup2053.Size = new System.Drawing.Size(72, 20);
            label_ThirdGroup2053.TabIndex = 3;
            label_ThirdGroup2053.Text = "第三组：";
            // 
            // textBox_FirstGroupLow
            // 
            textBox_FirstGroupLow.Location = new System.Drawing.Point(196, 43);
            textBox_FirstGroupLow.Name = "textBox_FirstGroupLow";
            textBox_FirstGroupLow.Size = new System.Drawing.Size(66, 21);
            textBox_FirstGroupLow.TabIndex = 2;
            textBox_FirstGroupLow.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_SecondGroup2053
            // 
            label_SecondGroup2053.AutoEllipsis = true;
            label_SecondGroup2053.Location = new System.Drawing.Point(13, 81);
            label_SecondGroup2053.Name = "label_SecondGroup2053";
            label_SecondGroup2053.Size = new System.Drawing.Size(72, 20);
            label_SecondGroup2053.TabIndex = 2;
            label_SecondGroup2053.Text = "第二组：";
            // 
            // label_FirstGroup2053
            // 
            label_FirstGroup2053.AutoEllipsis = true;
            label_FirstGroup2053.Location = new System.Drawing.Point(13, 46);
            label_FirstGroup2053.Name = "label_FirstGroup2053";
            label_FirstGroup2053.Size = new System.Drawing.Size(72, 20);
            label_FirstGroup2053.TabIndex = 1;
            label_FirstGroup2053.Text = "第一组：";
            // 
            // textBox_ThirdGroupHigh
            // 
            textBox_ThirdGroupHigh.Location = new System.Drawing.Point(100, 117);
            textBox_ThirdGroupHigh.Name = "textBox_ThirdGroupHigh";
            textBox_ThirdGroupHigh.Size = new System.Drawing.Size(66, 21);
            textBox_ThirdGroupHigh.TabIndex = 5;
            textBox_ThirdGroupHigh.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // groupBox_third
            // 
            groupBox_third.Controls.Add(textBox_GthirdhightByte);
            groupBox_third.Controls.Add(textBox_BthirdLowByte);
            groupBox_third.Controls.Add(label_thirdlowByte);
            groupBox_third.Controls.Add(textBox_GthirdLowByte);
            groupBox_third.Controls.Add(textBox_RthirdhightByte);
            groupBox_third.Controls.Add(label_thirdBlue);
            groupBox_third.Controls.Add(textBox_RthirdlowByte);
            groupBox_third.Controls.Add(label_thirdGreen);
            groupBox_third.Controls.Add(label_thirdRed);
            groupBox_third.Controls.Add(textBox_BthirdhightByte);
            groupBox_third.Controls.Add(label_thirdhightByte);
            groupBox_third.Location = new System.Drawing.Point(7, 148);
            groupBox_third.Name = "groupBox_third";
            groupBox_third.Size = new System.Drawing.Size(295, 146);
            groupBox_third.TabIndex = 9;
            groupBox_third.TabStop = false;
            groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            textBox_GthirdhightByte.Location = new System.Drawing.Point(89, 80);
            textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            textBox_GthirdhightByte.Size = new System.Drawing.Size(67, 21);
            textBox_GthirdhightByte.TabIndex = 3;
            textBox_GthirdhightByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // textBox_BthirdLowByte
            // 
            textBox_BthirdLowByte.Location = new System.Drawing.Point(179, 113);
            textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            textBox_BthirdLowByte.Size = new System.Drawing.Size(66, 21);
            textBox_BthirdLowByte.TabIndex = 6;
            textBox_BthirdLowByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_thirdlowByte
            // 
            label_thirdlowByte.AutoEllipsis = true;
            label_thirdlowByte.Location = new System.Drawing.Point(173, 21);
            label_thirdlowByte.Name = "label_thirdlowByte";
            label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            label_thirdlowByte.TabIndex = 5;
            label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            textBox_GthirdLowByte.Location = new System.Drawing.Point(179, 80);
            textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            textBox_GthirdLowByte.TabIndex = 4;
            textBox_GthirdLowByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // textBox_RthirdhightByte
            // 
            textBox_RthirdhightByte.Location = new System.Drawing.Point(90, 49);
            textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            textBox_RthirdhightByte.Size = new System.Drawing.Size(67, 21);
            textBox_RthirdhightByte.TabIndex = 1;
            textBox_RthirdhightByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_thirdBlue
            // 
            label_thirdBlue.AutoEllipsis = true;
            label_thirdBlue.Location = new System.Drawing.Point(10, 111);
            label_thirdBlue.Name = "label_thirdBlue";
            label_thirdBlue.Size = new System.Drawing.Size(67, 20);
            label_thirdBlue.TabIndex = 3;
            label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            textBox_RthirdlowByte.Location = new System.Drawing.Point(179, 49);
            textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            textBox_RthirdlowByte.TabIndex = 2;
            textBox_RthirdlowByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_thirdGreen
            // 
            label_thirdGreen.AutoEllipsis = true;
            label_thirdGreen.Location = new System.Drawing.Point(10, 79);
            label_thirdGreen.Name = "label_thirdGreen";
            label_thirdGreen.Size = new System.Drawing.Size(67, 20);
            label_thirdGreen.TabIndex = 2;
            label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            label_thirdRed.AutoEllipsis = true;
            label_thirdRed.Location = new System.Drawing.Point(10, 49);
            label_thirdRed.Name = "label_thirdRed";
            label_thirdRed.Size = new System.Drawing.Size(63, 20);
            label_thirdRed.TabIndex = 1;
            label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            textBox_BthirdhightByte.Location = new System.Drawing.Point(90, 113);
            textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            textBox_BthirdhightByte.Size = new System.Drawing.Size(66, 21);
            textBox_BthirdhightByte.TabIndex = 5;
            textBox_BthirdhightByte.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_thirdhightByte
            // 
            label_thirdhightByte.AutoEllipsis = true;
            label_thirdhightByte.Location = new System.Drawing.Point(84, 21);
            label_thirdhightByte.Name = "label_thirdhightByte";
            label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            label_thirdhightByte.TabIndex = 4;
            label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // groupBox_Second
            // 
            groupBox_Second.Controls.Add(textBox_greenHighRegs);
            groupBox_Second.Controls.Add(textBox_blueLowRegs);
            groupBox_Second.Controls.Add(textBox_greenLowRegs);
            groupBox_Second.Controls.Add(textBox_redHighRegs);
            groupBox_Second.Controls.Add(label_blues);
            groupBox_Second.Controls.Add(textBox_redLowRegs);
            groupBox_Second.Controls.Add(label_greens);
            groupBox_Second.Controls.Add(label_reds);
            groupBox_Second.Controls.Add(textBox_blueHighRegs);
            groupBox_Second.Controls.Add(label_hightBytes);
            groupBox_Second.Controls.Add(label_lowBytes);
            groupBox_Second.Location = new System.Drawing.Point(334, 9);
            groupBox_Second.Name = "groupBox_Second";
            groupBox_Second.Size = new System.Drawing.Size(295, 135);
            groupBox_Second.TabIndex = 8;
            groupBox_Second.TabStop = false;
            groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            textBox_greenHighRegs.Location = new System.Drawing.Point(100, 75);
            textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            textBox_greenHighRegs.TabIndex = 3;
            textBox_greenHighRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_greenHighRegs.Validated += textBox_greenHighRegs_Validated;
            // 
            // textBox_blueLowRegs
            // 
            textBox_blueLowRegs.Location = new System.Drawing.Point(197, 108);
            textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            textBox_blueLowRegs.TabIndex = 6;
            textBox_blueLowRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_blueLowRegs.Validated += textBox_blueHighRegs_Validated;
            // 
            // textBox_greenLowRegs
            // 
            textBox_greenLowRegs.Location = new System.Drawing.Point(197, 75);
            textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            textBox_greenLowRegs.TabIndex = 4;
            textBox_greenLowRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_greenLowRegs.Validated += textBox_greenHighRegs_Validated;
            // 
            // textBox_redHighRegs
            // 
            textBox_redHighRegs.Location = new System.Drawing.Point(100, 40);
            textBox_redHighRegs.Name = "textBox_redHighRegs";
            textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            textBox_redHighRegs.TabIndex = 1;
            textBox_redHighRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_redHighRegs.Validated += textBox_redHighRegs_Validated;
            // 
            // label_blues
            // 
            label_blues.AutoEllipsis = true;
            label_blues.Location = new System.Drawing.Point(11, 108);
            label_blues.Name = "label_blues";
            label_blues.Size = new System.Drawing.Size(72, 20);
            label_blues.TabIndex = 3;
            label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            textBox_redLowRegs.Location = new System.Drawing.Point(196, 41);
            textBox_redLowRegs.Name = "textBox_redLowRegs";
            textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            textBox_redLowRegs.TabIndex = 2;
            textBox_redLowRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_redLowRegs.Validated += textBox_redHighRegs_Validated;
            // 
            // label_greens
            // 
            label_greens.AutoEllipsis = true;
            label_greens.Location = new System.Drawing.Point(13, 76);
            label_greens.Name = "label_greens";
            label_greens.Size = new System.Drawing.Size(72, 20);
            label_greens.TabIndex = 2;
            label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            label_reds.AutoEllipsis = true;
            label_reds.Location = new System.Drawing.Point(13, 40);
            label_reds.Name = "label_reds";
            label_reds.Size = new System.Drawing.Size(72, 20);
            label_reds.TabIndex = 1;
            label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            textBox_blueHighRegs.Location = new System.Drawing.Point(100, 107);
            textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            textBox_blueHighRegs.Size = new System.Drawing.Size(66, 21);
            textBox_blueHighRegs.TabIndex = 5;
            textBox_blueHighRegs.Validating += textBox_FirstGroupHigh_Validating;
            textBox_blueHighRegs.Validated += textBox_blueHighRegs_Validated;
            // 
            // label_hightBytes
            // 
            label_hightBytes.AutoEllipsis = true;
            label_hightBytes.Location = new System.Drawing.Point(98, 17);
            label_hightBytes.Name = "label_hightBytes";
            label_hightBytes.Size = new System.Drawing.Size(77, 20);
            label_hightBytes.TabIndex = 4;
            label_hightBytes.Text = "高字节(Hex)";
            // 
            // label_lowBytes
            // 
            label_lowBytes.AutoEllipsis = true;
            label_lowBytes.Location = new System.Drawing.Point(187, 17);
            label_lowBytes.Name = "label_lowBytes";
            label_lowBytes.Size = new System.Drawing.Size(77, 20);
            label_lowBytes.TabIndex = 5;
            label_lowBytes.Text = "低字节(Hex)";
            // 
            // groupBox_first
            // 
            groupBox_first.Controls.Add(textBox_greenHighReg);
            groupBox_first.Controls.Add(textBox_blueLowReg);
            groupBox_first.Controls.Add(label_lowByte);
            groupBox_first.Controls.Add(textBox_greenLowReg);
            groupBox_first.Controls.Add(label_hightByte);
            groupBox_first.Controls.Add(textBox_redHighReg);
            groupBox_first.Controls.Add(label_blue);
            groupBox_first.Controls.Add(textBox_redLowReg);
            groupBox_first.Controls.Add(label_green);
            groupBox_first.Controls.Add(label_red);
            groupBox_first.Controls.Add(textBox_blueHighReg);
            groupBox_first.Location = new System.Drawing.Point(13, 5);
            groupBox_first.Name = "groupBox_first";
            groupBox_first.Size = new System.Drawing.Size(295, 140);
            groupBox_first.TabIndex = 7;
            groupBox_first.TabStop = false;
            groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            textBox_greenHighReg.Location = new System.Drawing.Point(90, 77);
            textBox_greenHighReg.Name = "textBox_greenHighReg";
            textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            textBox_greenHighReg.TabIndex = 3;
            textBox_greenHighReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // textBox_blueLowReg
            // 
            textBox_blueLowReg.Location = new System.Drawing.Point(179, 110);
            textBox_blueLowReg.Name = "textBox_blueLowReg";
            textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            textBox_blueLowReg.TabIndex = 6;
            textBox_blueLowReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_lowByte
            // 
            label_lowByte.AutoEllipsis = true;
            label_lowByte.Location = new System.Drawing.Point(185, 20);
            label_lowByte.Name = "label_lowByte";
            label_lowByte.Size = new System.Drawing.Size(77, 20);
            label_lowByte.TabIndex = 5;
            label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            textBox_greenLowReg.Location = new System.Drawing.Point(179, 77);
            textBox_greenLowReg.Name = "textBox_greenLowReg";
            textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            textBox_greenLowReg.TabIndex = 4;
            textBox_greenLowReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_hightByte
            // 
            label_hightByte.AutoEllipsis = true;
            label_hightByte.Location = new System.Drawing.Point(88, 20);
            label_hightByte.Name = "label_hightByte";
            label_hightByte.Size = new System.Drawing.Size(77, 20);
            label_hightByte.TabIndex = 4;
            label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            textBox_redHighReg.Location = new System.Drawing.Point(90, 43);
            textBox_redHighReg.Name = "textBox_redHighReg";
            textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            textBox_redHighReg.TabIndex = 1;
            textBox_redHighReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_blue
            // 
            label_blue.AutoEllipsis = true;
            label_blue.Location = new System.Drawing.Point(8, 111);
            label_blue.Name = "label_blue";
            label_blue.Size = new System.Drawing.Size(63, 20);
            label_blue.TabIndex = 3;
            label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            textBox_redLowReg.Location = new System.Drawing.Point(179, 43);
            textBox_redLowReg.Name = "textBox_redLowReg";
            textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            textBox_redLowReg.TabIndex = 2;
            textBox_redLowReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // label_green
            // 
            label_green.AutoEllipsis = true;
            label_green.Location = new System.Drawing.Point(10, 78);
            label_green.Name = "label_green";
            label_green.Size = new System.Drawing.Size(67, 20);
            label_green.TabIndex = 2;
            label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            label_red.AutoEllipsis = true;
            label_red.Location = new System.Drawing.Point(10, 43);
            label_red.Name = "label_red";
            label_red.Size = new System.Drawing.Size(63, 20);
            label_red.TabIndex = 1;
            label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            textBox_blueHighReg.Location = new System.Drawing.Point(89, 109);
            textBox_blueHighReg.Name = "textBox_blueHighReg";
            textBox_blueHighReg.Size = new System.Drawing.Size(67, 21);
            textBox_blueHighReg.TabIndex = 5;
            textBox_blueHighReg.Validating += textBox_FirstGroupHigh_Validating;
            // 
            // groupBox_Gain
            // 
            groupBox_Gain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox_Gain.Controls.Add(checkBox_GainSynchronous);
            groupBox_Gain.Controls.Add(crystalButton_DefaultCurrent);
            groupBox_Gain.Controls.Add(label_BGainUnit);
            groupBox_Gain.Controls.Add(label_GGainUnit);
            groupBox_Gain.Controls.Add(label_RGainUnit);
            groupBox_Gain.Controls.Add(floatNumberTextbox_BlueGain);
            groupBox_Gain.Controls.Add(floatNumberTextbox_GreenGain);
            groupBox_Gain.Controls.Add(floatNumberTextbox_RedGain);
            groupBox_Gain.Controls.Add(label_BGain);
            groupBox_Gain.Controls.Add(label_GGain);
            groupBox_Gain.Controls.Add(label_RGain);
            groupBox_Gain.Controls.Add(hScrollBar_BGain);
            groupBox_Gain.Controls.Add(hScrollBar_GGain);
            groupBox_Gain.Controls.Add(hScrollBar_RGain);
            groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            groupBox_Gain.Location = new System.Drawing.Point(6, 324);
            groupBox_Gain.Name = "groupBox_Gain";
            groupBox_Gain.Size = new System.Drawing.Size(645, 205);
            groupBox_Gain.TabIndex = 182;
            groupBox_Gain.TabStop = false;
            groupBox_Gain.Text = "电流增益";
            groupBox_Gain.Visible = false;
            // 
            // checkBox_GainSynchronous
            // 
            checkBox_GainSynchronous.AutoEllipsis = true;
            checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 137);
            checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            checkBox_GainSynchronous.TabIndex = 36;
            checkBox_GainSynchronous.Text = "同步";
            checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            checkBox_GainSynchronous.CheckedChanged += checkBox_GainSynchronous_CheckedChanged;
            // 
            // crystalButton_DefaultCurrent
            // 
            crystalButton_DefaultCurrent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            crystalButton_DefaultCurrent.AutoEllipsis = true;
            crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_DefaultCurrent.IsButtonFoucs = false;
            crystalButton_DefaultCurrent.Location = new System.Drawing.Point(513, 149);
            crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            crystalButton_DefaultCurrent.Size = new System.Drawing.Size(112, 28);
            crystalButton_DefaultCurrent.TabIndex = 37;
            crystalButton_DefaultCurrent.Text = "默认值";
            crystalButton_DefaultCurrent.Transparency = 50;
            crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            crystalButton_DefaultCurrent.Click += crystalButton_DefaultCurrent_Click;
            // 
            // label_BGainUnit
            // 
            label_BGainUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label_BGainUnit.AutoSize = true;
            label_BGainUnit.Location = new System.Drawing.Point(629, 105);
            label_BGainUnit.Name = "label_BGainUnit";
            label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            label_BGainUnit.TabIndex = 35;
            label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            label_GGainUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label_GGainUnit.AutoSize = true;
            label_GGainUnit.Location = new System.Drawing.Point(629, 62);
            label_GGainUnit.Name = "label_GGainUnit";
            label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            label_GGainUnit.TabIndex = 35;
            label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            label_RGainUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label_RGainUnit.AutoSize = true;
            label_RGainUnit.Location = new System.Drawing.Point(630, 24);
            label_RGainUnit.Name = "label_RGainUnit";
            label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            label_RGainUnit.TabIndex = 35;
            label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            floatNumberTextbox_BlueGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(575, 101);
            floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_BlueGain.TabIndex = 8;
            floatNumberTextbox_BlueGain.Text = "100";
            floatNumberTextbox_BlueGain.EnterKeyDownEvent += floatNumberTextbox_BlueGain_EnterKeyDownEvent;
            floatNumberTextbox_BlueGain.TextChanged += floatNumberTextbox_BlueGain_TextChanged;
            // 
            // floatNumberTextbox_GreenGain
            // 
            floatNumberTextbox_GreenGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(574, 59);
            floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_GreenGain.TabIndex = 5;
            floatNumberTextbox_GreenGain.Text = "100";
            floatNumberTextbox_GreenGain.EnterKeyDownEvent += floatNumberTextbox_GreenGain_EnterKeyDownEvent;
            floatNumberTextbox_GreenGain.TextChanged += floatNumberTextbox_GreenGain_TextChanged;
            // 
            // floatNumberTextbox_RedGain
            // 
            floatNumberTextbox_RedGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_RedGain.Location = new System.Drawing.Point(575, 20);
            floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_RedGain.TabIndex = 2;
            floatNumberTextbox_RedGain.Text = "100";
            floatNumberTextbox_RedGain.EnterKeyDownEvent += floatNumberTextbox_RedGain_EnterKeyDownEvent;
            floatNumberTextbox_RedGain.TextChanged += floatNumberTextbox_RedGain_TextChanged;
            // 
            // label_BGain
            // 
            label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            label_BGain.Location = new System.Drawing.Point(8, 100);
            label_BGain.Name = "label_BGain";
            label_BGain.Size = new System.Drawing.Size(29, 25);
            label_BGain.TabIndex = 11;
            label_BGain.Tag = "";
            label_BGain.Text = "B";
            label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            label_GGain.Location = new System.Drawing.Point(8, 59);
            label_GGain.Name = "label_GGain";
            label_GGain.Size = new System.Drawing.Size(29, 25);
            label_GGain.TabIndex = 10;
            label_GGain.Tag = "";
            label_GGain.Text = "G";
            label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            label_RGain.BackColor = System.Drawing.Color.Red;
            label_RGain.Location = new System.Drawing.Point(8, 18);
            label_RGain.Name = "label_RGain";
            label_RGain.Size = new System.Drawing.Size(29, 25);
            label_RGain.TabIndex = 9;
            label_RGain.Tag = "";
            label_RGain.Text = "R";
            label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            hScrollBar_BGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_BGain.LargeChange = 1;
            hScrollBar_BGain.Location = new System.Drawing.Point(40, 103);
            hScrollBar_BGain.Maximum = 512;
            hScrollBar_BGain.Name = "hScrollBar_BGain";
            hScrollBar_BGain.Size = new System.Drawing.Size(532, 20);
            hScrollBar_BGain.TabIndex = 7;
            hScrollBar_BGain.TabStop = true;
            hScrollBar_BGain.Value = 128;
            hScrollBar_BGain.Scroll += hScrollBar_BGain_Scroll;
            // 
            // hScrollBar_GGain
            // 
            hScrollBar_GGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_GGain.LargeChange = 1;
            hScrollBar_GGain.Location = new System.Drawing.Point(40, 62);
            hScrollBar_GGain.Maximum = 512;
            hScrollBar_GGain.Name = "hScrollBar_GGain";
            hScrollBar_GGain.Size = new System.Drawing.Size(532, 20);
            hScrollBar_GGain.TabIndex = 4;
            hScrollBar_GGain.TabStop = true;
            hScrollBar_GGain.Value = 128;
            hScrollBar_GGain.Scroll += hScrollBar_GGain_Scroll;
            // 
            // hScrollBar_RGain
            // 
            hScrollBar_RGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_RGain.LargeChange = 1;
            hScrollBar_RGain.Location = new System.Drawing.Point(39, 18);
            hScrollBar_RGain.Maximum = 512;
            hScrollBar_RGain.Name = "hScrollBar_RGain";
            hScrollBar_RGain.Size = new System.Drawing.Size(533, 20);
            hScrollBar_RGain.TabIndex = 1;
            hScrollBar_RGain.TabStop = true;
            hScrollBar_RGain.Value = 128;
            hScrollBar_RGain.Scroll += hScrollBar_RGain_Scroll;
            // 
            // panel_EnhancedMode
            // 
            panel_EnhancedMode.Controls.Add(crystalButton_Switch);
            panel_EnhancedMode.Controls.Add(crystalButton_EnhancedMode1);
            panel_EnhancedMode.Controls.Add(crystalButton_EnhancedMode2);
            panel_EnhancedMode.Controls.Add(crystalButton_EnhancedMode3);
            panel_EnhancedMode.Controls.Add(crystalButton_EnhancedMode4);
            panel_EnhancedMode.Location = new System.Drawing.Point(0, 20);
            panel_EnhancedMode.Name = "panel_EnhancedMode";
            panel_EnhancedMode.Size = new System.Drawing.Size(618, 125);
            panel_EnhancedMode.TabIndex = 198;
            // 
            // crystalButton_Switch
            // 
            crystalButton_Switch.AutoEllipsis = true;
            crystalButton_Switch.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_Switch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Switch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Switch.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_Switch.ButtonCornorRadius = 5;
            crystalButton_Switch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_Switch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_Switch.ForeColor = System.Drawing.Color.Black;
            crystalButton_Switch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_Switch.IsButtonFoucs = false;
            crystalButton_Switch.Location = new System.Drawing.Point(533, 79);
            crystalButton_Switch.Name = "crystalButton_Switch";
            crystalButton_Switch.Size = new System.Drawing.Size(64, 25);
            crystalButton_Switch.TabIndex = 203;
            crystalButton_Switch.Text = "自定义";
            crystalButton_Switch.Transparency = 50;
            crystalButton_Switch.UseVisualStyleBackColor = false;
            crystalButton_Switch.Click += crystalButton_Switch_Click;
            // 
            // crystalButton_EnhancedMode1
            // 
            crystalButton_EnhancedMode1.AutoEllipsis = true;
            crystalButton_EnhancedMode1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage")));
            crystalButton_EnhancedMode1.BorderLineWidth = 4;
            crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            crystalButton_EnhancedMode1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            crystalButton_EnhancedMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            crystalButton_EnhancedMode1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode1.Location = new System.Drawing.Point(24, 36);
            crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            crystalButton_EnhancedMode1.Size = new System.Drawing.Size(103, 28);
            crystalButton_EnhancedMode1.TabIndex = 201;
            crystalButton_EnhancedMode1.TabStop = false;
            crystalButton_EnhancedMode1.Text = "增强模式1";
            crystalButton_EnhancedMode1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            crystalButton_EnhancedMode1.Click += crystalButton_EnhancedMode1_Click;
            // 
            // crystalButton_EnhancedMode2
            // 
            crystalButton_EnhancedMode2.AutoEllipsis = true;
            crystalButton_EnhancedMode2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage")));
            crystalButton_EnhancedMode2.BorderLineWidth = 4;
            crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            crystalButton_EnhancedMode2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            crystalButton_EnhancedMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            crystalButton_EnhancedMode2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode2.Location = new System.Drawing.Point(178, 36);
            crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            crystalButton_EnhancedMode2.Size = new System.Drawing.Size(103, 28);
            crystalButton_EnhancedMode2.TabIndex = 200;
            crystalButton_EnhancedMode2.TabStop = false;
            crystalButton_EnhancedMode2.Text = "增强模式2";
            crystalButton_EnhancedMode2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            crystalButton_EnhancedMode2.Click += crystalButton_EnhancedMode2_Click;
            // 
            // crystalButton_EnhancedMode3
            // 
            crystalButton_EnhancedMode3.AutoEllipsis = true;
            crystalButton_EnhancedMode3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage")));
            crystalButton_EnhancedMode3.BorderLineWidth = 4;
            crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            crystalButton_EnhancedMode3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            crystalButton_EnhancedMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            crystalButton_EnhancedMode3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode3.Location = new System.Drawing.Point(322, 36);
            crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            crystalButton_EnhancedMode3.Size = new System.Drawing.Size(103, 28);
            crystalButton_EnhancedMode3.TabIndex = 199;
            crystalButton_EnhancedMode3.TabStop = false;
            crystalButton_EnhancedMode3.Text = "增强模式3";
            crystalButton_EnhancedMode3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            crystalButton_EnhancedMode3.Click += crystalButton_EnhancedMode3_Click;
            // 
            // crystalButton_EnhancedMode4
            // 
            crystalButton_EnhancedMode4.AutoEllipsis = true;
            crystalButton_EnhancedMode4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage")));
            crystalButton_EnhancedMode4.BorderLineWidth = 4;
            crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            crystalButton_EnhancedMode4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            crystalButton_EnhancedMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            crystalButton_EnhancedMode4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            crystalButton_EnhancedMode4.Location = new System.Drawing.Point(471, 36);
            crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            crystalButton_EnhancedMode4.Size = new System.Drawing.Size(103, 28);
            crystalButton_EnhancedMode4.TabIndex = 198;
            crystalButton_EnhancedMode4.TabStop = false;
            crystalButton_EnhancedMode4.Text = "增强模式4";
            crystalButton_EnhancedMode4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            crystalButton_EnhancedMode4.Click += crystalButton_EnhancedMode4_Click;
            // 
            // checkBox_Gain
            // 
            checkBox_Gain.AutoSize = true;
            checkBox_Gain.Location = new System.Drawing.Point(10, 305);
            checkBox_Gain.Name = "checkBox_Gain";
            checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            checkBox_Gain.TabIndex = 183;
            checkBox_Gain.Text = "电流增益调节";
            checkBox_Gain.UseVisualStyleBackColor = true;
            checkBox_Gain.CheckedChanged += checkBox_Gain_CheckedChanged;
            // 
            // crystalButton_expert
            // 
            crystalButton_expert.AutoEllipsis = true;
            crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_expert.ButtonCornorRadius = 5;
            crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_expert.IsButtonFoucs = false;
            crystalButton_expert.Location = new System.Drawing.Point(10, 536);
            crystalButton_expert.Name = "crystalButton_expert";
            crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            crystalButton_expert.TabIndex = 184;
            crystalButton_expert.Text = "高级模式";
            crystalButton_expert.Transparency = 50;
            crystalButton_expert.UseVisualStyleBackColor = false;
            crystalButton_expert.TextChanged += crystalButton_expert_TextChanged;
            crystalButton_expert.Click += crystalButton_expert_Click;
            // 
            // crystalButton_SewndData
            // 
            crystalButton_SewndData.AutoEllipsis = true;
            crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SewndData.ButtonCornorRadius = 5;
            crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SewndData.IsButtonFoucs = false;
            crystalButton_SewndData.Location = new System.Drawing.Point(526, 536);
            crystalButton_SewndData.Name = "crystalButton_SewndData";
            crystalButton_SewndData.Size = new System.Drawing.Size(112, 28);
            crystalButton_SewndData.TabIndex = 185;
            crystalButton_SewndData.Text = "发送";
            crystalButton_SewndData.Transparency = 50;
            crystalButton_SewndData.UseVisualStyleBackColor = false;
            crystalButton_SewndData.Click += crystalButton_SewndData_Click;
            // 
            // label_GammaAdjust
            // 
            label_GammaAdjust.AutoEllipsis = true;
            label_GammaAdjust.Location = new System.Drawing.Point(8, 225);
            label_GammaAdjust.Name = "label_GammaAdjust";
            label_GammaAdjust.Size = new System.Drawing.Size(113, 23);
            label_GammaAdjust.TabIndex = 194;
            label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // panel1
            // 
            panel1.Controls.Add(comboBox_BColorAdjust);
            panel1.Controls.Add(comboBox_GColorAdjust);
            panel1.Controls.Add(comboBox_RColorAdjust);
            panel1.Controls.Add(popButton_3840);
            panel1.Controls.Add(checkBox_blueLGC1);
            panel1.Controls.Add(popButton_ManuallySet);
            panel1.Controls.Add(checkBox_greenLGC1);
            panel1.Controls.Add(popButton_2880);
            panel1.Controls.Add(numericUpDown_BUnderEliminateGhost);
            panel1.Controls.Add(popButton_1920);
            panel1.Controls.Add(numericUpDown_GUnderEliminateGhost);
            panel1.Controls.Add(label_GammaAdjust);
            panel1.Controls.Add(numericUpDown_RUnderEliminateGhost);
            panel1.Controls.Add(numericUpDown_BLowAshPitsImprove);
            panel1.Controls.Add(numericUpDown_gLowAshPitsImprove);
            panel1.Controls.Add(numericUpDown_RLowAshPitsImprove);
            panel1.Controls.Add(checkBox_redLGC2);
            panel1.Controls.Add(checkBox_greenLGC2);
            panel1.Controls.Add(label_LowColorAjust);
            panel1.Controls.Add(checkBox_blueLGC2);
            panel1.Controls.Add(label_redChip);
            panel1.Controls.Add(label_greenChip);
            panel1.Controls.Add(label_blueChip);
            panel1.Controls.Add(label_blankingSetting);
            panel1.Controls.Add(checkBox_redLGC1);
            panel1.Controls.Add(label_PwmOptions);
            panel1.Controls.Add(popButton_38402);
            panel1.Controls.Add(checkBox_BAberrationOptimize);
            panel1.Controls.Add(checkBox_RAberrationOptimize);
            panel1.Controls.Add(checkBox_GAberrationOptimize);
            panel1.Controls.Add(numericUpDown_GammaTableMax);
            panel1.Controls.Add(label_TheBrightness);
            panel1.Controls.Add(label_CrossCouplingOptimization);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(comboBox_rFirstLineSlantsDarkOptimization);
            panel1.Controls.Add(comboBox_gFirstLineSlantsDarkOptimization);
            panel1.Controls.Add(comboBox_bFirstLineSlantsDarkOptimization);
            panel1.Controls.Add(label_firstLineCompensation);
            panel1.Controls.Add(label_EliminateTheWordGhost);
            panel1.Controls.Add(checkBox_rShadowEliminationEnhanced);
            panel1.Controls.Add(checkBox_gShadowEliminationEnhanced);
            panel1.Controls.Add(checkBox_bShadowEliminationEnhanced);
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(636, 300);
            panel1.TabIndex = 198;
            // 
            // comboBox_BColorAdjust
            // 
            comboBox_BColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_BColorAdjust.FormattingEnabled = true;
            comboBox_BColorAdjust.Location = new System.Drawing.Point(470, 157);
            comboBox_BColorAdjust.Name = "comboBox_BColorAdjust";
            comboBox_BColorAdjust.Size = new System.Drawing.Size(77, 20);
            comboBox_BColorAdjust.TabIndex = 269;
            // 
            // comboBox_GColorAdjust
            // 
            comboBox_GColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GColorAdjust.FormattingEnabled = true;
            comboBox_GColorAdjust.Location = new System.Drawing.Point(311, 157);
            comboBox_GColorAdjust.Name = "comboBox_GColorAdjust";
            comboBox_GColorAdjust.Size = new System.Drawing.Size(76, 20);
            comboBox_GColorAdjust.TabIndex = 268;
            // 
            // comboBox_RColorAdjust
            // 
            comboBox_RColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_RColorAdjust.FormattingEnabled = true;
            comboBox_RColorAdjust.Location = new System.Drawing.Point(153, 157);
            comboBox_RColorAdjust.Name = "comboBox_RColorAdjust";
            comboBox_RColorAdjust.Size = new System.Drawing.Size(75, 20);
            comboBox_RColorAdjust.TabIndex = 267;

            // 
            // popButton_3840
            // 
            popButton_3840.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_3840.BackgroundImage")));
            popButton_3840.BorderLineWidth = 4;
            popButton_3840.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_3840.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_3840.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_3840.Enabled = false;
            popButton_3840.FlatAppearance.BorderSize = 0;
            popButton_3840.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_3840.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_3840.Location = new System.Drawing.Point(530, 232);
            popButton_3840.Name = "popButton_3840";
            popButton_3840.Size = new System.Drawing.Size(103, 28);
            popButton_3840.TabIndex = 193;
            popButton_3840.TabStop = false;
            popButton_3840.Text = "3840 HZ";
            popButton_3840.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_3840.UseVisualStyleBackColor = true;
            popButton_3840.Visible = false;
            popButton_3840.Click += popButton_AType_Click;
            // 
            // checkBox_blueLGC1
            // 
            checkBox_blueLGC1.AutoEllipsis = true;
            checkBox_blueLGC1.Location = new System.Drawing.Point(554, 89);
            checkBox_blueLGC1.Name = "checkBox_blueLGC1";
            checkBox_blueLGC1.Size = new System.Drawing.Size(66, 23);
            checkBox_blueLGC1.TabIndex = 266;
            checkBox_blueLGC1.Text = "开启";
            checkBox_blueLGC1.UseVisualStyleBackColor = true;
            checkBox_blueLGC1.Visible = false;
            checkBox_blueLGC1.CheckedChanged += checkBox_blueLGC1_CheckedChanged;
            // 
            // popButton_ManuallySet
            // 
            popButton_ManuallySet.AutoEllipsis = true;
            popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            popButton_ManuallySet.BorderLineWidth = 4;
            popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_ManuallySet.Location = new System.Drawing.Point(153, 220);
            popButton_ManuallySet.Name = "popButton_ManuallySet";
            popButton_ManuallySet.Size = new System.Drawing.Size(105, 28);
            popButton_ManuallySet.TabIndex = 197;
            popButton_ManuallySet.TabStop = false;
            popButton_ManuallySet.Text = "手动设置";
            popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_ManuallySet.UseVisualStyleBackColor = true;
            popButton_ManuallySet.Click += popButton_ManuallySet_Click;
            // 
            // checkBox_greenLGC1
            // 
            checkBox_greenLGC1.AutoEllipsis = true;
            checkBox_greenLGC1.Location = new System.Drawing.Point(392, 89);
            checkBox_greenLGC1.Name = "checkBox_greenLGC1";
            checkBox_greenLGC1.Size = new System.Drawing.Size(62, 23);
            checkBox_greenLGC1.TabIndex = 265;
            checkBox_greenLGC1.Text = "开启";
            checkBox_greenLGC1.UseVisualStyleBackColor = true;
            checkBox_greenLGC1.Visible = false;
            checkBox_greenLGC1.CheckedChanged += checkBox_greenLGC1_CheckedChanged;
            // 
            // popButton_2880
            // 
            popButton_2880.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_2880.BackgroundImage")));
            popButton_2880.BorderLineWidth = 4;
            popButton_2880.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_2880.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_2880.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_2880.Enabled = false;
            popButton_2880.FlatAppearance.BorderSize = 0;
            popButton_2880.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_2880.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_2880.Location = new System.Drawing.Point(528, 230);
            popButton_2880.Name = "popButton_2880";
            popButton_2880.Size = new System.Drawing.Size(103, 28);
            popButton_2880.TabIndex = 195;
            popButton_2880.TabStop = false;
            popButton_2880.Text = "2880 HZ";
            popButton_2880.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_2880.UseVisualStyleBackColor = true;
            popButton_2880.Visible = false;
            popButton_2880.Click += popButton_BType_Click;
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(470, 89);
            numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(77, 21);
            numericUpDown_BUnderEliminateGhost.TabIndex = 261;
            numericUpDown_BUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // popButton_1920
            // 
            popButton_1920.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_1920.BackgroundImage")));
            popButton_1920.BorderLineWidth = 4;
            popButton_1920.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_1920.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_1920.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_1920.Enabled = false;
            popButton_1920.FlatAppearance.BorderSize = 0;
            popButton_1920.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_1920.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_1920.Location = new System.Drawing.Point(530, 229);
            popButton_1920.Name = "popButton_1920";
            popButton_1920.Size = new System.Drawing.Size(105, 28);
            popButton_1920.TabIndex = 196;
            popButton_1920.TabStop = false;
            popButton_1920.Text = "1920 HZ";
            popButton_1920.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_1920.UseVisualStyleBackColor = true;
            popButton_1920.Visible = false;
            popButton_1920.Click += popButton_CType_Click;
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(311, 89);
            numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(76, 21);
            numericUpDown_GUnderEliminateGhost.TabIndex = 260;
            numericUpDown_GUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(153, 89);
            numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(75, 21);
            numericUpDown_RUnderEliminateGhost.TabIndex = 259;
            numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowAshPitsImprove
            // 
            numericUpDown_BLowAshPitsImprove.Location = new System.Drawing.Point(470, 56);
            numericUpDown_BLowAshPitsImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_BLowAshPitsImprove.Name = "numericUpDown_BLowAshPitsImprove";
            numericUpDown_BLowAshPitsImprove.Size = new System.Drawing.Size(77, 21);
            numericUpDown_BLowAshPitsImprove.TabIndex = 258;
            numericUpDown_BLowAshPitsImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_BLowAshPitsImprove.Visible = false;
            numericUpDown_BLowAshPitsImprove.ValueChanged += numericUpDown_BLowAshPitsImprove_ValueChanged;
            // 
            // numericUpDown_gLowAshPitsImprove
            // 
            numericUpDown_gLowAshPitsImprove.Location = new System.Drawing.Point(311, 56);
            numericUpDown_gLowAshPitsImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_gLowAshPitsImprove.Name = "numericUpDown_gLowAshPitsImprove";
            numericUpDown_gLowAshPitsImprove.Size = new System.Drawing.Size(76, 21);
            numericUpDown_gLowAshPitsImprove.TabIndex = 257;
            numericUpDown_gLowAshPitsImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_gLowAshPitsImprove.Visible = false;
            numericUpDown_gLowAshPitsImprove.ValueChanged += numericUpDown_gLowAshPitsImprove_ValueChanged;
            // 
            // numericUpDown_RLowAshPitsImprove
            // 
            numericUpDown_RLowAshPitsImprove.Location = new System.Drawing.Point(153, 56);
            numericUpDown_RLowAshPitsImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_RLowAshPitsImprove.Name = "numericUpDown_RLowAshPitsImprove";
            numericUpDown_RLowAshPitsImprove.Size = new System.Drawing.Size(75, 21);
            numericUpDown_RLowAshPitsImprove.TabIndex = 200;
            numericUpDown_RLowAshPitsImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_RLowAshPitsImprove.ValueChanged += numericUpDown_RLowAshPitsImprove_ValueChanged;
            // 
            // checkBox_redLGC2
            // 
            checkBox_redLGC2.AutoEllipsis = true;
            checkBox_redLGC2.Location = new System.Drawing.Point(234, 157);
            checkBox_redLGC2.Name = "checkBox_redLGC2";
            checkBox_redLGC2.Size = new System.Drawing.Size(64, 23);
            checkBox_redLGC2.TabIndex = 252;
            checkBox_redLGC2.Text = "开启";
            checkBox_redLGC2.UseVisualStyleBackColor = true;
            // 
            // checkBox_greenLGC2
            // 
            checkBox_greenLGC2.AutoEllipsis = true;
            checkBox_greenLGC2.Location = new System.Drawing.Point(392, 157);
            checkBox_greenLGC2.Name = "checkBox_greenLGC2";
            checkBox_greenLGC2.Size = new System.Drawing.Size(62, 23);
            checkBox_greenLGC2.TabIndex = 256;
            checkBox_greenLGC2.Text = "开启";
            checkBox_greenLGC2.UseVisualStyleBackColor = true;
            // 
            // label_LowColorAjust
            // 
            label_LowColorAjust.AutoEllipsis = true;
            label_LowColorAjust.Location = new System.Drawing.Point(5, 160);
            label_LowColorAjust.Name = "label_LowColorAjust";
            label_LowColorAjust.Size = new System.Drawing.Size(130, 23);
            label_LowColorAjust.TabIndex = 252;
            label_LowColorAjust.Text = "低灰偏色补偿：";
            // 
            // checkBox_blueLGC2
            // 
            checkBox_blueLGC2.AutoEllipsis = true;
            checkBox_blueLGC2.Location = new System.Drawing.Point(554, 156);
            checkBox_blueLGC2.Name = "checkBox_blueLGC2";
            checkBox_blueLGC2.Size = new System.Drawing.Size(67, 23);
            checkBox_blueLGC2.TabIndex = 251;
            checkBox_blueLGC2.Text = "开启";
            checkBox_blueLGC2.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            label_redChip.AutoEllipsis = true;
            label_redChip.Location = new System.Drawing.Point(153, 4);
            label_redChip.Name = "label_redChip";
            label_redChip.Size = new System.Drawing.Size(93, 20);
            label_redChip.TabIndex = 38;
            label_redChip.Text = "红芯片";
            label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            label_greenChip.AutoEllipsis = true;
            label_greenChip.Location = new System.Drawing.Point(311, 4);
            label_greenChip.Name = "label_greenChip";
            label_greenChip.Size = new System.Drawing.Size(93, 20);
            label_greenChip.TabIndex = 39;
            label_greenChip.Text = "绿芯片";
            label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            label_blueChip.AutoEllipsis = true;
            label_blueChip.Location = new System.Drawing.Point(470, 4);
            label_blueChip.Name = "label_blueChip";
            label_blueChip.Size = new System.Drawing.Size(93, 20);
            label_blueChip.TabIndex = 40;
            label_blueChip.Text = "蓝芯片";
            label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blankingSetting
            // 
            label_blankingSetting.AutoEllipsis = true;
            label_blankingSetting.Location = new System.Drawing.Point(5, 92);
            label_blankingSetting.Name = "label_blankingSetting";
            label_blankingSetting.Size = new System.Drawing.Size(130, 23);
            label_blankingSetting.TabIndex = 225;
            label_blankingSetting.Text = "下鬼影消除等级：";
            // 
            // checkBox_redLGC1
            // 
            checkBox_redLGC1.AutoEllipsis = true;
            checkBox_redLGC1.Location = new System.Drawing.Point(234, 89);
            checkBox_redLGC1.Name = "checkBox_redLGC1";
            checkBox_redLGC1.Size = new System.Drawing.Size(62, 23);
            checkBox_redLGC1.TabIndex = 222;
            checkBox_redLGC1.Text = "开启";
            checkBox_redLGC1.UseVisualStyleBackColor = true;
            checkBox_redLGC1.Visible = false;
            checkBox_redLGC1.CheckedChanged += checkBox_redLGC1_CheckedChanged;
            // 
            // label_PwmOptions
            // 
            label_PwmOptions.AutoEllipsis = true;
            label_PwmOptions.Location = new System.Drawing.Point(5, 58);
            label_PwmOptions.Name = "label_PwmOptions";
            label_PwmOptions.Size = new System.Drawing.Size(130, 23);
            label_PwmOptions.TabIndex = 200;
            label_PwmOptions.Text = "低灰均匀性提升：";
            // 
            // popButton_38402
            // 
            popButton_38402.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_38402.BackgroundImage")));
            popButton_38402.BorderLineWidth = 4;
            popButton_38402.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_38402.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_38402.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_38402.Enabled = false;
            popButton_38402.FlatAppearance.BorderSize = 0;
            popButton_38402.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_38402.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_38402.Location = new System.Drawing.Point(530, 228);
            popButton_38402.Name = "popButton_38402";
            popButton_38402.Size = new System.Drawing.Size(103, 28);
            popButton_38402.TabIndex = 270;
            popButton_38402.TabStop = false;
            popButton_38402.Text = "3840-2 HZ";
            popButton_38402.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_38402.UseVisualStyleBackColor = true;
            popButton_38402.Visible = false;
            popButton_38402.Click += popButton_38402HZ_Click;
            // 
            // checkBox_BAberrationOptimize
            // 
            checkBox_BAberrationOptimize.AutoSize = true;
            checkBox_BAberrationOptimize.Location = new System.Drawing.Point(472, 189);
            checkBox_BAberrationOptimize.Name = "checkBox_BAberrationOptimize";
            checkBox_BAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            checkBox_BAberrationOptimize.TabIndex = 272;
            checkBox_BAberrationOptimize.Text = "开启";
            checkBox_BAberrationOptimize.UseVisualStyleBackColor = true;
            checkBox_BAberrationOptimize.Visible = false;
            // 
            // checkBox_RAberrationOptimize
            // 
            checkBox_RAberrationOptimize.AutoSize = true;
            checkBox_RAberrationOptimize.Location = new System.Drawing.Point(153, 189);
            checkBox_RAberrationOptimize.Name = "checkBox_RAberrationOptimize";
            checkBox_RAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            checkBox_RAberrationOptimize.TabIndex = 272;
            checkBox_RAberrationOptimize.Text = "开启";
            checkBox_RAberrationOptimize.UseVisualStyleBackColor = true;
            checkBox_RAberrationOptimize.CheckedChanged += checkBox_RAberrationOptimize_CheckedChanged;
            // 
            // checkBox_GAberrationOptimize
            // 
            checkBox_GAberrationOptimize.AutoSize = true;
            checkBox_GAberrationOptimize.Location = new System.Drawing.Point(311, 189);
            checkBox_GAberrationOptimize.Name = "checkBox_GAberrationOptimize";
            checkBox_GAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            checkBox_GAberrationOptimize.TabIndex = 273;
            checkBox_GAberrationOptimize.Text = "开启";
            checkBox_GAberrationOptimize.UseVisualStyleBackColor = true;
            checkBox_GAberrationOptimize.Visible = false;
            // 
            // numericUpDown_GammaTableMax
            // 
            numericUpDown_GammaTableMax.DecimalPlaces = 2;
            numericUpDown_GammaTableMax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_GammaTableMax.Location = new System.Drawing.Point(153, 257);
            numericUpDown_GammaTableMax.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numericUpDown_GammaTableMax.Name = "numericUpDown_GammaTableMax";
            numericUpDown_GammaTableMax.Size = new System.Drawing.Size(75, 21);
            numericUpDown_GammaTableMax.TabIndex = 275;
            numericUpDown_GammaTableMax.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label_TheBrightness
            // 
            label_TheBrightness.AutoEllipsis = true;
            label_TheBrightness.Location = new System.Drawing.Point(5, 259);
            label_TheBrightness.Name = "label_TheBrightness";
            label_TheBrightness.Size = new System.Drawing.Size(142, 23);
            label_TheBrightness.TabIndex = 276;
            label_TheBrightness.Text = "亮度最值：";
            // 
            // label_CrossCouplingOptimization
            // 
            label_CrossCouplingOptimization.AutoEllipsis = true;
            label_CrossCouplingOptimization.Location = new System.Drawing.Point(8, 189);
            label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            label_CrossCouplingOptimization.Size = new System.Drawing.Size(111, 23);
            label_CrossCouplingOptimization.TabIndex = 274;
            label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(234, 262);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(11, 12);
            label3.TabIndex = 277;
            label3.Text = "%";
            // 
            // comboBox_rFirstLineSlantsDarkOptimization
            // 
            comboBox_rFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_rFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            comboBox_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(153, 24);
            comboBox_rFirstLineSlantsDarkOptimization.Name = "comboBox_rFirstLineSlantsDarkOptimization";
            comboBox_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            comboBox_rFirstLineSlantsDarkOptimization.TabIndex = 279;
            // 
            // comboBox_gFirstLineSlantsDarkOptimization
            // 
            comboBox_gFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_gFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            comboBox_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(311, 24);
            comboBox_gFirstLineSlantsDarkOptimization.Name = "comboBox_gFirstLineSlantsDarkOptimization";
            comboBox_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            comboBox_gFirstLineSlantsDarkOptimization.TabIndex = 280;
            // 
            // comboBox_bFirstLineSlantsDarkOptimization
            // 
            comboBox_bFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_bFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            comboBox_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(470, 24);
            comboBox_bFirstLineSlantsDarkOptimization.Name = "comboBox_bFirstLineSlantsDarkOptimization";
            comboBox_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            comboBox_bFirstLineSlantsDarkOptimization.TabIndex = 281;
            // 
            // label_firstLineCompensation
            // 
            label_firstLineCompensation.AutoEllipsis = true;
            label_firstLineCompensation.Location = new System.Drawing.Point(8, 24);
            label_firstLineCompensation.Name = "label_firstLineCompensation";
            label_firstLineCompensation.Size = new System.Drawing.Size(127, 23);
            label_firstLineCompensation.TabIndex = 278;
            label_firstLineCompensation.Text = "第一扫偏暗：";
            // 
            // label_EliminateTheWordGhost
            // 
            label_EliminateTheWordGhost.AutoEllipsis = true;
            label_EliminateTheWordGhost.Location = new System.Drawing.Point(5, 126);
            label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            label_EliminateTheWordGhost.Size = new System.Drawing.Size(116, 23);
            label_EliminateTheWordGhost.TabIndex = 283;
            label_EliminateTheWordGhost.Text = "消除文字鬼影：";
            // 
            // checkBox_rShadowEliminationEnhanced
            // 
            checkBox_rShadowEliminationEnhanced.AutoEllipsis = true;
            checkBox_rShadowEliminationEnhanced.Location = new System.Drawing.Point(153, 122);
            checkBox_rShadowEliminationEnhanced.Name = "checkBox_rShadowEliminationEnhanced";
            checkBox_rShadowEliminationEnhanced.Size = new System.Drawing.Size(79, 23);
            checkBox_rShadowEliminationEnhanced.TabIndex = 282;
            checkBox_rShadowEliminationEnhanced.Text = "开启";
            checkBox_rShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            checkBox_rShadowEliminationEnhanced.CheckedChanged += checkBox_rShadowEliminationEnhanced_CheckedChanged;
            // 
            // checkBox_gShadowEliminationEnhanced
            // 
            checkBox_gShadowEliminationEnhanced.AutoEllipsis = true;
            checkBox_gShadowEliminationEnhanced.Location = new System.Drawing.Point(311, 122);
            checkBox_gShadowEliminationEnhanced.Name = "checkBox_gShadowEliminationEnhanced";
            checkBox_gShadowEliminationEnhanced.Size = new System.Drawing.Size(79, 23);
            checkBox_gShadowEliminationEnhanced.TabIndex = 284;
            checkBox_gShadowEliminationEnhanced.Text = "开启";
            checkBox_gShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            checkBox_gShadowEliminationEnhanced.CheckedChanged += checkBox_gShadowEliminationEnhanced_CheckedChanged;
            // 
            // checkBox_bShadowEliminationEnhanced
            // 
            checkBox_bShadowEliminationEnhanced.AutoEllipsis = true;
            checkBox_bShadowEliminationEnhanced.Location = new System.Drawing.Point(471, 122);
            checkBox_bShadowEliminationEnhanced.Name = "checkBox_bShadowEliminationEnhanced";
            checkBox_bShadowEliminationEnhanced.Size = new System.Drawing.Size(76, 23);
            checkBox_bShadowEliminationEnhanced.TabIndex = 285;
            checkBox_bShadowEliminationEnhanced.Text = "开启";
            checkBox_bShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            checkBox_bShadowEliminationEnhanced.CheckedChanged += checkBox_bShadowEliminationEnhanced_CheckedChanged;
            // 
            // crystalButton_DefalutValue
            // 
            crystalButton_DefalutValue.AutoEllipsis = true;
            crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_DefalutValue.ButtonCornorRadius = 5;
            crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_DefalutValue.IsButtonFoucs = false;
            crystalButton_DefalutValue.Location = new System.Drawing.Point(375, 536);
            crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            crystalButton_DefalutValue.TabIndex = 199;
            crystalButton_DefalutValue.Text = "默认设置";
            crystalButton_DefalutValue.Transparency = 50;
            crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            crystalButton_DefalutValue.Visible = false;
            crystalButton_DefalutValue.Click += crystalButton_DefalutValue_Click;
            // 
            // groupBox_SerCong
            // 
            groupBox_SerCong.Controls.Add(groupBox1);
            groupBox_SerCong.Controls.Add(crystalButton_SetConfig);
            groupBox_SerCong.Controls.Add(label_Prompt);
            groupBox_SerCong.Controls.Add(checkBox_SetConfig);
            groupBox_SerCong.Location = new System.Drawing.Point(3, 324);
            groupBox_SerCong.Name = "groupBox_SerCong";
            groupBox_SerCong.Size = new System.Drawing.Size(636, 210);
            groupBox_SerCong.TabIndex = 38;
            groupBox_SerCong.TabStop = false;
            groupBox_SerCong.Text = "十字架消除设置";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBox_EnableEnhancedMode);
            groupBox1.Controls.Add(panel_EnhancedMode);
            groupBox1.Controls.Add(panel_RGB);
            groupBox1.Location = new System.Drawing.Point(13, 55);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(620, 143);
            groupBox1.TabIndex = 62;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            // 
            // checkBox_EnableEnhancedMode
            // 
            checkBox_EnableEnhancedMode.AutoSize = true;
            checkBox_EnableEnhancedMode.Location = new System.Drawing.Point(0, 2);
            checkBox_EnableEnhancedMode.Name = "checkBox_EnableEnhancedMode";
            checkBox_EnableEnhancedMode.Size = new System.Drawing.Size(144, 16);
            checkBox_EnableEnhancedMode.TabIndex = 63;
            checkBox_EnableEnhancedMode.Text = "去除坏点增强模式使能";
            checkBox_EnableEnhancedMode.UseVisualStyleBackColor = true;
            checkBox_EnableEnhancedMode.CheckedChanged += checkBox_EnableEnhancedMode_CheckedChanged;
            // 
            // panel_RGB
            // 
            panel_RGB.Controls.Add(labelB);
            panel_RGB.Controls.Add(labelG);
            panel_RGB.Controls.Add(labelR);
            panel_RGB.Controls.Add(crystalButton_custom);
            panel_RGB.Controls.Add(floatNumberTextbox_B);
            panel_RGB.Controls.Add(floatNumberTextbox_G);
            panel_RGB.Controls.Add(floatNumberTextbox_R);
            panel_RGB.Controls.Add(label_BColor);
            panel_RGB.Controls.Add(label_GColor);
            panel_RGB.Controls.Add(label_RColor);
            panel_RGB.Controls.Add(hScrollBar_B);
            panel_RGB.Controls.Add(hScrollBar_G);
            panel_RGB.Controls.Add(hScrollBar_R);
            panel_RGB.Location = new System.Drawing.Point(1, 18);
            panel_RGB.Name = "panel_RGB";
            panel_RGB.Size = new System.Drawing.Size(618, 124);
            panel_RGB.TabIndex = 202;
            // 
            // labelB
            // 
            labelB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelB.AutoSize = true;
            labelB.Location = new System.Drawing.Point(593, 72);
            labelB.Name = "labelB";
            labelB.Size = new System.Drawing.Size(11, 12);
            labelB.TabIndex = 45;
            labelB.Text = "%";
            // 
            // labelG
            // 
            labelG.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelG.AutoSize = true;
            labelG.Location = new System.Drawing.Point(593, 44);
            labelG.Name = "labelG";
            labelG.Size = new System.Drawing.Size(11, 12);
            labelG.TabIndex = 46;
            labelG.Text = "%";
            // 
            // labelR
            // 
            labelR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelR.AutoSize = true;
            labelR.Location = new System.Drawing.Point(594, 15);
            labelR.Name = "labelR";
            labelR.Size = new System.Drawing.Size(11, 12);
            labelR.TabIndex = 47;
            labelR.Text = "%";
            // 
            // crystalButton_custom
            // 
            crystalButton_custom.AutoEllipsis = true;
            crystalButton_custom.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_custom.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_custom.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_custom.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_custom.ButtonCornorRadius = 5;
            crystalButton_custom.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_custom.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_custom.ForeColor = System.Drawing.Color.Black;
            crystalButton_custom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_custom.IsButtonFoucs = false;
            crystalButton_custom.Location = new System.Drawing.Point(533, 95);
            crystalButton_custom.Name = "crystalButton_custom";
            crystalButton_custom.Size = new System.Drawing.Size(64, 25);
            crystalButton_custom.TabIndex = 202;
            crystalButton_custom.Text = "预设模式";
            crystalButton_custom.Transparency = 50;
            crystalButton_custom.UseVisualStyleBackColor = false;
            crystalButton_custom.Click += crystalButton_custom_Click;
            // 
            // floatNumberTextbox_B
            // 
            floatNumberTextbox_B.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_B.Location = new System.Drawing.Point(533, 68);
            floatNumberTextbox_B.Name = "floatNumberTextbox_B";
            floatNumberTextbox_B.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_B.TabIndex = 41;
            floatNumberTextbox_B.Text = "100.00";
            floatNumberTextbox_B.EnterKeyDownEvent += floatNumberTextbox_B_EnterKeyDownEvent;
            floatNumberTextbox_B.TextChanged += floatNumberTextbox_B_TextChanged;
            // 
            // floatNumberTextbox_G
            // 
            floatNumberTextbox_G.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_G.Location = new System.Drawing.Point(533, 39);
            floatNumberTextbox_G.Name = "floatNumberTextbox_G";
            floatNumberTextbox_G.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_G.TabIndex = 39;
            floatNumberTextbox_G.Text = "100.00";
            floatNumberTextbox_G.EnterKeyDownEvent += floatNumberTextbox_G_EnterKeyDownEvent;
            floatNumberTextbox_G.TextChanged += floatNumberTextbox_G_TextChanged;
            // 
            // floatNumberTextbox_R
            // 
            floatNumberTextbox_R.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            floatNumberTextbox_R.Location = new System.Drawing.Point(534, 12);
            floatNumberTextbox_R.Name = "floatNumberTextbox_R";
            floatNumberTextbox_R.Size = new System.Drawing.Size(50, 21);
            floatNumberTextbox_R.TabIndex = 37;
            floatNumberTextbox_R.Text = "100.00";
            floatNumberTextbox_R.EnterKeyDownEvent += floatNumberTextbox_R_EnterKeyDownEvent;
            floatNumberTextbox_R.TextChanged += floatNumberTextbox_R_TextChanged;
            // 
            // label_BColor
            // 
            label_BColor.BackColor = System.Drawing.Color.DodgerBlue;
            label_BColor.Location = new System.Drawing.Point(24, 67);
            label_BColor.Name = "label_BColor";
            label_BColor.Size = new System.Drawing.Size(29, 25);
            label_BColor.TabIndex = 44;
            label_BColor.Tag = "";
            label_BColor.Text = "B";
            label_BColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GColor
            // 
            label_GColor.BackColor = System.Drawing.Color.LimeGreen;
            label_GColor.Location = new System.Drawing.Point(24, 39);
            label_GColor.Name = "label_GColor";
            label_GColor.Size = new System.Drawing.Size(29, 25);
            label_GColor.TabIndex = 43;
            label_GColor.Tag = "";
            label_GColor.Text = "G";
            label_GColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RColor
            // 
            label_RColor.BackColor = System.Drawing.Color.Red;
            label_RColor.Location = new System.Drawing.Point(24, 5);
            label_RColor.Name = "label_RColor";
            label_RColor.Size = new System.Drawing.Size(29, 25);
            label_RColor.TabIndex = 42;
            label_RColor.Tag = "";
            label_RColor.Text = "R";
            label_RColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_B
            // 
            hScrollBar_B.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_B.LargeChange = 1;
            hScrollBar_B.Location = new System.Drawing.Point(69, 68);
            hScrollBar_B.Maximum = 512;
            hScrollBar_B.Name = "hScrollBar_B";
            hScrollBar_B.Size = new System.Drawing.Size(454, 20);
            hScrollBar_B.TabIndex = 40;
            hScrollBar_B.TabStop = true;
            hScrollBar_B.Value = 256;
            hScrollBar_B.Scroll += hScrollBar_B_Scroll;
            // 
            // hScrollBar_G
            // 
            hScrollBar_G.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_G.LargeChange = 1;
            hScrollBar_G.Location = new System.Drawing.Point(69, 40);
            hScrollBar_G.Maximum = 512;
            hScrollBar_G.Name = "hScrollBar_G";
            hScrollBar_G.Size = new System.Drawing.Size(454, 20);
            hScrollBar_G.TabIndex = 38;
            hScrollBar_G.TabStop = true;
            hScrollBar_G.Value = 256;
            hScrollBar_G.Scroll += hScrollBar_G_Scroll;
            // 
            // hScrollBar_R
            // 
            hScrollBar_R.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            hScrollBar_R.LargeChange = 1;
            hScrollBar_R.Location = new System.Drawing.Point(69, 10);
            hScrollBar_R.Maximum = 512;
            hScrollBar_R.Name = "hScrollBar_R";
            hScrollBar_R.Size = new System.Drawing.Size(454, 20);
            hScrollBar_R.TabIndex = 36;
            hScrollBar_R.TabStop = true;
            hScrollBar_R.Value = 256;
            hScrollBar_R.Scroll += hScrollBar_R_Scroll;
            // 
            // crystalButton_SetConfig
            // 
            crystalButton_SetConfig.AutoEllipsis = true;
            crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_SetConfig.ButtonCornorRadius = 5;
            crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetConfig.IsButtonFoucs = false;
            crystalButton_SetConfig.Location = new System.Drawing.Point(220, 21);
            crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            crystalButton_SetConfig.TabIndex = 61;
            crystalButton_SetConfig.Text = "去除坏点";
            crystalButton_SetConfig.Transparency = 50;
            crystalButton_SetConfig.UseVisualStyleBackColor = false;
            crystalButton_SetConfig.Click += crystalButton_SetConfig_Click;
            // 
            // label_Prompt
            // 
            label_Prompt.AutoEllipsis = true;
            label_Prompt.Location = new System.Drawing.Point(376, 27);
            label_Prompt.Name = "label_Prompt";
            label_Prompt.Size = new System.Drawing.Size(218, 25);
            label_Prompt.TabIndex = 1;
            label_Prompt.Text = "去除坏点时,屏会闪烁!";
            label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            checkBox_SetConfig.AutoEllipsis = true;
            checkBox_SetConfig.Location = new System.Drawing.Point(11, 23);
            checkBox_SetConfig.Name = "checkBox_SetConfig";
            checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            checkBox_SetConfig.TabIndex = 0;
            checkBox_SetConfig.Text = "启用去除坏点";
            checkBox_SetConfig.UseVisualStyleBackColor = true;
            checkBox_SetConfig.CheckedChanged += checkBox_SetConfig_CheckedChanged;
            // 
            // label_DeltaT
            // 
            label_DeltaT.AutoEllipsis = true;
            label_DeltaT.Location = new System.Drawing.Point(8, 572);
            label_DeltaT.Name = "label_DeltaT";
            label_DeltaT.Size = new System.Drawing.Size(72, 20);
            label_DeltaT.TabIndex = 200;
            label_DeltaT.Text = "DeltaT：";
            label_DeltaT.Visible = false;
            // 
            // numericUpDown_DeltaT
            // 
            numericUpDown_DeltaT.Location = new System.Drawing.Point(72, 571);
            numericUpDown_DeltaT.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDown_DeltaT.Name = "numericUpDown_DeltaT";
            numericUpDown_DeltaT.Size = new System.Drawing.Size(96, 21);
            numericUpDown_DeltaT.TabIndex = 201;
            numericUpDown_DeltaT.Visible = false;
            // 
            // label_DhT
            // 
            label_DhT.AutoEllipsis = true;
            label_DhT.Location = new System.Drawing.Point(221, 573);
            label_DhT.Name = "label_DhT";
            label_DhT.Size = new System.Drawing.Size(72, 20);
            label_DhT.TabIndex = 200;
            label_DhT.Text = "DhT：";
            label_DhT.Visible = false;
            // 
            // numericUpDown_DhT
            // 
            numericUpDown_DhT.Location = new System.Drawing.Point(269, 570);
            numericUpDown_DhT.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            numericUpDown_DhT.Name = "numericUpDown_DhT";
            numericUpDown_DhT.Size = new System.Drawing.Size(96, 21);
            numericUpDown_DhT.TabIndex = 201;
            numericUpDown_DhT.Visible = false;
            // 
            // popButton_28802
            // 
            popButton_28802.AutoEllipsis = true;
            popButton_28802.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_28802.BackgroundImage")));
            popButton_28802.BorderLineWidth = 4;
            popButton_28802.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            popButton_28802.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_28802.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            popButton_28802.Enabled = false;
            popButton_28802.FlatAppearance.BorderSize = 0;
            popButton_28802.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_28802.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            popButton_28802.Location = new System.Drawing.Point(533, 298);
            popButton_28802.Name = "popButton_28802";
            popButton_28802.Size = new System.Drawing.Size(103, 28);
            popButton_28802.TabIndex = 271;
            popButton_28802.TabStop = false;
            popButton_28802.Text = "2880-2 HZ";
            popButton_28802.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            popButton_28802.UseVisualStyleBackColor = true;
            popButton_28802.Visible = false;
            popButton_28802.Click += popButton_28802_Click;
            // 
            // UC_ICN2053Extend
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.AliceBlue;
            Controls.Add(panel_expert);
            Controls.Add(popButton_28802);
            Controls.Add(crystalButton_expert);
            Controls.Add(numericUpDown_DhT);
            Controls.Add(numericUpDown_DeltaT);
            Controls.Add(groupBox_Gain);
            Controls.Add(label_DhT);
            Controls.Add(label_DeltaT);
            Controls.Add(groupBox_SerCong);
            Controls.Add(crystalButton_DefalutValue);
            Controls.Add(panel1);
            Controls.Add(crystalButton_SewndData);
            Controls.Add(checkBox_Gain);
            Name = "UC_ICN2053Extend";
            Size = new System.Drawing.Size(664, 596);
            Load += UC_ICN2053Extend_Load;
            panel_expert.ResumeLayout(false);
            groupBox_FourReg.ResumeLayout(false);
            groupBox_FourReg.PerformLayout();
            groupBox_third.ResumeLayout(false);
            groupBox_third.PerformLayout();
            groupBox_Second.ResumeLayout(false);
            groupBox_Second.PerformLayout();
            groupBox_first.ResumeLayout(false);
            groupBox_first.PerformLayout();
            groupBox_Gain.ResumeLayout(false);
            groupBox_Gain.PerformLayout();
            panel_EnhancedMode.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_BLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_gLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_RLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_GammaTableMax)).EndInit();
            groupBox_SerCong.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel_RGB.ResumeLayout(false);
            panel_RGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_DeltaT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_DhT)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Model

#if UC_ICN2053EXTEND_COPY // repeats members that UC_ICN2053Extend.cs holds fuller
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.GroupBox groupBox_FourReg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel_RGB;
        private System.Windows.Forms.Panel panel_EnhancedMode;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_Switch;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode4;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode3;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode2;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private Nova.Control.CrystalButton crystalButton_custom;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_B;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_G;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_R;
        private System.Windows.Forms.Label label_BColor;
        private System.Windows.Forms.Label label_GColor;
        private System.Windows.Forms.Label label_RColor;
        private System.Windows.Forms.HScrollBar hScrollBar_B;
        private System.Windows.Forms.HScrollBar hScrollBar_G;
        private System.Windows.Forms.HScrollBar hScrollBar_R;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_ThirdGroupLow;
        private System.Windows.Forms.Label label_GlowBytes;
        private System.Windows.Forms.TextBox textBox_SecondGroupLow;
        private System.Windows.Forms.Label label_GhightBytes;
        private System.Windows.Forms.TextBox textBox_FirstGroupHigh;
        private System.Windows.Forms.Label label_ThirdGroup2053;
        private System.Windows.Forms.TextBox textBox_FirstGroupLow;
        private System.Windows.Forms.Label label_SecondGroup2053;
        private System.Windows.Forms.Label label_FirstGroup2053;
        private System.Windows.Forms.TextBox textBox_ThirdGroupHigh;
        private System.Windows.Forms.TextBox textBox_SecondGroupHigh;
        private System.Windows.Forms.CheckBox checkBox_redLGC1;
        private System.Windows.Forms.CheckBox checkBox_greenLGC1;
        private System.Windows.Forms.CheckBox checkBox_blueLGC1;
        private System.Windows.Forms.Label label_PwmOptions;
        private System.Windows.Forms.Label label_blankingSetting;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_EnableEnhancedMode;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.CheckBox checkBox_blueLGC2;
        private System.Windows.Forms.CheckBox checkBox_redLGC2;
        private System.Windows.Forms.CheckBox checkBox_greenLGC2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationEnhanced;
        private System.Windows.Forms.Label label_CrossCouplingOptimization;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaTableMax;
        private System.Windows.Forms.CheckBox checkBox_BAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_RAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_GAberrationOptimize;
        private System.Windows.Forms.ComboBox comboBox_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.Label label3;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.Label label_TheBrightness;
        private System.Windows.Forms.Label label_DeltaT;
        private System.Windows.Forms.NumericUpDown numericUpDown_DeltaT;
        private System.Windows.Forms.Label label_DhT;
        private System.Windows.Forms.NumericUpDown numericUpDown_DhT;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_2880;
        private Nova.Control.Button.PopButton popButton_1920;
        private Nova.Control.Button.PopButton popButton_3840;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.ComboBox comboBox_BColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_GColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_RColorAdjust;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
#endif
        private System.Windows.Forms.Label labelU1;
        private System.Windows.Forms.Label labelU2;
        private System.Windows.Forms.Label labelU3;
        private System.Windows.Forms.Label labelU4;
        private System.Windows.Forms.Label labelU5;
        private System.Windows.Forms.Label labelU6;

#if UC_ICN2053EXTEND_COPY // repeats members that UC_ICN2053Extend.cs holds fuller
        private Nova.Control.Button.PopButton popButton_38402;
        private Nova.Control.Button.PopButton popButton_28802;
#endif
        #endregion

    }
}
