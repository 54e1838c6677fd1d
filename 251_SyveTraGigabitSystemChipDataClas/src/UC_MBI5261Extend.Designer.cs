namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_MBI5261Extend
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
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.checkBox_BDynamicPlusAutoSavePower = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicPlusAutoSavePower = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicPlusAutoSavePower = new System.Windows.Forms.CheckBox();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.numericUpDown_BOpenCircuitCheckVoltageLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ROpenCircuitCheckVoltageLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OpenCircuitCheckVoltageLevel = new System.Windows.Forms.Label();
            this.numericUpDown_GOpenCircuitCheckVoltageLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OpenCircuitCheckVoltageLevelRange = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayAdvanceCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayAdvanceCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayAdvanceCompensationThreeRange = new System.Windows.Forms.Label();
            this.numericUpDown_BGhostShadowReomveLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayAdvanceCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayAdvanceCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayAdvanceCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGhostShadowReomveLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayAdvanceCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayAdvanceCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayAdvanceCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGhostShadowReomveLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayAdvanceCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayAdvanceCompensationTwoRange = new System.Windows.Forms.Label();
            this.label_LowGrayAdvanceCompensationOneRange = new System.Windows.Forms.Label();
            this.label_LowGrayCompensationRange = new System.Windows.Forms.Label();
            this.label_GhostShadowReomveLevelRange = new System.Windows.Forms.Label();
            this.label_TheFirstScanDarkCompensationRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThreeRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwoRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOneRange = new System.Windows.Forms.Label();
            this.label_Level = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.checkBox_BDynamicAutoSavePower = new System.Windows.Forms.CheckBox();
            this.checkBox_BLowGrayCrossGrainElimination = new System.Windows.Forms.CheckBox();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.checkBox_RDynamicAutoSavePower = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowGrayCrossGrainElimination = new System.Windows.Forms.CheckBox();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_DarkBlockCouplingThree = new System.Windows.Forms.Label();
            this.checkBox_GDynamicAutoSavePower = new System.Windows.Forms.CheckBox();
            this.label_GhostShadowReomveLevel = new System.Windows.Forms.Label();
            this.checkBox_GLowGrayCrossGrainElimination = new System.Windows.Forms.CheckBox();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_DarkBlockCouplingTwo = new System.Windows.Forms.Label();
            this.label_DynamicAutoSavePower = new System.Windows.Forms.Label();
            this.label_TheFirstScanDarkCompensation = new System.Windows.Forms.Label();
            this.label_DynamicPlusAutoSavePower = new System.Windows.Forms.Label();
            this.label_DarkBlockCouplingOne = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DataReset = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCircuitCheckVoltageLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCircuitCheckVoltageLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCircuitCheckVoltageLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostShadowReomveLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostShadowReomveLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostShadowReomveLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationOne)).BeginInit();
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
            // checkBox_BDynamicPlusAutoSavePower
            // 
            this.checkBox_BDynamicPlusAutoSavePower.AutoSize = true;
            this.checkBox_BDynamicPlusAutoSavePower.Location = new System.Drawing.Point(454, 300);
            this.checkBox_BDynamicPlusAutoSavePower.Name = "checkBox_BDynamicPlusAutoSavePower";
            this.checkBox_BDynamicPlusAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_BDynamicPlusAutoSavePower.TabIndex = 272;
            this.checkBox_BDynamicPlusAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicPlusAutoSavePower
            // 
            this.checkBox_RDynamicPlusAutoSavePower.AutoSize = true;
            this.checkBox_RDynamicPlusAutoSavePower.Location = new System.Drawing.Point(153, 297);
            this.checkBox_RDynamicPlusAutoSavePower.Name = "checkBox_RDynamicPlusAutoSavePower";
            this.checkBox_RDynamicPlusAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_RDynamicPlusAutoSavePower.TabIndex = 272;
            this.checkBox_RDynamicPlusAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicPlusAutoSavePower
            // 
            this.checkBox_GDynamicPlusAutoSavePower.AutoSize = true;
            this.checkBox_GDynamicPlusAutoSavePower.Location = new System.Drawing.Point(302, 299);
            this.checkBox_GDynamicPlusAutoSavePower.Name = "checkBox_GDynamicPlusAutoSavePower";
            this.checkBox_GDynamicPlusAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GDynamicPlusAutoSavePower.TabIndex = 273;
            this.checkBox_GDynamicPlusAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_Gain);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayAdvanceCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayAdvanceCompensationTwo);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdvanceCompensationThreeRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_BGhostShadowReomveLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayAdvanceCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFirstScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayAdvanceCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayAdvanceCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GGhostShadowReomveLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayAdvanceCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFirstScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayAdvanceCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayAdvanceCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RGhostShadowReomveLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayAdvanceCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFirstScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdvanceCompensationTwoRange);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdvanceCompensationOneRange);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompensationRange);
            this.panel_Normal.Controls.Add(this.label_GhostShadowReomveLevelRange);
            this.panel_Normal.Controls.Add(this.label_TheFirstScanDarkCompensationRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThreeRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwoRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOneRange);
            this.panel_Normal.Controls.Add(this.label_Level);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicAutoSavePower);
            this.panel_Normal.Controls.Add(this.checkBox_BLowGrayCrossGrainElimination);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicPlusAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicAutoSavePower);
            this.panel_Normal.Controls.Add(this.checkBox_RLowGrayCrossGrainElimination);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicPlusAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCouplingThree);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_GhostShadowReomveLevel);
            this.panel_Normal.Controls.Add(this.checkBox_GLowGrayCrossGrainElimination);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicPlusAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCouplingTwo);
            this.panel_Normal.Controls.Add(this.label_DynamicAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_TheFirstScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.label_DynamicPlusAutoSavePower);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCouplingOne);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 399);
            this.panel_Normal.TabIndex = 278;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoEllipsis = true;
            this.checkBox_Gain.Checked = true;
            this.checkBox_Gain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Gain.Location = new System.Drawing.Point(10, 460);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(124, 20);
            this.checkBox_Gain.TabIndex = 287;
            this.checkBox_Gain.Text = "电流增益调整";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_CurrentGain_CheckedChanged);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BOpenCircuitCheckVoltageLevel);
            this.groupBox_SerCong.Controls.Add(this.checkBox_BadPointClear);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_ROpenCircuitCheckVoltageLevel);
            this.groupBox_SerCong.Controls.Add(this.label_OpenCircuitCheckVoltageLevel);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GOpenCircuitCheckVoltageLevel);
            this.groupBox_SerCong.Controls.Add(this.label_OpenCircuitCheckVoltageLevelRange);
            this.groupBox_SerCong.Location = new System.Drawing.Point(3, 344);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(620, 110);
            this.groupBox_SerCong.TabIndex = 286;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(150, 65);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 61;
            this.crystalButton_GetRidOfTheBadPoints.Text = "执行十字架消除";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // numericUpDown_BOpenCircuitCheckVoltageLevel
            // 
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(449, 29);
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.Name = "numericUpDown_BOpenCircuitCheckVoltageLevel";
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.TabIndex = 258;
            this.numericUpDown_BOpenCircuitCheckVoltageLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.AutoEllipsis = true;
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(8, 70);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(124, 20);
            this.checkBox_BadPointClear.TabIndex = 0;
            this.checkBox_BadPointClear.Text = "启用十字架消除";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.CheckedChanged += new System.EventHandler(this.checkBox_RemoveBadPoint_CheckedChanged);
            // 
            // numericUpDown_ROpenCircuitCheckVoltageLevel
            // 
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(150, 29);
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.Name = "numericUpDown_ROpenCircuitCheckVoltageLevel";
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.TabIndex = 200;
            this.numericUpDown_ROpenCircuitCheckVoltageLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OpenCircuitCheckVoltageLevel
            // 
            this.label_OpenCircuitCheckVoltageLevel.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(6, 31);
            this.label_OpenCircuitCheckVoltageLevel.Name = "label_OpenCircuitCheckVoltageLevel";
            this.label_OpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(127, 20);
            this.label_OpenCircuitCheckVoltageLevel.TabIndex = 278;
            this.label_OpenCircuitCheckVoltageLevel.Text = "开路检测电压等级：";
            // 
            // numericUpDown_GOpenCircuitCheckVoltageLevel
            // 
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(299, 29);
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.Name = "numericUpDown_GOpenCircuitCheckVoltageLevel";
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.TabIndex = 257;
            this.numericUpDown_GOpenCircuitCheckVoltageLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OpenCircuitCheckVoltageLevelRange
            // 
            this.label_OpenCircuitCheckVoltageLevelRange.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevelRange.Location = new System.Drawing.Point(532, 31);
            this.label_OpenCircuitCheckVoltageLevelRange.Name = "label_OpenCircuitCheckVoltageLevelRange";
            this.label_OpenCircuitCheckVoltageLevelRange.Size = new System.Drawing.Size(77, 20);
            this.label_OpenCircuitCheckVoltageLevelRange.TabIndex = 40;
            this.label_OpenCircuitCheckVoltageLevelRange.Text = "0~7";
            this.label_OpenCircuitCheckVoltageLevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BLowGrayAdvanceCompensationThree
            // 
            this.numericUpDown_BLowGrayAdvanceCompensationThree.Location = new System.Drawing.Point(452, 272);
            this.numericUpDown_BLowGrayAdvanceCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayAdvanceCompensationThree.Name = "numericUpDown_BLowGrayAdvanceCompensationThree";
            this.numericUpDown_BLowGrayAdvanceCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayAdvanceCompensationThree.TabIndex = 258;
            this.numericUpDown_BLowGrayAdvanceCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensation
            // 
            this.numericUpDown_BLowGrayCompensation.Location = new System.Drawing.Point(452, 191);
            this.numericUpDown_BLowGrayCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensation.Name = "numericUpDown_BLowGrayCompensation";
            this.numericUpDown_BLowGrayCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensation.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BDarkBlockCompensationThree
            // 
            this.numericUpDown_BDarkBlockCompensationThree.Location = new System.Drawing.Point(452, 83);
            this.numericUpDown_BDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDarkBlockCompensationThree.Name = "numericUpDown_BDarkBlockCompensationThree";
            this.numericUpDown_BDarkBlockCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BDarkBlockCompensationThree.TabIndex = 258;
            this.numericUpDown_BDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayAdvanceCompensationTwo
            // 
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.Location = new System.Drawing.Point(452, 245);
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.Name = "numericUpDown_BLowGrayAdvanceCompensationTwo";
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayAdvanceCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayAdvanceCompensationThreeRange
            // 
            this.label_LowGrayAdvanceCompensationThreeRange.AutoEllipsis = true;
            this.label_LowGrayAdvanceCompensationThreeRange.Location = new System.Drawing.Point(535, 273);
            this.label_LowGrayAdvanceCompensationThreeRange.Name = "label_LowGrayAdvanceCompensationThreeRange";
            this.label_LowGrayAdvanceCompensationThreeRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayAdvanceCompensationThreeRange.TabIndex = 40;
            this.label_LowGrayAdvanceCompensationThreeRange.Text = "0~31";
            this.label_LowGrayAdvanceCompensationThreeRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BGhostShadowReomveLevel
            // 
            this.numericUpDown_BGhostShadowReomveLevel.Location = new System.Drawing.Point(452, 137);
            this.numericUpDown_BGhostShadowReomveLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BGhostShadowReomveLevel.Name = "numericUpDown_BGhostShadowReomveLevel";
            this.numericUpDown_BGhostShadowReomveLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BGhostShadowReomveLevel.TabIndex = 258;
            this.numericUpDown_BGhostShadowReomveLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BDarkBlockCompensationTwo
            // 
            this.numericUpDown_BDarkBlockCompensationTwo.Location = new System.Drawing.Point(452, 56);
            this.numericUpDown_BDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDarkBlockCompensationTwo.Name = "numericUpDown_BDarkBlockCompensationTwo";
            this.numericUpDown_BDarkBlockCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BDarkBlockCompensationTwo.TabIndex = 258;
            this.numericUpDown_BDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayAdvanceCompensationOne
            // 
            this.numericUpDown_BLowGrayAdvanceCompensationOne.Location = new System.Drawing.Point(452, 218);
            this.numericUpDown_BLowGrayAdvanceCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayAdvanceCompensationOne.Name = "numericUpDown_BLowGrayAdvanceCompensationOne";
            this.numericUpDown_BLowGrayAdvanceCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayAdvanceCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayAdvanceCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFirstScanDarkCompensation
            // 
            this.numericUpDown_BTheFirstScanDarkCompensation.Location = new System.Drawing.Point(452, 110);
            this.numericUpDown_BTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFirstScanDarkCompensation.Name = "numericUpDown_BTheFirstScanDarkCompensation";
            this.numericUpDown_BTheFirstScanDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFirstScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFirstScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BDarkBlockCompensationOne
            // 
            this.numericUpDown_BDarkBlockCompensationOne.Location = new System.Drawing.Point(452, 29);
            this.numericUpDown_BDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDarkBlockCompensationOne.Name = "numericUpDown_BDarkBlockCompensationOne";
            this.numericUpDown_BDarkBlockCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BDarkBlockCompensationOne.TabIndex = 258;
            this.numericUpDown_BDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayAdvanceCompensationThree
            // 
            this.numericUpDown_GLowGrayAdvanceCompensationThree.Location = new System.Drawing.Point(302, 272);
            this.numericUpDown_GLowGrayAdvanceCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayAdvanceCompensationThree.Name = "numericUpDown_GLowGrayAdvanceCompensationThree";
            this.numericUpDown_GLowGrayAdvanceCompensationThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayAdvanceCompensationThree.TabIndex = 257;
            this.numericUpDown_GLowGrayAdvanceCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensation
            // 
            this.numericUpDown_GLowGrayCompensation.Location = new System.Drawing.Point(302, 191);
            this.numericUpDown_GLowGrayCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensation.Name = "numericUpDown_GLowGrayCompensation";
            this.numericUpDown_GLowGrayCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensation.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDarkBlockCompensationThree
            // 
            this.numericUpDown_GDarkBlockCompensationThree.Location = new System.Drawing.Point(302, 83);
            this.numericUpDown_GDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDarkBlockCompensationThree.Name = "numericUpDown_GDarkBlockCompensationThree";
            this.numericUpDown_GDarkBlockCompensationThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDarkBlockCompensationThree.TabIndex = 257;
            this.numericUpDown_GDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayAdvanceCompensationTwo
            // 
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.Location = new System.Drawing.Point(302, 245);
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.Name = "numericUpDown_GLowGrayAdvanceCompensationTwo";
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayAdvanceCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GGhostShadowReomveLevel
            // 
            this.numericUpDown_GGhostShadowReomveLevel.Location = new System.Drawing.Point(302, 137);
            this.numericUpDown_GGhostShadowReomveLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GGhostShadowReomveLevel.Name = "numericUpDown_GGhostShadowReomveLevel";
            this.numericUpDown_GGhostShadowReomveLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GGhostShadowReomveLevel.TabIndex = 257;
            this.numericUpDown_GGhostShadowReomveLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDarkBlockCompensationTwo
            // 
            this.numericUpDown_GDarkBlockCompensationTwo.Location = new System.Drawing.Point(302, 56);
            this.numericUpDown_GDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDarkBlockCompensationTwo.Name = "numericUpDown_GDarkBlockCompensationTwo";
            this.numericUpDown_GDarkBlockCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDarkBlockCompensationTwo.TabIndex = 257;
            this.numericUpDown_GDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayAdvanceCompensationOne
            // 
            this.numericUpDown_GLowGrayAdvanceCompensationOne.Location = new System.Drawing.Point(302, 218);
            this.numericUpDown_GLowGrayAdvanceCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayAdvanceCompensationOne.Name = "numericUpDown_GLowGrayAdvanceCompensationOne";
            this.numericUpDown_GLowGrayAdvanceCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayAdvanceCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayAdvanceCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstScanDarkCompensation
            // 
            this.numericUpDown_GTheFirstScanDarkCompensation.Location = new System.Drawing.Point(302, 110);
            this.numericUpDown_GTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFirstScanDarkCompensation.Name = "numericUpDown_GTheFirstScanDarkCompensation";
            this.numericUpDown_GTheFirstScanDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFirstScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFirstScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDarkBlockCompensationOne
            // 
            this.numericUpDown_GDarkBlockCompensationOne.Location = new System.Drawing.Point(302, 29);
            this.numericUpDown_GDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDarkBlockCompensationOne.Name = "numericUpDown_GDarkBlockCompensationOne";
            this.numericUpDown_GDarkBlockCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDarkBlockCompensationOne.TabIndex = 257;
            this.numericUpDown_GDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayAdvanceCompensationThree
            // 
            this.numericUpDown_RLowGrayAdvanceCompensationThree.Location = new System.Drawing.Point(153, 270);
            this.numericUpDown_RLowGrayAdvanceCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayAdvanceCompensationThree.Name = "numericUpDown_RLowGrayAdvanceCompensationThree";
            this.numericUpDown_RLowGrayAdvanceCompensationThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayAdvanceCompensationThree.TabIndex = 200;
            this.numericUpDown_RLowGrayAdvanceCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayAdvanceCompensationTwo
            // 
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.Location = new System.Drawing.Point(153, 243);
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.Name = "numericUpDown_RLowGrayAdvanceCompensationTwo";
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayAdvanceCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RGhostShadowReomveLevel
            // 
            this.numericUpDown_RGhostShadowReomveLevel.Location = new System.Drawing.Point(153, 135);
            this.numericUpDown_RGhostShadowReomveLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RGhostShadowReomveLevel.Name = "numericUpDown_RGhostShadowReomveLevel";
            this.numericUpDown_RGhostShadowReomveLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RGhostShadowReomveLevel.TabIndex = 200;
            this.numericUpDown_RGhostShadowReomveLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensation
            // 
            this.numericUpDown_RLowGrayCompensation.Location = new System.Drawing.Point(153, 189);
            this.numericUpDown_RLowGrayCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensation.Name = "numericUpDown_RLowGrayCompensation";
            this.numericUpDown_RLowGrayCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensation.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayAdvanceCompensationOne
            // 
            this.numericUpDown_RLowGrayAdvanceCompensationOne.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown_RLowGrayAdvanceCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayAdvanceCompensationOne.Name = "numericUpDown_RLowGrayAdvanceCompensationOne";
            this.numericUpDown_RLowGrayAdvanceCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayAdvanceCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayAdvanceCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RDarkBlockCompensationThree
            // 
            this.numericUpDown_RDarkBlockCompensationThree.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDarkBlockCompensationThree.Name = "numericUpDown_RDarkBlockCompensationThree";
            this.numericUpDown_RDarkBlockCompensationThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RDarkBlockCompensationThree.TabIndex = 200;
            this.numericUpDown_RDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstScanDarkCompensation
            // 
            this.numericUpDown_RTheFirstScanDarkCompensation.Location = new System.Drawing.Point(153, 108);
            this.numericUpDown_RTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFirstScanDarkCompensation.Name = "numericUpDown_RTheFirstScanDarkCompensation";
            this.numericUpDown_RTheFirstScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFirstScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFirstScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RDarkBlockCompensationTwo
            // 
            this.numericUpDown_RDarkBlockCompensationTwo.Location = new System.Drawing.Point(153, 54);
            this.numericUpDown_RDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDarkBlockCompensationTwo.Name = "numericUpDown_RDarkBlockCompensationTwo";
            this.numericUpDown_RDarkBlockCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RDarkBlockCompensationTwo.TabIndex = 200;
            this.numericUpDown_RDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RDarkBlockCompensationOne
            // 
            this.numericUpDown_RDarkBlockCompensationOne.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_RDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDarkBlockCompensationOne.Name = "numericUpDown_RDarkBlockCompensationOne";
            this.numericUpDown_RDarkBlockCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RDarkBlockCompensationOne.TabIndex = 200;
            this.numericUpDown_RDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayAdvanceCompensationTwoRange
            // 
            this.label_LowGrayAdvanceCompensationTwoRange.AutoEllipsis = true;
            this.label_LowGrayAdvanceCompensationTwoRange.Location = new System.Drawing.Point(535, 246);
            this.label_LowGrayAdvanceCompensationTwoRange.Name = "label_LowGrayAdvanceCompensationTwoRange";
            this.label_LowGrayAdvanceCompensationTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayAdvanceCompensationTwoRange.TabIndex = 40;
            this.label_LowGrayAdvanceCompensationTwoRange.Text = "0~7";
            this.label_LowGrayAdvanceCompensationTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowGrayAdvanceCompensationOneRange
            // 
            this.label_LowGrayAdvanceCompensationOneRange.AutoEllipsis = true;
            this.label_LowGrayAdvanceCompensationOneRange.Location = new System.Drawing.Point(535, 219);
            this.label_LowGrayAdvanceCompensationOneRange.Name = "label_LowGrayAdvanceCompensationOneRange";
            this.label_LowGrayAdvanceCompensationOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayAdvanceCompensationOneRange.TabIndex = 40;
            this.label_LowGrayAdvanceCompensationOneRange.Text = "0~31";
            this.label_LowGrayAdvanceCompensationOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowGrayCompensationRange
            // 
            this.label_LowGrayCompensationRange.AutoEllipsis = true;
            this.label_LowGrayCompensationRange.Location = new System.Drawing.Point(535, 192);
            this.label_LowGrayCompensationRange.Name = "label_LowGrayCompensationRange";
            this.label_LowGrayCompensationRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayCompensationRange.TabIndex = 40;
            this.label_LowGrayCompensationRange.Text = "0~15";
            this.label_LowGrayCompensationRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GhostShadowReomveLevelRange
            // 
            this.label_GhostShadowReomveLevelRange.AutoEllipsis = true;
            this.label_GhostShadowReomveLevelRange.Location = new System.Drawing.Point(535, 138);
            this.label_GhostShadowReomveLevelRange.Name = "label_GhostShadowReomveLevelRange";
            this.label_GhostShadowReomveLevelRange.Size = new System.Drawing.Size(77, 20);
            this.label_GhostShadowReomveLevelRange.TabIndex = 40;
            this.label_GhostShadowReomveLevelRange.Text = "0~31";
            this.label_GhostShadowReomveLevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TheFirstScanDarkCompensationRange
            // 
            this.label_TheFirstScanDarkCompensationRange.AutoEllipsis = true;
            this.label_TheFirstScanDarkCompensationRange.Location = new System.Drawing.Point(535, 111);
            this.label_TheFirstScanDarkCompensationRange.Name = "label_TheFirstScanDarkCompensationRange";
            this.label_TheFirstScanDarkCompensationRange.Size = new System.Drawing.Size(77, 20);
            this.label_TheFirstScanDarkCompensationRange.TabIndex = 40;
            this.label_TheFirstScanDarkCompensationRange.Text = "0~31";
            this.label_TheFirstScanDarkCompensationRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationThreeRange
            // 
            this.label_DarkBlockCompensationThreeRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationThreeRange.Location = new System.Drawing.Point(535, 82);
            this.label_DarkBlockCompensationThreeRange.Name = "label_DarkBlockCompensationThreeRange";
            this.label_DarkBlockCompensationThreeRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationThreeRange.TabIndex = 40;
            this.label_DarkBlockCompensationThreeRange.Text = "0~31";
            this.label_DarkBlockCompensationThreeRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationTwoRange
            // 
            this.label_DarkBlockCompensationTwoRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwoRange.Location = new System.Drawing.Point(535, 57);
            this.label_DarkBlockCompensationTwoRange.Name = "label_DarkBlockCompensationTwoRange";
            this.label_DarkBlockCompensationTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationTwoRange.TabIndex = 40;
            this.label_DarkBlockCompensationTwoRange.Text = "0~31";
            this.label_DarkBlockCompensationTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationOneRange
            // 
            this.label_DarkBlockCompensationOneRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationOneRange.Location = new System.Drawing.Point(535, 30);
            this.label_DarkBlockCompensationOneRange.Name = "label_DarkBlockCompensationOneRange";
            this.label_DarkBlockCompensationOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationOneRange.TabIndex = 40;
            this.label_DarkBlockCompensationOneRange.Text = "0~31";
            this.label_DarkBlockCompensationOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Level
            // 
            this.label_Level.AutoEllipsis = true;
            this.label_Level.Location = new System.Drawing.Point(535, 4);
            this.label_Level.Name = "label_Level";
            this.label_Level.Size = new System.Drawing.Size(77, 20);
            this.label_Level.TabIndex = 40;
            this.label_Level.Text = "等级";
            this.label_Level.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AdvancedLowAshColorCastCompensation3
            // 
            this.label_AdvancedLowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation3.Location = new System.Drawing.Point(8, 269);
            this.label_AdvancedLowAshColorCastCompensation3.Name = "label_AdvancedLowAshColorCastCompensation3";
            this.label_AdvancedLowAshColorCastCompensation3.Size = new System.Drawing.Size(127, 20);
            this.label_AdvancedLowAshColorCastCompensation3.TabIndex = 278;
            this.label_AdvancedLowAshColorCastCompensation3.Text = "进阶低灰偏色补偿3：";
            // 
            // checkBox_BDynamicAutoSavePower
            // 
            this.checkBox_BDynamicAutoSavePower.AutoSize = true;
            this.checkBox_BDynamicAutoSavePower.Location = new System.Drawing.Point(454, 322);
            this.checkBox_BDynamicAutoSavePower.Name = "checkBox_BDynamicAutoSavePower";
            this.checkBox_BDynamicAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_BDynamicAutoSavePower.TabIndex = 272;
            this.checkBox_BDynamicAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLowGrayCrossGrainElimination
            // 
            this.checkBox_BLowGrayCrossGrainElimination.AutoSize = true;
            this.checkBox_BLowGrayCrossGrainElimination.Location = new System.Drawing.Point(454, 165);
            this.checkBox_BLowGrayCrossGrainElimination.Name = "checkBox_BLowGrayCrossGrainElimination";
            this.checkBox_BLowGrayCrossGrainElimination.Size = new System.Drawing.Size(15, 14);
            this.checkBox_BLowGrayCrossGrainElimination.TabIndex = 272;
            this.checkBox_BLowGrayCrossGrainElimination.UseVisualStyleBackColor = true;
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(8, 161);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(127, 20);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 278;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(8, 188);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation.TabIndex = 278;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            // 
            // checkBox_RDynamicAutoSavePower
            // 
            this.checkBox_RDynamicAutoSavePower.AutoSize = true;
            this.checkBox_RDynamicAutoSavePower.Location = new System.Drawing.Point(153, 319);
            this.checkBox_RDynamicAutoSavePower.Name = "checkBox_RDynamicAutoSavePower";
            this.checkBox_RDynamicAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_RDynamicAutoSavePower.TabIndex = 272;
            this.checkBox_RDynamicAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowGrayCrossGrainElimination
            // 
            this.checkBox_RLowGrayCrossGrainElimination.AutoSize = true;
            this.checkBox_RLowGrayCrossGrainElimination.Location = new System.Drawing.Point(153, 162);
            this.checkBox_RLowGrayCrossGrainElimination.Name = "checkBox_RLowGrayCrossGrainElimination";
            this.checkBox_RLowGrayCrossGrainElimination.Size = new System.Drawing.Size(15, 14);
            this.checkBox_RLowGrayCrossGrainElimination.TabIndex = 272;
            this.checkBox_RLowGrayCrossGrainElimination.UseVisualStyleBackColor = true;
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(8, 242);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(127, 20);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 278;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            // 
            // label_DarkBlockCouplingThree
            // 
            this.label_DarkBlockCouplingThree.AutoEllipsis = true;
            this.label_DarkBlockCouplingThree.Location = new System.Drawing.Point(8, 80);
            this.label_DarkBlockCouplingThree.Name = "label_DarkBlockCouplingThree";
            this.label_DarkBlockCouplingThree.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCouplingThree.TabIndex = 278;
            this.label_DarkBlockCouplingThree.Text = "暗块耦合3：";
            // 
            // checkBox_GDynamicAutoSavePower
            // 
            this.checkBox_GDynamicAutoSavePower.AutoSize = true;
            this.checkBox_GDynamicAutoSavePower.Location = new System.Drawing.Point(302, 321);
            this.checkBox_GDynamicAutoSavePower.Name = "checkBox_GDynamicAutoSavePower";
            this.checkBox_GDynamicAutoSavePower.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GDynamicAutoSavePower.TabIndex = 273;
            this.checkBox_GDynamicAutoSavePower.UseVisualStyleBackColor = true;
            // 
            // label_GhostShadowReomveLevel
            // 
            this.label_GhostShadowReomveLevel.AutoEllipsis = true;
            this.label_GhostShadowReomveLevel.Location = new System.Drawing.Point(8, 134);
            this.label_GhostShadowReomveLevel.Name = "label_GhostShadowReomveLevel";
            this.label_GhostShadowReomveLevel.Size = new System.Drawing.Size(127, 20);
            this.label_GhostShadowReomveLevel.TabIndex = 278;
            this.label_GhostShadowReomveLevel.Text = "下鬼影消除：";
            // 
            // checkBox_GLowGrayCrossGrainElimination
            // 
            this.checkBox_GLowGrayCrossGrainElimination.AutoSize = true;
            this.checkBox_GLowGrayCrossGrainElimination.Location = new System.Drawing.Point(302, 164);
            this.checkBox_GLowGrayCrossGrainElimination.Name = "checkBox_GLowGrayCrossGrainElimination";
            this.checkBox_GLowGrayCrossGrainElimination.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GLowGrayCrossGrainElimination.TabIndex = 273;
            this.checkBox_GLowGrayCrossGrainElimination.UseVisualStyleBackColor = true;
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(8, 215);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(127, 20);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 278;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            // 
            // label_DarkBlockCouplingTwo
            // 
            this.label_DarkBlockCouplingTwo.AutoEllipsis = true;
            this.label_DarkBlockCouplingTwo.Location = new System.Drawing.Point(8, 53);
            this.label_DarkBlockCouplingTwo.Name = "label_DarkBlockCouplingTwo";
            this.label_DarkBlockCouplingTwo.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCouplingTwo.TabIndex = 278;
            this.label_DarkBlockCouplingTwo.Text = "暗块耦合2：";
            // 
            // label_DynamicAutoSavePower
            // 
            this.label_DynamicAutoSavePower.AutoEllipsis = true;
            this.label_DynamicAutoSavePower.Location = new System.Drawing.Point(8, 319);
            this.label_DynamicAutoSavePower.Name = "label_DynamicAutoSavePower";
            this.label_DynamicAutoSavePower.Size = new System.Drawing.Size(139, 16);
            this.label_DynamicAutoSavePower.TabIndex = 274;
            this.label_DynamicAutoSavePower.Text = "Dynamic  智能节电：";
            // 
            // label_TheFirstScanDarkCompensation
            // 
            this.label_TheFirstScanDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstScanDarkCompensation.Location = new System.Drawing.Point(8, 107);
            this.label_TheFirstScanDarkCompensation.Name = "label_TheFirstScanDarkCompensation";
            this.label_TheFirstScanDarkCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_TheFirstScanDarkCompensation.TabIndex = 278;
            this.label_TheFirstScanDarkCompensation.Text = "第一扫暗线消除：";
            // 
            // label_DynamicPlusAutoSavePower
            // 
            this.label_DynamicPlusAutoSavePower.AutoEllipsis = true;
            this.label_DynamicPlusAutoSavePower.Location = new System.Drawing.Point(8, 297);
            this.label_DynamicPlusAutoSavePower.Name = "label_DynamicPlusAutoSavePower";
            this.label_DynamicPlusAutoSavePower.Size = new System.Drawing.Size(139, 16);
            this.label_DynamicPlusAutoSavePower.TabIndex = 274;
            this.label_DynamicPlusAutoSavePower.Text = "Dynamic+ 智能节电：";
            // 
            // label_DarkBlockCouplingOne
            // 
            this.label_DarkBlockCouplingOne.AutoEllipsis = true;
            this.label_DarkBlockCouplingOne.Location = new System.Drawing.Point(8, 26);
            this.label_DarkBlockCouplingOne.Name = "label_DarkBlockCouplingOne";
            this.label_DarkBlockCouplingOne.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCouplingOne.TabIndex = 278;
            this.label_DarkBlockCouplingOne.Text = "暗块耦合1：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(14, 409);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(615, 158);
            this.uC_ChipCurrentGain1.TabIndex = 287;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(376, 573);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(519, 573);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(11, 573);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DataReset
            // 
            this.crystalButton_DataReset.AutoEllipsis = true;
            this.crystalButton_DataReset.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DataReset.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DataReset.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DataReset.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DataReset.ButtonCornorRadius = 5;
            this.crystalButton_DataReset.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DataReset.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DataReset.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DataReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DataReset.IsButtonFoucs = false;
            this.crystalButton_DataReset.Location = new System.Drawing.Point(129, 573);
            this.crystalButton_DataReset.Name = "crystalButton_DataReset";
            this.crystalButton_DataReset.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DataReset.TabIndex = 276;
            this.crystalButton_DataReset.Text = "数据重置";
            this.crystalButton_DataReset.Transparency = 50;
            this.crystalButton_DataReset.UseVisualStyleBackColor = false;
            this.crystalButton_DataReset.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_DataReset.Click += new System.EventHandler(this.crystalButton_DataReset_Click);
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
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_MBI5261Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_DataReset);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_MBI5261Extend";
            this.Size = new System.Drawing.Size(1296, 611);
            this.Load += new System.EventHandler(this.UC_MBI5261Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCircuitCheckVoltageLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCircuitCheckVoltageLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCircuitCheckVoltageLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostShadowReomveLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayAdvanceCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostShadowReomveLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayAdvanceCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostShadowReomveLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayAdvanceCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationOne)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_BDynamicPlusAutoSavePower;
        private System.Windows.Forms.CheckBox checkBox_RDynamicPlusAutoSavePower;
        private System.Windows.Forms.CheckBox checkBox_GDynamicPlusAutoSavePower;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_DynamicPlusAutoSavePower;
        private System.Windows.Forms.Label label_DarkBlockCouplingOne;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCouplingThree;
        private System.Windows.Forms.Label label_DarkBlockCouplingTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGhostShadowReomveLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGhostShadowReomveLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGhostShadowReomveLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GhostShadowReomveLevel;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayAdvanceCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayAdvanceCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayAdvanceCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayAdvanceCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayAdvanceCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayAdvanceCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayAdvanceCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayAdvanceCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayAdvanceCompensationOne;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.CheckBox checkBox_BDynamicAutoSavePower;
        private System.Windows.Forms.CheckBox checkBox_RDynamicAutoSavePower;
        private System.Windows.Forms.CheckBox checkBox_GDynamicAutoSavePower;
        private System.Windows.Forms.Label label_DynamicAutoSavePower;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevelRange;
        private System.Windows.Forms.Label label_LowGrayAdvanceCompensationThreeRange;
        private System.Windows.Forms.Label label_LowGrayAdvanceCompensationTwoRange;
        private System.Windows.Forms.Label label_LowGrayAdvanceCompensationOneRange;
        private System.Windows.Forms.Label label_LowGrayCompensationRange;
        private System.Windows.Forms.Label label_GhostShadowReomveLevelRange;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensationRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationThreeRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwoRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationOneRange;
        private System.Windows.Forms.Label label_Level;
        private Nova.Control.CrystalButton crystalButton_DataReset;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_BLowGrayCrossGrainElimination;
        private System.Windows.Forms.CheckBox checkBox_RLowGrayCrossGrainElimination;
        private System.Windows.Forms.CheckBox checkBox_GLowGrayCrossGrainElimination;
        private System.Windows.Forms.CheckBox checkBox_Gain;
    }
}
