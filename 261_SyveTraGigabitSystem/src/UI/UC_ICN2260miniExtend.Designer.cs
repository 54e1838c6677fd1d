namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICN2260miniExtend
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
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayModes = new System.Windows.Forms.Label();
            this.checkBox_Low = new System.Windows.Forms.CheckBox();
            this.label_LowGrayOpen = new System.Windows.Forms.Label();
            this.checkBox_SelfRight = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LineTime2 = new System.Windows.Forms.NumericUpDown();
            this.label_LineTwo = new System.Windows.Forms.Label();
            this.numericUpDown_LineTime1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayDepthLevel = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayLev = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayLevB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayLevG = new System.Windows.Forms.NumericUpDown();
            this.label_LeverCode = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayLevR = new System.Windows.Forms.NumericUpDown();
            this.Frm_ExtendPropertyNew = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ScanNumIC2 = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_Color_adjB = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWithTooltip_Color_adjG = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWithTooltip_Color_adjR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IGainB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IGainG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IGainR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IREFR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IREFG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IREFB = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.label_CurrentAdjust2 = new System.Windows.Forms.Label();
            this.label_CurrentAdjust1 = new System.Windows.Forms.Label();
            this.label_GainsB = new System.Windows.Forms.Label();
            this.label_GainsG = new System.Windows.Forms.Label();
            this.label_GainsR = new System.Windows.Forms.Label();
            this.label_CurrentOutput = new System.Windows.Forms.Label();
            this.crystalButton_SaveFile = new Nova.Control.CrystalButton();
            this.crystalButton_LoadFiles = new Nova.Control.CrystalButton();
            this.crystalButton1 = new Nova.Control.CrystalButton();
            this.numericUpDown_FreamInterval = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScanNumIC1 = new System.Windows.Forms.NumericUpDown();
            this.label_SecondChipScan = new System.Windows.Forms.Label();
            this.label_FirstChipScan = new System.Windows.Forms.Label();
            this.label_RestAdd = new System.Windows.Forms.Label();
            this.numericUpDown_LevelTenR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LevelTenG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LevelTenB = new System.Windows.Forms.NumericUpDown();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.label_RestMode = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayWideB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayWideG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayWideR = new System.Windows.Forms.NumericUpDown();
            this.lbCompensation_coarse = new System.Windows.Forms.Label();
            this.checkBox_FreamIntervalEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationG = new System.Windows.Forms.CheckBox();
            this.label_TheFirstLineEn = new System.Windows.Forms.Label();
            this.label_TotalLGC = new System.Windows.Forms.Label();
            this.checkBox_EnableCouplingB = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingG = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_SlowlyOpenR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenB = new System.Windows.Forms.NumericUpDown();
            this.label_LineOne = new System.Windows.Forms.Label();
            this.lbCompensation_fine = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayOptimizeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimizeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimizeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.label_LineBlankLevel = new System.Windows.Forms.Label();
            this.label_SlowlyTime = new System.Windows.Forms.Label();
            this.numericUpDown_RTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTime = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel_2 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformityR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FreamInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanNumIC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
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
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.numericUpDown1);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayModes);
            this.panel_Oridinary.Controls.Add(this.checkBox_Low);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_SelfRight);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LineTime2);
            this.panel_Oridinary.Controls.Add(this.label_LineTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LineTime1);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayDepthLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayLev);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayLevB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayLevG);
            this.panel_Oridinary.Controls.Add(this.label_LeverCode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayLevR);
            this.panel_Oridinary.Controls.Add(this.Frm_ExtendPropertyNew);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_ScanNumIC2);
            this.panel_Oridinary.Controls.Add(this.comboBoxWithTooltip_Color_adjB);
            this.panel_Oridinary.Controls.Add(this.comboBoxWithTooltip_Color_adjG);
            this.panel_Oridinary.Controls.Add(this.comboBoxWithTooltip_Color_adjR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IGainB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IGainG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IGainR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IREFR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IREFG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_IREFB);
            this.panel_Oridinary.Controls.Add(this.label_Gain);
            this.panel_Oridinary.Controls.Add(this.label_CurrentAdjust2);
            this.panel_Oridinary.Controls.Add(this.label_CurrentAdjust1);
            this.panel_Oridinary.Controls.Add(this.label_GainsB);
            this.panel_Oridinary.Controls.Add(this.label_GainsG);
            this.panel_Oridinary.Controls.Add(this.label_GainsR);
            this.panel_Oridinary.Controls.Add(this.label_CurrentOutput);
            this.panel_Oridinary.Controls.Add(this.crystalButton_SaveFile);
            this.panel_Oridinary.Controls.Add(this.crystalButton_LoadFiles);
            this.panel_Oridinary.Controls.Add(this.crystalButton1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_FreamInterval);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_ScanNumIC1);
            this.panel_Oridinary.Controls.Add(this.label_SecondChipScan);
            this.panel_Oridinary.Controls.Add(this.label_FirstChipScan);
            this.panel_Oridinary.Controls.Add(this.label_RestAdd);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LevelTenR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LevelTenG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LevelTenB);
            this.panel_Oridinary.Controls.Add(this.label_SwapErrorPoint);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.label_RestMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayWideB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayWideG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayWideR);
            this.panel_Oridinary.Controls.Add(this.lbCompensation_coarse);
            this.panel_Oridinary.Controls.Add(this.checkBox_FreamIntervalEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationG);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineEn);
            this.panel_Oridinary.Controls.Add(this.label_TotalLGC);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingB);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingG);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenB);
            this.panel_Oridinary.Controls.Add(this.label_LineOne);
            this.panel_Oridinary.Controls.Add(this.lbCompensation_fine);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayOptimizeB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayOptimizeR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayOptimizeG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Oridinary.Controls.Add(this.label_LineBlankLevel);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTime);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel_2);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformityR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 16);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 540);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(385, 458);
            this.numericUpDown1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown1.TabIndex = 383;
            this.numericUpDown1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_LowGrayModes
            // 
            this.label_LowGrayModes.Location = new System.Drawing.Point(303, 460);
            this.label_LowGrayModes.Name = "label_LowGrayModes";
            this.label_LowGrayModes.Size = new System.Drawing.Size(80, 18);
            this.label_LowGrayModes.TabIndex = 382;
            this.label_LowGrayModes.Text = "低灰模式：";
            // 
            // checkBox_Low
            // 
            this.checkBox_Low.AutoEllipsis = true;
            this.checkBox_Low.Location = new System.Drawing.Point(388, 437);
            this.checkBox_Low.Name = "checkBox_Low";
            this.checkBox_Low.Size = new System.Drawing.Size(65, 18);
            this.checkBox_Low.TabIndex = 381;
            this.checkBox_Low.UseVisualStyleBackColor = true;
            // 
            // label_LowGrayOpen
            // 
            this.label_LowGrayOpen.Location = new System.Drawing.Point(303, 437);
            this.label_LowGrayOpen.Name = "label_LowGrayOpen";
            this.label_LowGrayOpen.Size = new System.Drawing.Size(80, 18);
            this.label_LowGrayOpen.TabIndex = 380;
            this.label_LowGrayOpen.Text = "低灰开关: ";
            // 
            // checkBox_SelfRight
            // 
            this.checkBox_SelfRight.Location = new System.Drawing.Point(151, 733);
            this.checkBox_SelfRight.Name = "checkBox_SelfRight";
            this.checkBox_SelfRight.Size = new System.Drawing.Size(107, 25);
            this.checkBox_SelfRight.TabIndex = 379;
            this.checkBox_SelfRight.Text = "自校准";
            this.checkBox_SelfRight.UseVisualStyleBackColor = true;
            this.checkBox_SelfRight.CheckedChanged += new System.EventHandler(this.checkBox_SelfRight_CheckedChanged);
            // 
            // numericUpDown_LineTime2
            // 
            this.numericUpDown_LineTime2.Location = new System.Drawing.Point(388, 403);
            this.numericUpDown_LineTime2.Maximum = new decimal(new int[] { 10086, 0, 0, 0 });
            this.numericUpDown_LineTime2.Name = "numericUpDown_LineTime2";
            this.numericUpDown_LineTime2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LineTime2.TabIndex = 375;
            this.numericUpDown_LineTime2.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_LineTwo
            // 
            this.label_LineTwo.Location = new System.Drawing.Point(302, 406);
            this.label_LineTwo.Name = "label_LineTwo";
            this.label_LineTwo.Size = new System.Drawing.Size(80, 18);
            this.label_LineTwo.TabIndex = 374;
            this.label_LineTwo.Text = "行周期2 : ";
            // 
            // numericUpDown_LineTime1
            // 
            this.numericUpDown_LineTime1.Location = new System.Drawing.Point(154, 406);
            this.numericUpDown_LineTime1.Maximum = new decimal(new int[] { 10086, 0, 0, 0 });
            this.numericUpDown_LineTime1.Name = "numericUpDown_LineTime1";
            this.numericUpDown_LineTime1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LineTime1.TabIndex = 373;
            this.numericUpDown_LineTime1.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_LowGrayDepthLevel
            // 
            this.label_LowGrayDepthLevel.Location = new System.Drawing.Point(8, 262);
            this.label_LowGrayDepthLevel.Name = "label_LowGrayDepthLevel";
            this.label_LowGrayDepthLevel.Size = new System.Drawing.Size(109, 18);
            this.label_LowGrayDepthLevel.TabIndex = 369;
            this.label_LowGrayDepthLevel.Text = "低灰等级：";
            // 
            // numericUpDown_LowGrayLev
            // 
            this.numericUpDown_LowGrayLev.Location = new System.Drawing.Point(153, 260);
            this.numericUpDown_LowGrayLev.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_LowGrayLev.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLev.Name = "numericUpDown_LowGrayLev";
            this.numericUpDown_LowGrayLev.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayLev.TabIndex = 370;
            this.numericUpDown_LowGrayLev.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLev.ValueChanged += new System.EventHandler(this.numericUpDown_LowGrayLev_ValueChanged);
            // 
            // numericUpDown_LowGrayLevB
            // 
            this.numericUpDown_LowGrayLevB.Location = new System.Drawing.Point(459, 230);
            this.numericUpDown_LowGrayLevB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayLevB.Name = "numericUpDown_LowGrayLevB";
            this.numericUpDown_LowGrayLevB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowGrayLevB.TabIndex = 365;
            this.numericUpDown_LowGrayLevB.ValueChanged += new System.EventHandler(this.numericUpDown_LowGrayLevB_ValueChanged);
            // 
            // numericUpDown_LowGrayLevG
            // 
            this.numericUpDown_LowGrayLevG.Location = new System.Drawing.Point(305, 231);
            this.numericUpDown_LowGrayLevG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayLevG.Name = "numericUpDown_LowGrayLevG";
            this.numericUpDown_LowGrayLevG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayLevG.TabIndex = 364;
            this.numericUpDown_LowGrayLevG.ValueChanged += new System.EventHandler(this.numericUpDown_LowGrayLevG_ValueChanged);
            // 
            // label_LeverCode
            // 
            this.label_LeverCode.Location = new System.Drawing.Point(9, 234);
            this.label_LeverCode.Name = "label_LeverCode";
            this.label_LeverCode.Size = new System.Drawing.Size(109, 18);
            this.label_LeverCode.TabIndex = 362;
            this.label_LeverCode.Text = "低灰逐级补偿：";
            // 
            // numericUpDown_LowGrayLevR
            // 
            this.numericUpDown_LowGrayLevR.Location = new System.Drawing.Point(154, 232);
            this.numericUpDown_LowGrayLevR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayLevR.Name = "numericUpDown_LowGrayLevR";
            this.numericUpDown_LowGrayLevR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayLevR.TabIndex = 363;
            this.numericUpDown_LowGrayLevR.ValueChanged += new System.EventHandler(this.numericUpDown_LowGrayLevR_ValueChanged);
            // 
            // Frm_ExtendPropertyNew
            // 
            this.Frm_ExtendPropertyNew.AutoEllipsis = true;
            this.Frm_ExtendPropertyNew.Location = new System.Drawing.Point(12, 712);
            this.Frm_ExtendPropertyNew.Name = "Frm_ExtendPropertyNew";
            this.Frm_ExtendPropertyNew.Size = new System.Drawing.Size(105, 18);
            this.Frm_ExtendPropertyNew.TabIndex = 360;
            this.Frm_ExtendPropertyNew.Text = "扩展模式";
            this.Frm_ExtendPropertyNew.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ScanNumIC2
            // 
            this.numericUpDown_ScanNumIC2.Location = new System.Drawing.Point(150, 569);
            this.numericUpDown_ScanNumIC2.Name = "numericUpDown_ScanNumIC2";
            this.numericUpDown_ScanNumIC2.Size = new System.Drawing.Size(70, 18);
            this.numericUpDown_ScanNumIC2.TabIndex = 359;
            this.numericUpDown_ScanNumIC2.Text = "1";
            // 
            // comboBoxWithTooltip_Color_adjB
            // 
            this.comboBoxWithTooltip_Color_adjB.Location = new System.Drawing.Point(456, 654);
            this.comboBoxWithTooltip_Color_adjB.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjB.Name = "comboBoxWithTooltip_Color_adjB";
            this.comboBoxWithTooltip_Color_adjB.Size = new System.Drawing.Size(77, 21);
            this.comboBoxWithTooltip_Color_adjB.TabIndex = 358;
            this.comboBoxWithTooltip_Color_adjB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjB.ValueChanged += new System.EventHandler(this.comboBoxWithTooltip_Color_adjB_ValueChanged);
            // 
            // comboBoxWithTooltip_Color_adjG
            // 
            this.comboBoxWithTooltip_Color_adjG.Location = new System.Drawing.Point(302, 654);
            this.comboBoxWithTooltip_Color_adjG.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjG.Name = "comboBoxWithTooltip_Color_adjG";
            this.comboBoxWithTooltip_Color_adjG.Size = new System.Drawing.Size(77, 21);
            this.comboBoxWithTooltip_Color_adjG.TabIndex = 357;
            this.comboBoxWithTooltip_Color_adjG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjG.ValueChanged += new System.EventHandler(this.comboBoxWithTooltip_Color_adjG_ValueChanged);
            // 
            // comboBoxWithTooltip_Color_adjR
            // 
            this.comboBoxWithTooltip_Color_adjR.Location = new System.Drawing.Point(151, 654);
            this.comboBoxWithTooltip_Color_adjR.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjR.Name = "comboBoxWithTooltip_Color_adjR";
            this.comboBoxWithTooltip_Color_adjR.Size = new System.Drawing.Size(77, 21);
            this.comboBoxWithTooltip_Color_adjR.TabIndex = 356;
            this.comboBoxWithTooltip_Color_adjR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.comboBoxWithTooltip_Color_adjR.ValueChanged += new System.EventHandler(this.comboBoxWithTooltip_Color_adjR_ValueChanged);
            // 
            // numericUpDown_IGainB
            // 
            this.numericUpDown_IGainB.Location = new System.Drawing.Point(458, 621);
            this.numericUpDown_IGainB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_IGainB.Name = "numericUpDown_IGainB";
            this.numericUpDown_IGainB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_IGainB.TabIndex = 355;
            this.numericUpDown_IGainB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IGainB.ValueChanged += new System.EventHandler(this.numericUpDown_IGainB_ValueChanged);
            // 
            // numericUpDown_IGainG
            // 
            this.numericUpDown_IGainG.Location = new System.Drawing.Point(302, 621);
            this.numericUpDown_IGainG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_IGainG.Name = "numericUpDown_IGainG";
            this.numericUpDown_IGainG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_IGainG.TabIndex = 354;
            this.numericUpDown_IGainG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IGainG.ValueChanged += new System.EventHandler(this.numericUpDown_IGainG_ValueChanged);
            // 
            // numericUpDown_IGainR
            // 
            this.numericUpDown_IGainR.Location = new System.Drawing.Point(151, 621);
            this.numericUpDown_IGainR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_IGainR.Name = "numericUpDown_IGainR";
            this.numericUpDown_IGainR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_IGainR.TabIndex = 353;
            this.numericUpDown_IGainR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IGainR.ValueChanged += new System.EventHandler(this.numericUpDown_IGainR_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionMode
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Location = new System.Drawing.Point(153, 140);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionMode";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.TabIndex = 352;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode_ValueChanged);
            // 
            // numericUpDown_RKneeVoltage
            // 
            this.numericUpDown_RKneeVoltage.Location = new System.Drawing.Point(154, 377);
            this.numericUpDown_RKneeVoltage.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_RKneeVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RKneeVoltage.Name = "numericUpDown_RKneeVoltage";
            this.numericUpDown_RKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RKneeVoltage.TabIndex = 351;
            this.numericUpDown_RKneeVoltage.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // numericUpDown_IREFR
            // 
            this.numericUpDown_IREFR.Location = new System.Drawing.Point(151, 594);
            this.numericUpDown_IREFR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFR.Name = "numericUpDown_IREFR";
            this.numericUpDown_IREFR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_IREFR.TabIndex = 350;
            this.numericUpDown_IREFR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFR.ValueChanged += new System.EventHandler(this.numericUpDown_IREFR_ValueChanged);
            // 
            // numericUpDown_IREFG
            // 
            this.numericUpDown_IREFG.Location = new System.Drawing.Point(302, 592);
            this.numericUpDown_IREFG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFG.Name = "numericUpDown_IREFG";
            this.numericUpDown_IREFG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_IREFG.TabIndex = 349;
            this.numericUpDown_IREFG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFG.ValueChanged += new System.EventHandler(this.numericUpDown_IREFG_ValueChanged);
            // 
            // numericUpDown_IREFB
            // 
            this.numericUpDown_IREFB.Location = new System.Drawing.Point(456, 592);
            this.numericUpDown_IREFB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFB.Name = "numericUpDown_IREFB";
            this.numericUpDown_IREFB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_IREFB.TabIndex = 348;
            this.numericUpDown_IREFB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_IREFB.ValueChanged += new System.EventHandler(this.numericUpDown_IREFB_ValueChanged);
            // 
            // label_Gain
            // 
            this.label_Gain.Location = new System.Drawing.Point(8, 657);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(82, 18);
            this.label_Gain.TabIndex = 341;
            this.label_Gain.Text = "电流增益:";
            // 
            // label_CurrentAdjust2
            // 
            this.label_CurrentAdjust2.Location = new System.Drawing.Point(8, 628);
            this.label_CurrentAdjust2.Name = "label_CurrentAdjust2";
            this.label_CurrentAdjust2.Size = new System.Drawing.Size(82, 18);
            this.label_CurrentAdjust2.TabIndex = 340;
            this.label_CurrentAdjust2.Text = "电流调节2:";
            // 
            // label_CurrentAdjust1
            // 
            this.label_CurrentAdjust1.Location = new System.Drawing.Point(8, 598);
            this.label_CurrentAdjust1.Name = "label_CurrentAdjust1";
            this.label_CurrentAdjust1.Size = new System.Drawing.Size(82, 18);
            this.label_CurrentAdjust1.TabIndex = 339;
            this.label_CurrentAdjust1.Text = "电流调节1:";
            // 
            // label_GainsB
            // 
            this.label_GainsB.Location = new System.Drawing.Point(458, 685);
            this.label_GainsB.Name = "label_GainsB";
            this.label_GainsB.Size = new System.Drawing.Size(70, 18);
            this.label_GainsB.TabIndex = 337;
            this.label_GainsB.Text = "电流增益：";
            // 
            // label_GainsG
            // 
            this.label_GainsG.Location = new System.Drawing.Point(303, 683);
            this.label_GainsG.Name = "label_GainsG";
            this.label_GainsG.Size = new System.Drawing.Size(70, 18);
            this.label_GainsG.TabIndex = 336;
            this.label_GainsG.Text = "电流增益：";
            // 
            // label_GainsR
            // 
            this.label_GainsR.Location = new System.Drawing.Point(150, 685);
            this.label_GainsR.Name = "label_GainsR";
            this.label_GainsR.Size = new System.Drawing.Size(70, 18);
            this.label_GainsR.TabIndex = 335;
            this.label_GainsR.Text = "电流增益：";
            // 
            // label_CurrentOutput
            // 
            this.label_CurrentOutput.Location = new System.Drawing.Point(9, 683);
            this.label_CurrentOutput.Name = "label_CurrentOutput";
            this.label_CurrentOutput.Size = new System.Drawing.Size(70, 18);
            this.label_CurrentOutput.TabIndex = 334;
            this.label_CurrentOutput.Text = "电流输出：";
            // 
            // crystalButton_SaveFile
            // 
            this.crystalButton_SaveFile.AutoEllipsis = true;
            this.crystalButton_SaveFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveFile.IsButtonFoucs = false;
            this.crystalButton_SaveFile.Location = new System.Drawing.Point(137, 764);
            this.crystalButton_SaveFile.Name = "crystalButton_SaveFile";
            this.crystalButton_SaveFile.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SaveFile.TabIndex = 333;
            this.crystalButton_SaveFile.Text = "保存配置";
            this.crystalButton_SaveFile.Transparency = 50;
            this.crystalButton_SaveFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveFile.Click += new System.EventHandler(this.crystalButton_SaveFile_Click);
            // 
            // crystalButton_LoadFiles
            // 
            this.crystalButton_LoadFiles.AutoEllipsis = true;
            this.crystalButton_LoadFiles.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFiles.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFiles.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFiles.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFiles.ButtonCornorRadius = 5;
            this.crystalButton_LoadFiles.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFiles.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFiles.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFiles.IsButtonFoucs = false;
            this.crystalButton_LoadFiles.Location = new System.Drawing.Point(12, 764);
            this.crystalButton_LoadFiles.Name = "crystalButton_LoadFiles";
            this.crystalButton_LoadFiles.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_LoadFiles.TabIndex = 332;
            this.crystalButton_LoadFiles.Text = "加载配置";
            this.crystalButton_LoadFiles.Transparency = 50;
            this.crystalButton_LoadFiles.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFiles.Click += new System.EventHandler(this.crystalButton_LoadFile_Click);
            // 
            // crystalButton1
            // 
            this.crystalButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton1.AutoEllipsis = true;
            this.crystalButton1.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton1.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton1.ButtonCornorRadius = 5;
            this.crystalButton1.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton1.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton1.ForeColor = System.Drawing.Color.Black;
            this.crystalButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton1.IsButtonFoucs = false;
            this.crystalButton1.Location = new System.Drawing.Point(270, 14021);
            this.crystalButton1.Name = "crystalButton1";
            this.crystalButton1.Size = new System.Drawing.Size(103, 27);
            this.crystalButton1.TabIndex = 280;
            this.crystalButton1.Text = "高级模式";
            this.crystalButton1.Transparency = 50;
            this.crystalButton1.UseVisualStyleBackColor = false;
            // 
            // numericUpDown_FreamInterval
            // 
            this.numericUpDown_FreamInterval.Location = new System.Drawing.Point(151, 512);
            this.numericUpDown_FreamInterval.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_FreamInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FreamInterval.Name = "numericUpDown_FreamInterval";
            this.numericUpDown_FreamInterval.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_FreamInterval.TabIndex = 331;
            this.numericUpDown_FreamInterval.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_ScanNumIC1
            // 
            this.numericUpDown_ScanNumIC1.Location = new System.Drawing.Point(151, 539);
            this.numericUpDown_ScanNumIC1.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numericUpDown_ScanNumIC1.Name = "numericUpDown_ScanNumIC1";
            this.numericUpDown_ScanNumIC1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_ScanNumIC1.TabIndex = 329;
            this.numericUpDown_ScanNumIC1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ScanNumIC1.ValueChanged += new System.EventHandler(this.numericUpDown_ScanNumIC1_ValueChanged);
            // 
            // label_SecondChipScan
            // 
            this.label_SecondChipScan.Location = new System.Drawing.Point(9, 569);
            this.label_SecondChipScan.Name = "label_SecondChipScan";
            this.label_SecondChipScan.Size = new System.Drawing.Size(81, 18);
            this.label_SecondChipScan.TabIndex = 328;
            this.label_SecondChipScan.Text = "芯片2扫描数:";
            // 
            // label_FirstChipScan
            // 
            this.label_FirstChipScan.Location = new System.Drawing.Point(9, 542);
            this.label_FirstChipScan.Name = "label_FirstChipScan";
            this.label_FirstChipScan.Size = new System.Drawing.Size(109, 18);
            this.label_FirstChipScan.TabIndex = 327;
            this.label_FirstChipScan.Text = "芯片1扫描数:";
            // 
            // label_RestAdd
            // 
            this.label_RestAdd.Location = new System.Drawing.Point(9, 517);
            this.label_RestAdd.Name = "label_RestAdd";
            this.label_RestAdd.Size = new System.Drawing.Size(109, 18);
            this.label_RestAdd.TabIndex = 325;
            this.label_RestAdd.Text = "帧间隔优化：";
            // 
            // numericUpDown_LevelTenR
            // 
            this.numericUpDown_LevelTenR.Location = new System.Drawing.Point(152, 486);
            this.numericUpDown_LevelTenR.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_LevelTenR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LevelTenR.Name = "numericUpDown_LevelTenR";
            this.numericUpDown_LevelTenR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LevelTenR.TabIndex = 324;
            this.numericUpDown_LevelTenR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LevelTenG
            // 
            this.numericUpDown_LevelTenG.Location = new System.Drawing.Point(304, 487);
            this.numericUpDown_LevelTenG.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_LevelTenG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LevelTenG.Name = "numericUpDown_LevelTenG";
            this.numericUpDown_LevelTenG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LevelTenG.TabIndex = 323;
            this.numericUpDown_LevelTenG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LevelTenB
            // 
            this.numericUpDown_LevelTenB.Location = new System.Drawing.Point(458, 487);
            this.numericUpDown_LevelTenB.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_LevelTenB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LevelTenB.Name = "numericUpDown_LevelTenB";
            this.numericUpDown_LevelTenB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LevelTenB.TabIndex = 322;
            this.numericUpDown_LevelTenB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(8, 489);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(123, 18);
            this.label_SwapErrorPoint.TabIndex = 321;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(152, 462);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 320;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // label_RestMode
            // 
            this.label_RestMode.Location = new System.Drawing.Point(9, 464);
            this.label_RestMode.Name = "label_RestMode";
            this.label_RestMode.Size = new System.Drawing.Size(109, 18);
            this.label_RestMode.TabIndex = 319;
            this.label_RestMode.Text = "休眠模式：";
            // 
            // numericUpDown_LowGrayWideB
            // 
            this.numericUpDown_LowGrayWideB.Location = new System.Drawing.Point(458, 173);
            this.numericUpDown_LowGrayWideB.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_LowGrayWideB.Name = "numericUpDown_LowGrayWideB";
            this.numericUpDown_LowGrayWideB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowGrayWideB.TabIndex = 318;
            this.numericUpDown_LowGrayWideB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayWideG
            // 
            this.numericUpDown_LowGrayWideG.Location = new System.Drawing.Point(304, 173);
            this.numericUpDown_LowGrayWideG.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_LowGrayWideG.Name = "numericUpDown_LowGrayWideG";
            this.numericUpDown_LowGrayWideG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayWideG.TabIndex = 317;
            this.numericUpDown_LowGrayWideG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayWideR
            // 
            this.numericUpDown_LowGrayWideR.Location = new System.Drawing.Point(153, 173);
            this.numericUpDown_LowGrayWideR.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_LowGrayWideR.Name = "numericUpDown_LowGrayWideR";
            this.numericUpDown_LowGrayWideR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayWideR.TabIndex = 316;
            this.numericUpDown_LowGrayWideR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lbCompensation_coarse
            // 
            this.lbCompensation_coarse.Location = new System.Drawing.Point(10, 176);
            this.lbCompensation_coarse.Name = "lbCompensation_coarse";
            this.lbCompensation_coarse.Size = new System.Drawing.Size(139, 18);
            this.lbCompensation_coarse.TabIndex = 315;
            this.lbCompensation_coarse.Text = "低灰补偿粗调：";
            // 
            // checkBox_FreamIntervalEn
            // 
            this.checkBox_FreamIntervalEn.AutoEllipsis = true;
            this.checkBox_FreamIntervalEn.Location = new System.Drawing.Point(235, 516);
            this.checkBox_FreamIntervalEn.Name = "checkBox_FreamIntervalEn";
            this.checkBox_FreamIntervalEn.Size = new System.Drawing.Size(65, 18);
            this.checkBox_FreamIntervalEn.TabIndex = 308;
            this.checkBox_FreamIntervalEn.UseVisualStyleBackColor = true;
            this.checkBox_FreamIntervalEn.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // checkBox_GradientoptimizationG
            // 
            this.checkBox_GradientoptimizationG.AutoEllipsis = true;
            this.checkBox_GradientoptimizationG.Location = new System.Drawing.Point(152, 435);
            this.checkBox_GradientoptimizationG.Name = "checkBox_GradientoptimizationG";
            this.checkBox_GradientoptimizationG.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationG.TabIndex = 306;
            this.checkBox_GradientoptimizationG.Text = "启用";
            this.checkBox_GradientoptimizationG.UseVisualStyleBackColor = true;
            this.checkBox_GradientoptimizationG.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // label_TheFirstLineEn
            // 
            this.label_TheFirstLineEn.Location = new System.Drawing.Point(11, 144);
            this.label_TheFirstLineEn.Name = "label_TheFirstLineEn";
            this.label_TheFirstLineEn.Size = new System.Drawing.Size(138, 18);
            this.label_TheFirstLineEn.TabIndex = 301;
            this.label_TheFirstLineEn.Text = "偏暗补偿增强模式：";
            // 
            // label_TotalLGC
            // 
            this.label_TotalLGC.Location = new System.Drawing.Point(10, 323);
            this.label_TotalLGC.Name = "label_TotalLGC";
            this.label_TotalLGC.Size = new System.Drawing.Size(109, 18);
            this.label_TotalLGC.TabIndex = 300;
            this.label_TotalLGC.Text = "补偿时间：";
            // 
            // checkBox_EnableCouplingB
            // 
            this.checkBox_EnableCouplingB.AutoEllipsis = true;
            this.checkBox_EnableCouplingB.Location = new System.Drawing.Point(543, 288);
            this.checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            this.checkBox_EnableCouplingB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingB.TabIndex = 299;
            this.checkBox_EnableCouplingB.Text = "增强";
            this.checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingG
            // 
            this.checkBox_EnableCouplingG.AutoEllipsis = true;
            this.checkBox_EnableCouplingG.Location = new System.Drawing.Point(388, 290);
            this.checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            this.checkBox_EnableCouplingG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingG.TabIndex = 298;
            this.checkBox_EnableCouplingG.Text = "增强";
            this.checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingR
            // 
            this.checkBox_EnableCouplingR.AutoEllipsis = true;
            this.checkBox_EnableCouplingR.Location = new System.Drawing.Point(237, 289);
            this.checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            this.checkBox_EnableCouplingR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_EnableCouplingR.TabIndex = 297;
            this.checkBox_EnableCouplingR.Text = "增强";
            this.checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SlowlyOpenR
            // 
            this.numericUpDown_SlowlyOpenR.Location = new System.Drawing.Point(154, 350);
            this.numericUpDown_SlowlyOpenR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenR.Name = "numericUpDown_SlowlyOpenR";
            this.numericUpDown_SlowlyOpenR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenR.TabIndex = 294;
            this.numericUpDown_SlowlyOpenR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenG
            // 
            this.numericUpDown_SlowlyOpenG.Location = new System.Drawing.Point(305, 351);
            this.numericUpDown_SlowlyOpenG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenG.Name = "numericUpDown_SlowlyOpenG";
            this.numericUpDown_SlowlyOpenG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenG.TabIndex = 293;
            this.numericUpDown_SlowlyOpenG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenB
            // 
            this.numericUpDown_SlowlyOpenB.Location = new System.Drawing.Point(459, 351);
            this.numericUpDown_SlowlyOpenB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenB.Name = "numericUpDown_SlowlyOpenB";
            this.numericUpDown_SlowlyOpenB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SlowlyOpenB.TabIndex = 292;
            this.numericUpDown_SlowlyOpenB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_LineOne
            // 
            this.label_LineOne.Location = new System.Drawing.Point(9, 408);
            this.label_LineOne.Name = "label_LineOne";
            this.label_LineOne.Size = new System.Drawing.Size(109, 18);
            this.label_LineOne.TabIndex = 277;
            this.label_LineOne.Text = "行周期1:";
            // 
            // lbCompensation_fine
            // 
            this.lbCompensation_fine.Location = new System.Drawing.Point(9, 206);
            this.lbCompensation_fine.Name = "lbCompensation_fine";
            this.lbCompensation_fine.Size = new System.Drawing.Size(109, 18);
            this.lbCompensation_fine.TabIndex = 280;
            this.lbCompensation_fine.Text = "低灰补偿细调：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(459, 286);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(9, 437);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_LowGrayOptimizeB
            // 
            this.numericUpDown_LowGrayOptimizeB.Location = new System.Drawing.Point(459, 201);
            this.numericUpDown_LowGrayOptimizeB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayOptimizeB.Name = "numericUpDown_LowGrayOptimizeB";
            this.numericUpDown_LowGrayOptimizeB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowGrayOptimizeB.TabIndex = 207;
            // 
            // numericUpDown_LowGrayOptimizeR
            // 
            this.numericUpDown_LowGrayOptimizeR.Location = new System.Drawing.Point(154, 202);
            this.numericUpDown_LowGrayOptimizeR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayOptimizeR.Name = "numericUpDown_LowGrayOptimizeR";
            this.numericUpDown_LowGrayOptimizeR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayOptimizeR.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(305, 287);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_LowGrayOptimizeG
            // 
            this.numericUpDown_LowGrayOptimizeG.Location = new System.Drawing.Point(305, 201);
            this.numericUpDown_LowGrayOptimizeG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayOptimizeG.Name = "numericUpDown_LowGrayOptimizeG";
            this.numericUpDown_LowGrayOptimizeG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayOptimizeG.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(457, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(303, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(12, 735);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(107, 25);
            this.checkBox_BadPointClear.TabIndex = 234;
            this.checkBox_BadPointClear.Text = "去除坏点启用";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.Click += new System.EventHandler(this.CheckBox_EnableToRemoveBadPoints_Click);
            // 
            // label_LineBlankLevel
            // 
            this.label_LineBlankLevel.Location = new System.Drawing.Point(9, 383);
            this.label_LineBlankLevel.Name = "label_LineBlankLevel";
            this.label_LineBlankLevel.Size = new System.Drawing.Size(109, 18);
            this.label_LineBlankLevel.TabIndex = 221;
            this.label_LineBlankLevel.Text = "行消隐等级：";
            // 
            // label_SlowlyTime
            // 
            this.label_SlowlyTime.Location = new System.Drawing.Point(9, 353);
            this.label_SlowlyTime.Name = "label_SlowlyTime";
            this.label_SlowlyTime.Size = new System.Drawing.Size(123, 18);
            this.label_SlowlyTime.TabIndex = 220;
            this.label_SlowlyTime.Text = "耦合优化时间：";
            // 
            // numericUpDown_RTime
            // 
            this.numericUpDown_RTime.Location = new System.Drawing.Point(153, 319);
            this.numericUpDown_RTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTime.Name = "numericUpDown_RTime";
            this.numericUpDown_RTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTime.TabIndex = 212;
            this.numericUpDown_RTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_GTime
            // 
            this.numericUpDown_GTime.Location = new System.Drawing.Point(305, 320);
            this.numericUpDown_GTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTime.Name = "numericUpDown_GTime";
            this.numericUpDown_GTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTime.TabIndex = 213;
            this.numericUpDown_GTime.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BTime
            // 
            this.numericUpDown_BTime.Location = new System.Drawing.Point(459, 320);
            this.numericUpDown_BTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTime.Name = "numericUpDown_BTime";
            this.numericUpDown_BTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTime.TabIndex = 214;
            this.numericUpDown_BTime.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(9, 290);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(154, 288);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(152, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel_2
            // 
            this.label_ShadowEliminationLevel_2.Location = new System.Drawing.Point(12, 62);
            this.label_ShadowEliminationLevel_2.Name = "label_ShadowEliminationLevel_2";
            this.label_ShadowEliminationLevel_2.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel_2.TabIndex = 201;
            this.label_ShadowEliminationLevel_2.Text = "消影等级2：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(12, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级1：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(457, 114);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_BLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(457, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(303, 113);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_GLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(152, 114);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayFirstLineDarkCompsention_ValueChanged);
            // 
            // numericUpDown_LowAshUniformityR
            // 
            this.numericUpDown_LowAshUniformityR.Location = new System.Drawing.Point(152, 87);
            this.numericUpDown_LowAshUniformityR.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_LowAshUniformityR.Name = "numericUpDown_LowAshUniformityR";
            this.numericUpDown_LowAshUniformityR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformityR.TabIndex = 198;
            this.numericUpDown_LowAshUniformityR.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(313, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(12, 116);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(467, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(12, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.Panel_Expert_VisibleChanged);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 575);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 204;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 573);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 203;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.CrystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 575);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 202;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // UC_ICN2260miniExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICN2260miniExtend";
            this.Size = new System.Drawing.Size(1291, 616);
            this.Load += new System.EventHandler(this.UC_ICN2260miniExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWithTooltip_Color_adjR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IGainR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IREFB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FreamInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanNumIC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LevelTenB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayWideR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimizeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private System.Windows.Forms.Label label_LineBlankLevel;
        private System.Windows.Forms.Label label_SlowlyTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTime;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimizeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimizeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimizeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_2;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformityR;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_LineOne;
        private System.Windows.Forms.Label lbCompensation_fine;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenG;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenB;
        private System.Windows.Forms.Label label_TotalLGC;
        private System.Windows.Forms.Label label_TheFirstLineEn;
        private System.Windows.Forms.CheckBox checkBox_FreamIntervalEn;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationG;
        private System.Windows.Forms.Label lbCompensation_coarse;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayWideB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayWideG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayWideR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LevelTenR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LevelTenG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LevelTenB;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.Label label_RestMode;
        private System.Windows.Forms.Label label_RestAdd;
        private System.Windows.Forms.Label label_SecondChipScan;
        private System.Windows.Forms.Label label_FirstChipScan;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanNumIC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_FreamInterval;
        private Nova.Control.CrystalButton crystalButton_SaveFile;
        private Nova.Control.CrystalButton crystalButton_LoadFiles;
        private Nova.Control.CrystalButton crystalButton1;
        private System.Windows.Forms.Label label_Gain;
        private System.Windows.Forms.Label label_CurrentAdjust2;
        private System.Windows.Forms.Label label_CurrentAdjust1;
        private System.Windows.Forms.Label label_GainsB;
        private System.Windows.Forms.Label label_GainsG;
        private System.Windows.Forms.Label label_GainsR;
        private System.Windows.Forms.Label label_CurrentOutput;
        private System.Windows.Forms.NumericUpDown numericUpDown_IREFR;
        private System.Windows.Forms.NumericUpDown numericUpDown_IREFG;
        private System.Windows.Forms.NumericUpDown numericUpDown_IREFB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RKneeVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_IGainB;
        private System.Windows.Forms.NumericUpDown numericUpDown_IGainG;
        private System.Windows.Forms.NumericUpDown numericUpDown_IGainR;
        private System.Windows.Forms.NumericUpDown comboBoxWithTooltip_Color_adjB;
        private System.Windows.Forms.NumericUpDown comboBoxWithTooltip_Color_adjG;
        private System.Windows.Forms.NumericUpDown comboBoxWithTooltip_Color_adjR;
        private System.Windows.Forms.Label numericUpDown_ScanNumIC2;
        private System.Windows.Forms.CheckBox Frm_ExtendPropertyNew;
        private System.Windows.Forms.Label label_LowGrayDepthLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLev;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevG;
        private System.Windows.Forms.Label label_LeverCode;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineTime2;
        private System.Windows.Forms.Label label_LineTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineTime1;
        private System.Windows.Forms.CheckBox checkBox_SelfRight;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_Low;
        private System.Windows.Forms.Label label_LowGrayOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label_LowGrayModes;
    }
}
