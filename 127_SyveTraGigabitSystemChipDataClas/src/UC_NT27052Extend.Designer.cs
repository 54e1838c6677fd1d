namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_NT27052Extend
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
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_AUTO_RUN_EN = new System.Windows.Forms.CheckBox();
            this.label_CurrentValB = new System.Windows.Forms.Label();
            this.label_CurrentValG = new System.Windows.Forms.Label();
            this.label_CurrentValR = new System.Windows.Forms.Label();
            this.label_CurrentVal = new System.Windows.Forms.Label();
            this.numericUpDown_gainTwoB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gainTwoG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gainTwoR = new System.Windows.Forms.NumericUpDown();
            this.label_CurrGain2 = new System.Windows.Forms.Label();
            this.comboBox_RCouplingOptimizationOne = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingOptimizationOne = new System.Windows.Forms.ComboBox();
            this.comboBox_BCouplingOptimizationOne = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenSelB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenSelG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenSelR = new System.Windows.Forms.ComboBox();
            this.label_OpenSel = new System.Windows.Forms.Label();
            this.comboBox_vdsSelB = new System.Windows.Forms.ComboBox();
            this.comboBox_vdsSelG = new System.Windows.Forms.ComboBox();
            this.comboBox_vdsSelR = new System.Windows.Forms.ComboBox();
            this.label_InflectionPointVoltage = new System.Windows.Forms.Label();
            this.checkBox_ResetSoft = new System.Windows.Forms.CheckBox();
            this.checkBox_SelfBlack = new System.Windows.Forms.CheckBox();
            this.numericUpDown_gainOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gainOneG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gainOneR = new System.Windows.Forms.NumericUpDown();
            this.label_CurrGain1 = new System.Windows.Forms.Label();
            this.comboBox_TB3B = new System.Windows.Forms.ComboBox();
            this.comboBox_TB3G = new System.Windows.Forms.ComboBox();
            this.comboBox_TB3R = new System.Windows.Forms.ComboBox();
            this.checkBox_SleepMode = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BHighOptimization2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GHighOptimization2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowBOptimization2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGOptimization2 = new System.Windows.Forms.NumericUpDown();
            this.label_LowOptimization2 = new System.Windows.Forms.Label();
            this.numericUpDown_LowBOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowROptimization1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowOptimization1 = new System.Windows.Forms.Label();
            this.numericUpDown_LowROptimization2 = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_RemoveBadPoints = new Nova.Control.CrystalButton();
            this.numericUpDown_LowBOptimization3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BHold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowVoltage2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BHighOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGOptimization3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GHold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowVoltage2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GHighOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RHighOptimization2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowROptimization3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RHighOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RHold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowVoltage2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_TB3 = new System.Windows.Forms.Label();
            this.label_LowOptimization3 = new System.Windows.Forms.Label();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.checkBox_OpenCircuitCheckEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePowerB = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePowerA = new System.Windows.Forms.CheckBox();
            this.label_HighOptimization2 = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_HighOptimization1 = new System.Windows.Forms.Label();
            this.label_PrechargeVoltag = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_ShadowVoltageTwo = new System.Windows.Forms.Label();
            this.label_ShadowVoltage = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighOptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighOptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowVoltage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowVoltage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighOptimization2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowVoltage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(301, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(452, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_AUTO_RUN_EN);
            this.panel_Normal.Controls.Add(this.label_CurrentValB);
            this.panel_Normal.Controls.Add(this.label_CurrentValG);
            this.panel_Normal.Controls.Add(this.label_CurrentValR);
            this.panel_Normal.Controls.Add(this.label_CurrentVal);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainTwoG);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainTwoR);
            this.panel_Normal.Controls.Add(this.label_CurrGain2);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSelB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSelG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSelR);
            this.panel_Normal.Controls.Add(this.label_OpenSel);
            this.panel_Normal.Controls.Add(this.comboBox_vdsSelB);
            this.panel_Normal.Controls.Add(this.comboBox_vdsSelG);
            this.panel_Normal.Controls.Add(this.comboBox_vdsSelR);
            this.panel_Normal.Controls.Add(this.label_InflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_ResetSoft);
            this.panel_Normal.Controls.Add(this.checkBox_SelfBlack);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainOneG);
            this.panel_Normal.Controls.Add(this.numericUpDown_gainOneR);
            this.panel_Normal.Controls.Add(this.label_CurrGain1);
            this.panel_Normal.Controls.Add(this.comboBox_TB3B);
            this.panel_Normal.Controls.Add(this.comboBox_TB3G);
            this.panel_Normal.Controls.Add(this.comboBox_TB3R);
            this.panel_Normal.Controls.Add(this.checkBox_SleepMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BHighOptimization2);
            this.panel_Normal.Controls.Add(this.numericUpDown_GHighOptimization2);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowBOptimization2);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGOptimization2);
            this.panel_Normal.Controls.Add(this.label_LowOptimization2);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowBOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowROptimization1);
            this.panel_Normal.Controls.Add(this.label_LowOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowROptimization2);
            this.panel_Normal.Controls.Add(this.crystalButton_RemoveBadPoints);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowBOptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BHold);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowVoltage2);
            this.panel_Normal.Controls.Add(this.numericUpDown_BHighOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGOptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GHold);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowVoltage2);
            this.panel_Normal.Controls.Add(this.numericUpDown_GHighOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RHighOptimization2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowROptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_RHighOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RHold);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowVoltage2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_TB3);
            this.panel_Normal.Controls.Add(this.label_LowOptimization3);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization1);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitCheckEnable);
            this.panel_Normal.Controls.Add(this.checkBox_SavePowerB);
            this.panel_Normal.Controls.Add(this.checkBox_SavePowerA);
            this.panel_Normal.Controls.Add(this.label_HighOptimization2);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Normal.Controls.Add(this.label_HighOptimization1);
            this.panel_Normal.Controls.Add(this.label_PrechargeVoltag);
            this.panel_Normal.Controls.Add(this.label_Time);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_ShadowVoltageTwo);
            this.panel_Normal.Controls.Add(this.label_ShadowVoltage);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 563);
            this.panel_Normal.TabIndex = 278;
            // 
            // checkBox_AUTO_RUN_EN
            // 
            this.checkBox_AUTO_RUN_EN.AutoEllipsis = true;
            this.checkBox_AUTO_RUN_EN.Location = new System.Drawing.Point(12, 634);
            this.checkBox_AUTO_RUN_EN.Name = "checkBox_AUTO_RUN_EN";
            this.checkBox_AUTO_RUN_EN.Size = new System.Drawing.Size(187, 16);
            this.checkBox_AUTO_RUN_EN.TabIndex = 338;
            this.checkBox_AUTO_RUN_EN.Text = "显示资料重新显示";
            this.checkBox_AUTO_RUN_EN.UseVisualStyleBackColor = true;
            // 
            // label_CurrentValB
            // 
            this.label_CurrentValB.AutoEllipsis = true;
            this.label_CurrentValB.Location = new System.Drawing.Point(450, 569);
            this.label_CurrentValB.Name = "label_CurrentValB";
            this.label_CurrentValB.Size = new System.Drawing.Size(81, 20);
            this.label_CurrentValB.TabIndex = 337;
            this.label_CurrentValB.Text = "电流值";
            // 
            // label_CurrentValG
            // 
            this.label_CurrentValG.AutoEllipsis = true;
            this.label_CurrentValG.Location = new System.Drawing.Point(298, 569);
            this.label_CurrentValG.Name = "label_CurrentValG";
            this.label_CurrentValG.Size = new System.Drawing.Size(87, 20);
            this.label_CurrentValG.TabIndex = 336;
            this.label_CurrentValG.Text = "电流值";
            // 
            // label_CurrentValR
            // 
            this.label_CurrentValR.AutoEllipsis = true;
            this.label_CurrentValR.Location = new System.Drawing.Point(149, 569);
            this.label_CurrentValR.Name = "label_CurrentValR";
            this.label_CurrentValR.Size = new System.Drawing.Size(139, 20);
            this.label_CurrentValR.TabIndex = 335;
            this.label_CurrentValR.Text = "电流值";
            // 
            // label_CurrentVal
            // 
            this.label_CurrentVal.AutoEllipsis = true;
            this.label_CurrentVal.Location = new System.Drawing.Point(9, 569);
            this.label_CurrentVal.Name = "label_CurrentVal";
            this.label_CurrentVal.Size = new System.Drawing.Size(139, 20);
            this.label_CurrentVal.TabIndex = 334;
            this.label_CurrentVal.Text = "电流值";
            // 
            // numericUpDown_gainTwoB
            // 
            this.numericUpDown_gainTwoB.Location = new System.Drawing.Point(453, 539);
            this.numericUpDown_gainTwoB.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_gainTwoB.Name = "numericUpDown_gainTwoB";
            this.numericUpDown_gainTwoB.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gainTwoB.TabIndex = 333;
            this.numericUpDown_gainTwoB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_gainTwoB.ValueChanged += new System.EventHandler(this.numericUpDown_gainTwoB_ValueChanged);
            // 
            // numericUpDown_gainTwoG
            // 
            this.numericUpDown_gainTwoG.Location = new System.Drawing.Point(300, 539);
            this.numericUpDown_gainTwoG.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_gainTwoG.Name = "numericUpDown_gainTwoG";
            this.numericUpDown_gainTwoG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gainTwoG.TabIndex = 332;
            this.numericUpDown_gainTwoG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_gainTwoG.ValueChanged += new System.EventHandler(this.numericUpDown_gainTwoG_ValueChanged);
            // 
            // numericUpDown_gainTwoR
            // 
            this.numericUpDown_gainTwoR.Location = new System.Drawing.Point(151, 538);
            this.numericUpDown_gainTwoR.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_gainTwoR.Name = "numericUpDown_gainTwoR";
            this.numericUpDown_gainTwoR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gainTwoR.TabIndex = 330;
            this.numericUpDown_gainTwoR.ValueChanged += new System.EventHandler(this.numericUpDown_gainTwoR_ValueChanged);
            // 
            // label_CurrGain2
            // 
            this.label_CurrGain2.AutoEllipsis = true;
            this.label_CurrGain2.Location = new System.Drawing.Point(9, 540);
            this.label_CurrGain2.Name = "label_CurrGain2";
            this.label_CurrGain2.Size = new System.Drawing.Size(139, 20);
            this.label_CurrGain2.TabIndex = 331;
            this.label_CurrGain2.Text = "电流增益2";
            // 
            // comboBox_RCouplingOptimizationOne
            // 
            this.comboBox_RCouplingOptimizationOne.FormattingEnabled = true;
            this.comboBox_RCouplingOptimizationOne.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_RCouplingOptimizationOne.Location = new System.Drawing.Point(153, 225);
            this.comboBox_RCouplingOptimizationOne.Name = "comboBox_RCouplingOptimizationOne";
            this.comboBox_RCouplingOptimizationOne.Size = new System.Drawing.Size(78, 20);
            this.comboBox_RCouplingOptimizationOne.TabIndex = 329;
            // 
            // comboBox_GCouplingOptimizationOne
            // 
            this.comboBox_GCouplingOptimizationOne.FormattingEnabled = true;
            this.comboBox_GCouplingOptimizationOne.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_GCouplingOptimizationOne.Location = new System.Drawing.Point(301, 225);
            this.comboBox_GCouplingOptimizationOne.Name = "comboBox_GCouplingOptimizationOne";
            this.comboBox_GCouplingOptimizationOne.Size = new System.Drawing.Size(78, 20);
            this.comboBox_GCouplingOptimizationOne.TabIndex = 328;
            // 
            // comboBox_BCouplingOptimizationOne
            // 
            this.comboBox_BCouplingOptimizationOne.FormattingEnabled = true;
            this.comboBox_BCouplingOptimizationOne.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_BCouplingOptimizationOne.Location = new System.Drawing.Point(451, 224);
            this.comboBox_BCouplingOptimizationOne.Name = "comboBox_BCouplingOptimizationOne";
            this.comboBox_BCouplingOptimizationOne.Size = new System.Drawing.Size(78, 20);
            this.comboBox_BCouplingOptimizationOne.TabIndex = 327;
            // 
            // comboBox_OpenSelB
            // 
            this.comboBox_OpenSelB.FormattingEnabled = true;
            this.comboBox_OpenSelB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_OpenSelB.Location = new System.Drawing.Point(452, 484);
            this.comboBox_OpenSelB.Name = "comboBox_OpenSelB";
            this.comboBox_OpenSelB.Size = new System.Drawing.Size(78, 20);
            this.comboBox_OpenSelB.TabIndex = 326;
            // 
            // comboBox_OpenSelG
            // 
            this.comboBox_OpenSelG.FormattingEnabled = true;
            this.comboBox_OpenSelG.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_OpenSelG.Location = new System.Drawing.Point(300, 484);
            this.comboBox_OpenSelG.Name = "comboBox_OpenSelG";
            this.comboBox_OpenSelG.Size = new System.Drawing.Size(78, 20);
            this.comboBox_OpenSelG.TabIndex = 325;
            // 
            // comboBox_OpenSelR
            // 
            this.comboBox_OpenSelR.FormattingEnabled = true;
            this.comboBox_OpenSelR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_OpenSelR.Location = new System.Drawing.Point(151, 483);
            this.comboBox_OpenSelR.Name = "comboBox_OpenSelR";
            this.comboBox_OpenSelR.Size = new System.Drawing.Size(78, 20);
            this.comboBox_OpenSelR.TabIndex = 324;
            // 
            // label_OpenSel
            // 
            this.label_OpenSel.AutoEllipsis = true;
            this.label_OpenSel.Location = new System.Drawing.Point(9, 482);
            this.label_OpenSel.Name = "label_OpenSel";
            this.label_OpenSel.Size = new System.Drawing.Size(127, 20);
            this.label_OpenSel.TabIndex = 323;
            this.label_OpenSel.Text = "开路电压";
            // 
            // comboBox_vdsSelB
            // 
            this.comboBox_vdsSelB.FormattingEnabled = true;
            this.comboBox_vdsSelB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_vdsSelB.Location = new System.Drawing.Point(453, 458);
            this.comboBox_vdsSelB.Name = "comboBox_vdsSelB";
            this.comboBox_vdsSelB.Size = new System.Drawing.Size(78, 20);
            this.comboBox_vdsSelB.TabIndex = 322;
            // 
            // comboBox_vdsSelG
            // 
            this.comboBox_vdsSelG.FormattingEnabled = true;
            this.comboBox_vdsSelG.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_vdsSelG.Location = new System.Drawing.Point(301, 458);
            this.comboBox_vdsSelG.Name = "comboBox_vdsSelG";
            this.comboBox_vdsSelG.Size = new System.Drawing.Size(78, 20);
            this.comboBox_vdsSelG.TabIndex = 321;
            // 
            // comboBox_vdsSelR
            // 
            this.comboBox_vdsSelR.FormattingEnabled = true;
            this.comboBox_vdsSelR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_vdsSelR.Location = new System.Drawing.Point(152, 457);
            this.comboBox_vdsSelR.Name = "comboBox_vdsSelR";
            this.comboBox_vdsSelR.Size = new System.Drawing.Size(78, 20);
            this.comboBox_vdsSelR.TabIndex = 320;
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.AutoEllipsis = true;
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(10, 456);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(127, 20);
            this.label_InflectionPointVoltage.TabIndex = 319;
            this.label_InflectionPointVoltage.Text = "拐点电压";
            // 
            // checkBox_ResetSoft
            // 
            this.checkBox_ResetSoft.AutoEllipsis = true;
            this.checkBox_ResetSoft.Location = new System.Drawing.Point(389, 682);
            this.checkBox_ResetSoft.Name = "checkBox_ResetSoft";
            this.checkBox_ResetSoft.Size = new System.Drawing.Size(122, 16);
            this.checkBox_ResetSoft.TabIndex = 318;
            this.checkBox_ResetSoft.Text = "软复位";
            this.checkBox_ResetSoft.UseVisualStyleBackColor = true;
            this.checkBox_ResetSoft.CheckedChanged += new System.EventHandler(this.checkBox_SoftRest_CheckedChanged);
            // 
            // checkBox_SelfBlack
            // 
            this.checkBox_SelfBlack.AutoEllipsis = true;
            this.checkBox_SelfBlack.Location = new System.Drawing.Point(10, 660);
            this.checkBox_SelfBlack.Name = "checkBox_SelfBlack";
            this.checkBox_SelfBlack.Size = new System.Drawing.Size(152, 16);
            this.checkBox_SelfBlack.TabIndex = 317;
            this.checkBox_SelfBlack.Text = "开路自填黑";
            this.checkBox_SelfBlack.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_gainOneB
            // 
            this.numericUpDown_gainOneB.Location = new System.Drawing.Point(453, 512);
            this.numericUpDown_gainOneB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gainOneB.Name = "numericUpDown_gainOneB";
            this.numericUpDown_gainOneB.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gainOneB.TabIndex = 316;
            this.numericUpDown_gainOneB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_gainOneB.ValueChanged += new System.EventHandler(this.numericUpDown_gainOneB_ValueChanged);
            // 
            // numericUpDown_gainOneG
            // 
            this.numericUpDown_gainOneG.Location = new System.Drawing.Point(300, 512);
            this.numericUpDown_gainOneG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gainOneG.Name = "numericUpDown_gainOneG";
            this.numericUpDown_gainOneG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gainOneG.TabIndex = 315;
            this.numericUpDown_gainOneG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_gainOneG.ValueChanged += new System.EventHandler(this.numericUpDown_gainOneG_ValueChanged);
            // 
            // numericUpDown_gainOneR
            // 
            this.numericUpDown_gainOneR.Location = new System.Drawing.Point(151, 511);
            this.numericUpDown_gainOneR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gainOneR.Name = "numericUpDown_gainOneR";
            this.numericUpDown_gainOneR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gainOneR.TabIndex = 313;
            this.numericUpDown_gainOneR.ValueChanged += new System.EventHandler(this.numericUpDown_gainOneR_ValueChanged);
            // 
            // label_CurrGain1
            // 
            this.label_CurrGain1.AutoEllipsis = true;
            this.label_CurrGain1.Location = new System.Drawing.Point(9, 513);
            this.label_CurrGain1.Name = "label_CurrGain1";
            this.label_CurrGain1.Size = new System.Drawing.Size(139, 20);
            this.label_CurrGain1.TabIndex = 314;
            this.label_CurrGain1.Text = "电流增益1";
            // 
            // comboBox_TB3B
            // 
            this.comboBox_TB3B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TB3B.FormattingEnabled = true;
            this.comboBox_TB3B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_TB3B.Location = new System.Drawing.Point(453, 284);
            this.comboBox_TB3B.Name = "comboBox_TB3B";
            this.comboBox_TB3B.Size = new System.Drawing.Size(78, 20);
            this.comboBox_TB3B.TabIndex = 312;
            // 
            // comboBox_TB3G
            // 
            this.comboBox_TB3G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TB3G.FormattingEnabled = true;
            this.comboBox_TB3G.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_TB3G.Location = new System.Drawing.Point(301, 284);
            this.comboBox_TB3G.Name = "comboBox_TB3G";
            this.comboBox_TB3G.Size = new System.Drawing.Size(78, 20);
            this.comboBox_TB3G.TabIndex = 311;
            // 
            // comboBox_TB3R
            // 
            this.comboBox_TB3R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TB3R.FormattingEnabled = true;
            this.comboBox_TB3R.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_TB3R.Location = new System.Drawing.Point(152, 283);
            this.comboBox_TB3R.Name = "comboBox_TB3R";
            this.comboBox_TB3R.Size = new System.Drawing.Size(78, 20);
            this.comboBox_TB3R.TabIndex = 310;
            // 
            // checkBox_SleepMode
            // 
            this.checkBox_SleepMode.AutoEllipsis = true;
            this.checkBox_SleepMode.Location = new System.Drawing.Point(276, 679);
            this.checkBox_SleepMode.Name = "checkBox_SleepMode";
            this.checkBox_SleepMode.Size = new System.Drawing.Size(100, 16);
            this.checkBox_SleepMode.TabIndex = 302;
            this.checkBox_SleepMode.Text = "睡眠模式";
            this.checkBox_SleepMode.UseVisualStyleBackColor = true;
            this.checkBox_SleepMode.CheckedChanged += new System.EventHandler(this.checkBox_SleepMode_CheckedChanged);
            // 
            // numericUpDown_BHighOptimization2
            // 
            this.numericUpDown_BHighOptimization2.Location = new System.Drawing.Point(455, 429);
            this.numericUpDown_BHighOptimization2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BHighOptimization2.Name = "numericUpDown_BHighOptimization2";
            this.numericUpDown_BHighOptimization2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_BHighOptimization2.TabIndex = 301;
            this.numericUpDown_BHighOptimization2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GHighOptimization2
            // 
            this.numericUpDown_GHighOptimization2.Location = new System.Drawing.Point(303, 429);
            this.numericUpDown_GHighOptimization2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GHighOptimization2.Name = "numericUpDown_GHighOptimization2";
            this.numericUpDown_GHighOptimization2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GHighOptimization2.TabIndex = 300;
            this.numericUpDown_GHighOptimization2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowBOptimization2
            // 
            this.numericUpDown_LowBOptimization2.Location = new System.Drawing.Point(454, 342);
            this.numericUpDown_LowBOptimization2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowBOptimization2.Name = "numericUpDown_LowBOptimization2";
            this.numericUpDown_LowBOptimization2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowBOptimization2.TabIndex = 298;
            this.numericUpDown_LowBOptimization2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGOptimization2
            // 
            this.numericUpDown_LowGOptimization2.Location = new System.Drawing.Point(303, 342);
            this.numericUpDown_LowGOptimization2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGOptimization2.Name = "numericUpDown_LowGOptimization2";
            this.numericUpDown_LowGOptimization2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGOptimization2.TabIndex = 297;
            this.numericUpDown_LowGOptimization2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowOptimization2
            // 
            this.label_LowOptimization2.AutoEllipsis = true;
            this.label_LowOptimization2.Location = new System.Drawing.Point(10, 342);
            this.label_LowOptimization2.Name = "label_LowOptimization2";
            this.label_LowOptimization2.Size = new System.Drawing.Size(127, 20);
            this.label_LowOptimization2.TabIndex = 299;
            this.label_LowOptimization2.Text = "低灰渐变优化2：";
            // 
            // numericUpDown_LowBOptimization1
            // 
            this.numericUpDown_LowBOptimization1.Location = new System.Drawing.Point(454, 315);
            this.numericUpDown_LowBOptimization1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowBOptimization1.Name = "numericUpDown_LowBOptimization1";
            this.numericUpDown_LowBOptimization1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowBOptimization1.TabIndex = 294;
            this.numericUpDown_LowBOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGOptimization1
            // 
            this.numericUpDown_LowGOptimization1.Location = new System.Drawing.Point(303, 315);
            this.numericUpDown_LowGOptimization1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGOptimization1.Name = "numericUpDown_LowGOptimization1";
            this.numericUpDown_LowGOptimization1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGOptimization1.TabIndex = 293;
            this.numericUpDown_LowGOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowROptimization1
            // 
            this.numericUpDown_LowROptimization1.Location = new System.Drawing.Point(154, 315);
            this.numericUpDown_LowROptimization1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowROptimization1.Name = "numericUpDown_LowROptimization1";
            this.numericUpDown_LowROptimization1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowROptimization1.TabIndex = 292;
            this.numericUpDown_LowROptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowOptimization1
            // 
            this.label_LowOptimization1.AutoEllipsis = true;
            this.label_LowOptimization1.Location = new System.Drawing.Point(10, 315);
            this.label_LowOptimization1.Name = "label_LowOptimization1";
            this.label_LowOptimization1.Size = new System.Drawing.Size(127, 20);
            this.label_LowOptimization1.TabIndex = 295;
            this.label_LowOptimization1.Text = "低灰渐变优化1：";
            // 
            // numericUpDown_LowROptimization2
            // 
            this.numericUpDown_LowROptimization2.Location = new System.Drawing.Point(152, 340);
            this.numericUpDown_LowROptimization2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowROptimization2.Name = "numericUpDown_LowROptimization2";
            this.numericUpDown_LowROptimization2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowROptimization2.TabIndex = 288;
            this.numericUpDown_LowROptimization2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_RemoveBadPoints
            // 
            this.crystalButton_RemoveBadPoints.AutoEllipsis = true;
            this.crystalButton_RemoveBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RemoveBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_RemoveBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_RemoveBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_RemoveBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_RemoveBadPoints.IsButtonFoucs = false;
            this.crystalButton_RemoveBadPoints.Location = new System.Drawing.Point(455, 592);
            this.crystalButton_RemoveBadPoints.Name = "crystalButton_RemoveBadPoints";
            this.crystalButton_RemoveBadPoints.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_RemoveBadPoints.TabIndex = 61;
            this.crystalButton_RemoveBadPoints.Text = "去除坏点";
            this.crystalButton_RemoveBadPoints.Transparency = 50;
            this.crystalButton_RemoveBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_RemoveBadPoints.Visible = false;
            this.crystalButton_RemoveBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // numericUpDown_LowBOptimization3
            // 
            this.numericUpDown_LowBOptimization3.Location = new System.Drawing.Point(454, 371);
            this.numericUpDown_LowBOptimization3.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowBOptimization3.Name = "numericUpDown_LowBOptimization3";
            this.numericUpDown_LowBOptimization3.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowBOptimization3.TabIndex = 258;
            this.numericUpDown_LowBOptimization3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowVoltage
            // 
            this.numericUpDown_GShadowVoltage.Location = new System.Drawing.Point(302, 81);
            this.numericUpDown_GShadowVoltage.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GShadowVoltage.Name = "numericUpDown_GShadowVoltage";
            this.numericUpDown_GShadowVoltage.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GShadowVoltage.TabIndex = 257;
            this.numericUpDown_GShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RShadowVoltage
            // 
            this.numericUpDown_RShadowVoltage.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RShadowVoltage.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RShadowVoltage.Name = "numericUpDown_RShadowVoltage";
            this.numericUpDown_RShadowVoltage.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RShadowVoltage.TabIndex = 200;
            this.numericUpDown_RShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BShadowVoltage
            // 
            this.numericUpDown_BShadowVoltage.Location = new System.Drawing.Point(453, 81);
            this.numericUpDown_BShadowVoltage.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BShadowVoltage.Name = "numericUpDown_BShadowVoltage";
            this.numericUpDown_BShadowVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BShadowVoltage.TabIndex = 258;
            this.numericUpDown_BShadowVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationTwo
            // 
            this.numericUpDown_BLowGrayCompensationTwo.Location = new System.Drawing.Point(453, 192);
            this.numericUpDown_BLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationTwo.Name = "numericUpDown_BLowGrayCompensationTwo";
            this.numericUpDown_BLowGrayCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new System.Drawing.Point(453, 165);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BHold
            // 
            this.numericUpDown_BHold.Location = new System.Drawing.Point(453, 135);
            this.numericUpDown_BHold.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BHold.Name = "numericUpDown_BHold";
            this.numericUpDown_BHold.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BHold.TabIndex = 258;
            this.numericUpDown_BHold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTime
            // 
            this.numericUpDown_BTime.Location = new System.Drawing.Point(453, 108);
            this.numericUpDown_BTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BTime.Name = "numericUpDown_BTime";
            this.numericUpDown_BTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTime.TabIndex = 258;
            this.numericUpDown_BTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BShadowVoltage2
            // 
            this.numericUpDown_BShadowVoltage2.Location = new System.Drawing.Point(453, 54);
            this.numericUpDown_BShadowVoltage2.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BShadowVoltage2.Name = "numericUpDown_BShadowVoltage2";
            this.numericUpDown_BShadowVoltage2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BShadowVoltage2.TabIndex = 258;
            this.numericUpDown_BShadowVoltage2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BHighOptimization1
            // 
            this.numericUpDown_BHighOptimization1.Location = new System.Drawing.Point(454, 401);
            this.numericUpDown_BHighOptimization1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BHighOptimization1.Name = "numericUpDown_BHighOptimization1";
            this.numericUpDown_BHighOptimization1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BHighOptimization1.TabIndex = 258;
            this.numericUpDown_BHighOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationTwo
            // 
            this.numericUpDown_BCouplingOptimizationTwo.Location = new System.Drawing.Point(454, 251);
            this.numericUpDown_BCouplingOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTwo.Name = "numericUpDown_BCouplingOptimizationTwo";
            this.numericUpDown_BCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationTwo.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensation
            // 
            this.numericUpDown_BTheFistScanDarkCompensation.Location = new System.Drawing.Point(453, 81);
            this.numericUpDown_BTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensation.Name = "numericUpDown_BTheFistScanDarkCompensation";
            this.numericUpDown_BTheFistScanDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(453, 27);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 258;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGOptimization3
            // 
            this.numericUpDown_LowGOptimization3.Location = new System.Drawing.Point(303, 374);
            this.numericUpDown_LowGOptimization3.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGOptimization3.Name = "numericUpDown_LowGOptimization3";
            this.numericUpDown_LowGOptimization3.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGOptimization3.TabIndex = 257;
            this.numericUpDown_LowGOptimization3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationTwo
            // 
            this.numericUpDown_GLowGrayCompensationTwo.Location = new System.Drawing.Point(302, 192);
            this.numericUpDown_GLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationTwo.Name = "numericUpDown_GLowGrayCompensationTwo";
            this.numericUpDown_GLowGrayCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new System.Drawing.Point(302, 165);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GHold
            // 
            this.numericUpDown_GHold.Location = new System.Drawing.Point(302, 135);
            this.numericUpDown_GHold.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GHold.Name = "numericUpDown_GHold";
            this.numericUpDown_GHold.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GHold.TabIndex = 257;
            this.numericUpDown_GHold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTime
            // 
            this.numericUpDown_GTime.Location = new System.Drawing.Point(302, 108);
            this.numericUpDown_GTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GTime.Name = "numericUpDown_GTime";
            this.numericUpDown_GTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTime.TabIndex = 257;
            this.numericUpDown_GTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowVoltage2
            // 
            this.numericUpDown_GShadowVoltage2.Location = new System.Drawing.Point(302, 54);
            this.numericUpDown_GShadowVoltage2.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GShadowVoltage2.Name = "numericUpDown_GShadowVoltage2";
            this.numericUpDown_GShadowVoltage2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GShadowVoltage2.TabIndex = 257;
            this.numericUpDown_GShadowVoltage2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GHighOptimization1
            // 
            this.numericUpDown_GHighOptimization1.Location = new System.Drawing.Point(303, 402);
            this.numericUpDown_GHighOptimization1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GHighOptimization1.Name = "numericUpDown_GHighOptimization1";
            this.numericUpDown_GHighOptimization1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GHighOptimization1.TabIndex = 257;
            this.numericUpDown_GHighOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationTwo
            // 
            this.numericUpDown_GCouplingOptimizationTwo.Location = new System.Drawing.Point(303, 254);
            this.numericUpDown_GCouplingOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTwo.Name = "numericUpDown_GCouplingOptimizationTwo";
            this.numericUpDown_GCouplingOptimizationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationTwo.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensation
            // 
            this.numericUpDown_GTheFistScanDarkCompensation.Location = new System.Drawing.Point(302, 81);
            this.numericUpDown_GTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensation.Name = "numericUpDown_GTheFistScanDarkCompensation";
            this.numericUpDown_GTheFistScanDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(302, 27);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 257;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RHighOptimization2
            // 
            this.numericUpDown_RHighOptimization2.Location = new System.Drawing.Point(154, 428);
            this.numericUpDown_RHighOptimization2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RHighOptimization2.Name = "numericUpDown_RHighOptimization2";
            this.numericUpDown_RHighOptimization2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RHighOptimization2.TabIndex = 200;
            // 
            // numericUpDown_RLowGrayCompensationTwo
            // 
            this.numericUpDown_RLowGrayCompensationTwo.Location = new System.Drawing.Point(153, 192);
            this.numericUpDown_RLowGrayCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationTwo.Name = "numericUpDown_RLowGrayCompensationTwo";
            this.numericUpDown_RLowGrayCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new System.Drawing.Point(153, 165);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowROptimization3
            // 
            this.numericUpDown_LowROptimization3.Location = new System.Drawing.Point(154, 371);
            this.numericUpDown_LowROptimization3.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowROptimization3.Name = "numericUpDown_LowROptimization3";
            this.numericUpDown_LowROptimization3.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowROptimization3.TabIndex = 200;
            this.numericUpDown_LowROptimization3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RHighOptimization1
            // 
            this.numericUpDown_RHighOptimization1.Location = new System.Drawing.Point(154, 401);
            this.numericUpDown_RHighOptimization1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RHighOptimization1.Name = "numericUpDown_RHighOptimization1";
            this.numericUpDown_RHighOptimization1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RHighOptimization1.TabIndex = 200;
            this.numericUpDown_RHighOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationTwo
            // 
            this.numericUpDown_RCouplingOptimizationTwo.Location = new System.Drawing.Point(154, 251);
            this.numericUpDown_RCouplingOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTwo.Name = "numericUpDown_RCouplingOptimizationTwo";
            this.numericUpDown_RCouplingOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationTwo.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RHold
            // 
            this.numericUpDown_RHold.Location = new System.Drawing.Point(153, 135);
            this.numericUpDown_RHold.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RHold.Name = "numericUpDown_RHold";
            this.numericUpDown_RHold.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RHold.TabIndex = 200;
            this.numericUpDown_RHold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTime
            // 
            this.numericUpDown_RTime.Location = new System.Drawing.Point(153, 108);
            this.numericUpDown_RTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RTime.Name = "numericUpDown_RTime";
            this.numericUpDown_RTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTime.TabIndex = 200;
            this.numericUpDown_RTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RShadowVoltage2
            // 
            this.numericUpDown_RShadowVoltage2.Location = new System.Drawing.Point(153, 54);
            this.numericUpDown_RShadowVoltage2.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RShadowVoltage2.Name = "numericUpDown_RShadowVoltage2";
            this.numericUpDown_RShadowVoltage2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RShadowVoltage2.TabIndex = 200;
            this.numericUpDown_RShadowVoltage2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 200;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_TB3
            // 
            this.label_TB3.AutoEllipsis = true;
            this.label_TB3.Location = new System.Drawing.Point(10, 282);
            this.label_TB3.Name = "label_TB3";
            this.label_TB3.Size = new System.Drawing.Size(127, 20);
            this.label_TB3.TabIndex = 278;
            this.label_TB3.Text = "TB3：";
            // 
            // label_LowOptimization3
            // 
            this.label_LowOptimization3.AutoEllipsis = true;
            this.label_LowOptimization3.Location = new System.Drawing.Point(10, 371);
            this.label_LowOptimization3.Name = "label_LowOptimization3";
            this.label_LowOptimization3.Size = new System.Drawing.Size(127, 20);
            this.label_LowOptimization3.TabIndex = 278;
            this.label_LowOptimization3.Text = "低灰渐变优化3：";
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(10, 224);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimization1.TabIndex = 278;
            this.label_CouplingOptimization1.Text = "耦合优化1：";
            // 
            // checkBox_OpenCircuitCheckEnable
            // 
            this.checkBox_OpenCircuitCheckEnable.AutoEllipsis = true;
            this.checkBox_OpenCircuitCheckEnable.Location = new System.Drawing.Point(11, 605);
            this.checkBox_OpenCircuitCheckEnable.Name = "checkBox_OpenCircuitCheckEnable";
            this.checkBox_OpenCircuitCheckEnable.Size = new System.Drawing.Size(151, 16);
            this.checkBox_OpenCircuitCheckEnable.TabIndex = 272;
            this.checkBox_OpenCircuitCheckEnable.Text = "开短路检测";
            this.checkBox_OpenCircuitCheckEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_SavePowerB
            // 
            this.checkBox_SavePowerB.AutoEllipsis = true;
            this.checkBox_SavePowerB.Location = new System.Drawing.Point(152, 682);
            this.checkBox_SavePowerB.Name = "checkBox_SavePowerB";
            this.checkBox_SavePowerB.Size = new System.Drawing.Size(105, 16);
            this.checkBox_SavePowerB.TabIndex = 272;
            this.checkBox_SavePowerB.Text = "省电模式B";
            this.checkBox_SavePowerB.UseVisualStyleBackColor = true;
            // 
            // checkBox_SavePowerA
            // 
            this.checkBox_SavePowerA.AutoEllipsis = true;
            this.checkBox_SavePowerA.Location = new System.Drawing.Point(10, 682);
            this.checkBox_SavePowerA.Name = "checkBox_SavePowerA";
            this.checkBox_SavePowerA.Size = new System.Drawing.Size(126, 16);
            this.checkBox_SavePowerA.TabIndex = 272;
            this.checkBox_SavePowerA.Text = "省电模式A";
            this.checkBox_SavePowerA.UseVisualStyleBackColor = true;
            // 
            // label_HighOptimization2
            // 
            this.label_HighOptimization2.AutoEllipsis = true;
            this.label_HighOptimization2.Location = new System.Drawing.Point(10, 430);
            this.label_HighOptimization2.Name = "label_HighOptimization2";
            this.label_HighOptimization2.Size = new System.Drawing.Size(139, 20);
            this.label_HighOptimization2.TabIndex = 278;
            this.label_HighOptimization2.Text = "高灰渐变优化2";
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(9, 192);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshCompensationTwo.TabIndex = 278;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(9, 165);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshCompensationOne.TabIndex = 278;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            // 
            // label_HighOptimization1
            // 
            this.label_HighOptimization1.AutoEllipsis = true;
            this.label_HighOptimization1.Location = new System.Drawing.Point(10, 401);
            this.label_HighOptimization1.Name = "label_HighOptimization1";
            this.label_HighOptimization1.Size = new System.Drawing.Size(127, 20);
            this.label_HighOptimization1.TabIndex = 278;
            this.label_HighOptimization1.Text = "高灰渐变优化1";
            // 
            // label_PrechargeVoltag
            // 
            this.label_PrechargeVoltag.AutoEllipsis = true;
            this.label_PrechargeVoltag.Location = new System.Drawing.Point(9, 135);
            this.label_PrechargeVoltag.Name = "label_PrechargeVoltag";
            this.label_PrechargeVoltag.Size = new System.Drawing.Size(139, 20);
            this.label_PrechargeVoltag.TabIndex = 278;
            this.label_PrechargeVoltag.Text = "预充电电压：";
            // 
            // label_Time
            // 
            this.label_Time.AutoEllipsis = true;
            this.label_Time.Location = new System.Drawing.Point(9, 108);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(127, 20);
            this.label_Time.TabIndex = 278;
            this.label_Time.Text = "预充电时间：";
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(10, 251);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust.TabIndex = 278;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // label_ShadowVoltageTwo
            // 
            this.label_ShadowVoltageTwo.AutoEllipsis = true;
            this.label_ShadowVoltageTwo.Location = new System.Drawing.Point(9, 54);
            this.label_ShadowVoltageTwo.Name = "label_ShadowVoltageTwo";
            this.label_ShadowVoltageTwo.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowVoltageTwo.TabIndex = 278;
            this.label_ShadowVoltageTwo.Text = "消影电压2：";
            // 
            // label_ShadowVoltage
            // 
            this.label_ShadowVoltage.AutoEllipsis = true;
            this.label_ShadowVoltage.Location = new System.Drawing.Point(9, 81);
            this.label_ShadowVoltage.Name = "label_ShadowVoltage";
            this.label_ShadowVoltage.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowVoltage.TabIndex = 278;
            this.label_ShadowVoltage.Text = "消影电压：";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(9, 27);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationTime.TabIndex = 278;
            this.label_ShadowEliminationTime.Text = "消影时间：";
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(373, 574);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(516, 574);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(8, 574);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 288;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowHeadersWidth = 51;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_NT27052Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_NT27052Extend";
            this.Size = new System.Drawing.Size(1294, 612);
            this.Load += new System.EventHandler(this.UC_NT27052Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gainOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighOptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighOptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowBOptimization3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowVoltage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGOptimization3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowVoltage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighOptimization2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowROptimization3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowVoltage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowVoltage2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowVoltage2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowVoltage2;
        private System.Windows.Forms.Label label_ShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.Label label_ShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitCheckEnable;
        private Nova.Control.CrystalButton crystalButton_RemoveBadPoints;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHold;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHold;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHold;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTime;
        private System.Windows.Forms.Label label_PrechargeVoltag;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_TB3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowBOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowROptimization3;
        private System.Windows.Forms.Label label_LowOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHighOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHighOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHighOptimization1;
        private System.Windows.Forms.Label label_HighOptimization1;
        private System.Windows.Forms.CheckBox checkBox_SavePowerA;
        private System.Windows.Forms.CheckBox checkBox_SavePowerB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHighOptimization2;
        private System.Windows.Forms.Label label_HighOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowROptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowBOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowROptimization1;
        private System.Windows.Forms.Label label_LowOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowBOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGOptimization2;
        private System.Windows.Forms.Label label_LowOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHighOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHighOptimization2;
        private System.Windows.Forms.CheckBox checkBox_SleepMode;
        private System.Windows.Forms.ComboBox comboBox_TB3B;
        private System.Windows.Forms.ComboBox comboBox_TB3G;
        private System.Windows.Forms.ComboBox comboBox_TB3R;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainOneG;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainOneR;
        private System.Windows.Forms.Label label_CurrGain1;
        private System.Windows.Forms.CheckBox checkBox_ResetSoft;
        private System.Windows.Forms.ComboBox comboBox_OpenSelB;
        private System.Windows.Forms.ComboBox comboBox_OpenSelG;
        private System.Windows.Forms.ComboBox comboBox_OpenSelR;
        private System.Windows.Forms.Label label_OpenSel;
        private System.Windows.Forms.ComboBox comboBox_vdsSelB;
        private System.Windows.Forms.ComboBox comboBox_vdsSelG;
        private System.Windows.Forms.ComboBox comboBox_vdsSelR;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.ComboBox comboBox_RCouplingOptimizationOne;
        private System.Windows.Forms.ComboBox comboBox_GCouplingOptimizationOne;
        private System.Windows.Forms.ComboBox comboBox_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainTwoB;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainTwoG;
        private System.Windows.Forms.NumericUpDown numericUpDown_gainTwoR;
        private System.Windows.Forms.Label label_CurrGain2;
        private System.Windows.Forms.Label label_CurrentValB;
        private System.Windows.Forms.Label label_CurrentValG;
        private System.Windows.Forms.Label label_CurrentValR;
        private System.Windows.Forms.Label label_CurrentVal;
        private System.Windows.Forms.CheckBox checkBox_AUTO_RUN_EN;
        private System.Windows.Forms.CheckBox checkBox_SelfBlack;
    }
}
