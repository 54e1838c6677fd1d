namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBS7752Extend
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_HardwareResetTwo_button = new Nova.Control.CrystalButton();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.numericUpDown_OpenTestGrade_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenTestGrade_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenTestGrade_B = new System.Windows.Forms.NumericUpDown();
            this.checkBox_AdvancedLowAshColorCastCompensation2_B = new System.Windows.Forms.CheckBox();
            this.checkBox_AdvancedLowAshColorCastCompensation2_G = new System.Windows.Forms.CheckBox();
            this.checkBox_AdvancedLowAshColorCastCompensation2_R = new System.Windows.Forms.CheckBox();
            this.checkBox_AdvancedLowAshColorCastCompensation1_B = new System.Windows.Forms.CheckBox();
            this.checkBox_AdvancedLowAshColorCastCompensation1_G = new System.Windows.Forms.CheckBox();
            this.checkBox_AdvancedLowAshColorCastCompensation1_R = new System.Windows.Forms.CheckBox();
            this.checkBox_FirstSweepDimElimination_B = new System.Windows.Forms.CheckBox();
            this.checkBox_FirstSweepDimElimination_G = new System.Windows.Forms.CheckBox();
            this.checkBox_FirstSweepDimElimination_R = new System.Windows.Forms.CheckBox();
            this.checkBox_DarkBlockCompensation_B = new System.Windows.Forms.CheckBox();
            this.checkBox_DarkBlockCompensation_G = new System.Windows.Forms.CheckBox();
            this.checkBox_DarkBlockCompensation_R = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitCheckEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenShortRoadTest = new System.Windows.Forms.Label();
            this.label_LowGrayLevelOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayLevelOptimization_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayLevelOptimization_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayLevelOptimization_B = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_FirstSweepDimElimination_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepDimElimination_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepDimElimination_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThree_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThree_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThree_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwo_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwo_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwo_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationOne_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationOne_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationOne_R = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_LowGrayAdjustGrade = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayAdjustGrade_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayAdjustGrade_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayAdjustGrade_B = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B = new System.Windows.Forms.NumericUpDown();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensation = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_B)).BeginInit();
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(16, 601);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(392, 601);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(514, 601);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(628, 582);
            this.dataGridView_RegistorList.TabIndex = 288;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 582);
            this.panel_Expert.TabIndex = 289;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_HardwareResetTwo_button);
            this.panel_Normal.Controls.Add(this.label_OpenTestGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGrade_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGrade_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGrade_B);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation2_B);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation2_G);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation2_R);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation1_B);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation1_G);
            this.panel_Normal.Controls.Add(this.checkBox_AdvancedLowAshColorCastCompensation1_R);
            this.panel_Normal.Controls.Add(this.checkBox_FirstSweepDimElimination_B);
            this.panel_Normal.Controls.Add(this.checkBox_FirstSweepDimElimination_G);
            this.panel_Normal.Controls.Add(this.checkBox_FirstSweepDimElimination_R);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockCompensation_B);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockCompensation_G);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockCompensation_R);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitCheckEnable);
            this.panel_Normal.Controls.Add(this.label_OpenShortRoadTest);
            this.panel_Normal.Controls.Add(this.label_LowGrayLevelOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayLevelOptimization_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayLevelOptimization_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayLevelOptimization_B);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation1_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation1_R);
            this.panel_Normal.Controls.Add(this.label_FirstSweepDimElimination);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepDimElimination_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepDimElimination_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepDimElimination_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThree_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThree_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThree_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwo_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwo_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwo_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOne_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOne_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOne_R);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAdjustGrade_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAdjustGrade_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAdjustGrade_B);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation2_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation2_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedLowAshColorCastCompensation2_B);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensation);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(627, 577);
            this.panel_Normal.TabIndex = 203;
            // 
            // label_HardwareResetTwo_button
            // 
            this.label_HardwareResetTwo_button.AutoEllipsis = true;
            this.label_HardwareResetTwo_button.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_HardwareResetTwo_button.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.label_HardwareResetTwo_button.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.label_HardwareResetTwo_button.ButtonClickColor = System.Drawing.Color.Green;
            this.label_HardwareResetTwo_button.ButtonCornorRadius = 5;
            this.label_HardwareResetTwo_button.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.label_HardwareResetTwo_button.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.label_HardwareResetTwo_button.ForeColor = System.Drawing.Color.Black;
            this.label_HardwareResetTwo_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HardwareResetTwo_button.IsButtonFoucs = false;
            this.label_HardwareResetTwo_button.Location = new System.Drawing.Point(10, 535);
            this.label_HardwareResetTwo_button.Name = "label_HardwareResetTwo_button";
            this.label_HardwareResetTwo_button.Size = new System.Drawing.Size(80, 28);
            this.label_HardwareResetTwo_button.TabIndex = 706;
            this.label_HardwareResetTwo_button.Text = "复位功能";
            this.label_HardwareResetTwo_button.Transparency = 50;
            this.label_HardwareResetTwo_button.UseVisualStyleBackColor = false;
            this.label_HardwareResetTwo_button.Click += new System.EventHandler(this.crystalButton_DataReset_Click);
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(8, 493);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(130, 23);
            this.label_OpenTestGrade.TabIndex = 702;
            this.label_OpenTestGrade.Text = "开路检测等级：";
            this.label_OpenTestGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenTestGrade_R
            // 
            this.numericUpDown_OpenTestGrade_R.Location = new System.Drawing.Point(144, 493);
            this.numericUpDown_OpenTestGrade_R.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_R.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_R.Name = "numericUpDown_OpenTestGrade_R";
            this.numericUpDown_OpenTestGrade_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenTestGrade_R.TabIndex = 703;
            this.numericUpDown_OpenTestGrade_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenTestGrade_G
            // 
            this.numericUpDown_OpenTestGrade_G.Location = new System.Drawing.Point(305, 495);
            this.numericUpDown_OpenTestGrade_G.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_G.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_G.Name = "numericUpDown_OpenTestGrade_G";
            this.numericUpDown_OpenTestGrade_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenTestGrade_G.TabIndex = 704;
            this.numericUpDown_OpenTestGrade_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenTestGrade_B
            // 
            this.numericUpDown_OpenTestGrade_B.Location = new System.Drawing.Point(466, 495);
            this.numericUpDown_OpenTestGrade_B.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_B.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OpenTestGrade_B.Name = "numericUpDown_OpenTestGrade_B";
            this.numericUpDown_OpenTestGrade_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenTestGrade_B.TabIndex = 705;
            this.numericUpDown_OpenTestGrade_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_AdvancedLowAshColorCastCompensation2_B
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.Location = new System.Drawing.Point(547, 210);
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.Name = "checkBox_AdvancedLowAshColorCastCompensation2_B";
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.TabIndex = 701;
            this.checkBox_AdvancedLowAshColorCastCompensation2_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_AdvancedLowAshColorCastCompensation2_G
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.Location = new System.Drawing.Point(386, 210);
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.Name = "checkBox_AdvancedLowAshColorCastCompensation2_G";
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.TabIndex = 700;
            this.checkBox_AdvancedLowAshColorCastCompensation2_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_AdvancedLowAshColorCastCompensation2_R
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.Location = new System.Drawing.Point(225, 210);
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.Name = "checkBox_AdvancedLowAshColorCastCompensation2_R";
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.TabIndex = 699;
            this.checkBox_AdvancedLowAshColorCastCompensation2_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_AdvancedLowAshColorCastCompensation1_B
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.Location = new System.Drawing.Point(547, 183);
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.Name = "checkBox_AdvancedLowAshColorCastCompensation1_B";
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.TabIndex = 698;
            this.checkBox_AdvancedLowAshColorCastCompensation1_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_AdvancedLowAshColorCastCompensation1_G
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.Location = new System.Drawing.Point(386, 181);
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.Name = "checkBox_AdvancedLowAshColorCastCompensation1_G";
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.TabIndex = 697;
            this.checkBox_AdvancedLowAshColorCastCompensation1_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_AdvancedLowAshColorCastCompensation1_R
            // 
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.AutoEllipsis = true;
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.Location = new System.Drawing.Point(225, 183);
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.Name = "checkBox_AdvancedLowAshColorCastCompensation1_R";
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.Size = new System.Drawing.Size(43, 21);
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.TabIndex = 696;
            this.checkBox_AdvancedLowAshColorCastCompensation1_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_FirstSweepDimElimination_B
            // 
            this.checkBox_FirstSweepDimElimination_B.AutoEllipsis = true;
            this.checkBox_FirstSweepDimElimination_B.Location = new System.Drawing.Point(547, 152);
            this.checkBox_FirstSweepDimElimination_B.Name = "checkBox_FirstSweepDimElimination_B";
            this.checkBox_FirstSweepDimElimination_B.Size = new System.Drawing.Size(43, 21);
            this.checkBox_FirstSweepDimElimination_B.TabIndex = 695;
            this.checkBox_FirstSweepDimElimination_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_FirstSweepDimElimination_G
            // 
            this.checkBox_FirstSweepDimElimination_G.AutoEllipsis = true;
            this.checkBox_FirstSweepDimElimination_G.Location = new System.Drawing.Point(386, 152);
            this.checkBox_FirstSweepDimElimination_G.Name = "checkBox_FirstSweepDimElimination_G";
            this.checkBox_FirstSweepDimElimination_G.Size = new System.Drawing.Size(43, 21);
            this.checkBox_FirstSweepDimElimination_G.TabIndex = 694;
            this.checkBox_FirstSweepDimElimination_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_FirstSweepDimElimination_R
            // 
            this.checkBox_FirstSweepDimElimination_R.AutoEllipsis = true;
            this.checkBox_FirstSweepDimElimination_R.Location = new System.Drawing.Point(225, 155);
            this.checkBox_FirstSweepDimElimination_R.Name = "checkBox_FirstSweepDimElimination_R";
            this.checkBox_FirstSweepDimElimination_R.Size = new System.Drawing.Size(43, 21);
            this.checkBox_FirstSweepDimElimination_R.TabIndex = 693;
            this.checkBox_FirstSweepDimElimination_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_DarkBlockCompensation_B
            // 
            this.checkBox_DarkBlockCompensation_B.AutoEllipsis = true;
            this.checkBox_DarkBlockCompensation_B.Location = new System.Drawing.Point(466, 41);
            this.checkBox_DarkBlockCompensation_B.Name = "checkBox_DarkBlockCompensation_B";
            this.checkBox_DarkBlockCompensation_B.Size = new System.Drawing.Size(75, 21);
            this.checkBox_DarkBlockCompensation_B.TabIndex = 692;
            this.checkBox_DarkBlockCompensation_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_DarkBlockCompensation_G
            // 
            this.checkBox_DarkBlockCompensation_G.AutoEllipsis = true;
            this.checkBox_DarkBlockCompensation_G.Location = new System.Drawing.Point(304, 41);
            this.checkBox_DarkBlockCompensation_G.Name = "checkBox_DarkBlockCompensation_G";
            this.checkBox_DarkBlockCompensation_G.Size = new System.Drawing.Size(75, 21);
            this.checkBox_DarkBlockCompensation_G.TabIndex = 691;
            this.checkBox_DarkBlockCompensation_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_DarkBlockCompensation_R
            // 
            this.checkBox_DarkBlockCompensation_R.AutoEllipsis = true;
            this.checkBox_DarkBlockCompensation_R.Location = new System.Drawing.Point(144, 41);
            this.checkBox_DarkBlockCompensation_R.Name = "checkBox_DarkBlockCompensation_R";
            this.checkBox_DarkBlockCompensation_R.Size = new System.Drawing.Size(75, 21);
            this.checkBox_DarkBlockCompensation_R.TabIndex = 690;
            this.checkBox_DarkBlockCompensation_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitCheckEnable
            // 
            this.checkBox_OpenCircuitCheckEnable.AutoEllipsis = true;
            this.checkBox_OpenCircuitCheckEnable.Location = new System.Drawing.Point(141, 461);
            this.checkBox_OpenCircuitCheckEnable.Name = "checkBox_OpenCircuitCheckEnable";
            this.checkBox_OpenCircuitCheckEnable.Size = new System.Drawing.Size(18, 21);
            this.checkBox_OpenCircuitCheckEnable.TabIndex = 682;
            this.checkBox_OpenCircuitCheckEnable.UseVisualStyleBackColor = true;
            this.checkBox_OpenCircuitCheckEnable.Click += new System.EventHandler(this.checkBox_OpenCircuitCheckEnable_Click);
            // 
            // label_OpenShortRoadTest
            // 
            this.label_OpenShortRoadTest.AutoEllipsis = true;
            this.label_OpenShortRoadTest.Location = new System.Drawing.Point(8, 459);
            this.label_OpenShortRoadTest.Name = "label_OpenShortRoadTest";
            this.label_OpenShortRoadTest.Size = new System.Drawing.Size(130, 23);
            this.label_OpenShortRoadTest.TabIndex = 681;
            this.label_OpenShortRoadTest.Text = "开短路检测：";
            this.label_OpenShortRoadTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayLevelOptimization
            // 
            this.label_LowGrayLevelOptimization.AutoEllipsis = true;
            this.label_LowGrayLevelOptimization.Location = new System.Drawing.Point(8, 263);
            this.label_LowGrayLevelOptimization.Name = "label_LowGrayLevelOptimization";
            this.label_LowGrayLevelOptimization.Size = new System.Drawing.Size(130, 23);
            this.label_LowGrayLevelOptimization.TabIndex = 650;
            this.label_LowGrayLevelOptimization.Text = "低灰均匀性提升：";
            this.label_LowGrayLevelOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayLevelOptimization_R
            // 
            this.numericUpDown_LowGrayLevelOptimization_R.Location = new System.Drawing.Point(144, 267);
            this.numericUpDown_LowGrayLevelOptimization_R.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_R.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_R.Name = "numericUpDown_LowGrayLevelOptimization_R";
            this.numericUpDown_LowGrayLevelOptimization_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayLevelOptimization_R.TabIndex = 651;
            this.numericUpDown_LowGrayLevelOptimization_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayLevelOptimization_G
            // 
            this.numericUpDown_LowGrayLevelOptimization_G.Location = new System.Drawing.Point(305, 267);
            this.numericUpDown_LowGrayLevelOptimization_G.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_G.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_G.Name = "numericUpDown_LowGrayLevelOptimization_G";
            this.numericUpDown_LowGrayLevelOptimization_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayLevelOptimization_G.TabIndex = 652;
            this.numericUpDown_LowGrayLevelOptimization_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayLevelOptimization_B
            // 
            this.numericUpDown_LowGrayLevelOptimization_B.Location = new System.Drawing.Point(466, 267);
            this.numericUpDown_LowGrayLevelOptimization_B.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_B.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization_B.Name = "numericUpDown_LowGrayLevelOptimization_B";
            this.numericUpDown_LowGrayLevelOptimization_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayLevelOptimization_B.TabIndex = 653;
            this.numericUpDown_LowGrayLevelOptimization_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(8, 179);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(130, 23);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 398;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            this.label_AdvancedLowAshColorCastCompensation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation1_B
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.Location = new System.Drawing.Point(466, 181);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.Name = "numericUpDown_AdvancedLowAshColorCastCompensation1_B";
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.TabIndex = 401;
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation1_G
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.Location = new System.Drawing.Point(305, 182);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.Name = "numericUpDown_AdvancedLowAshColorCastCompensation1_G";
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.TabIndex = 400;
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation1_R
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.Location = new System.Drawing.Point(144, 183);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.Name = "numericUpDown_AdvancedLowAshColorCastCompensation1_R";
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.TabIndex = 399;
            this.numericUpDown_AdvancedLowAshColorCastCompensation1_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(8, 151);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(130, 23);
            this.label_FirstSweepDimElimination.TabIndex = 628;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗消除：";
            this.label_FirstSweepDimElimination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(10, 294);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(580, 153);
            this.uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // numericUpDown_FirstSweepDimElimination_B
            // 
            this.numericUpDown_FirstSweepDimElimination_B.Location = new System.Drawing.Point(466, 153);
            this.numericUpDown_FirstSweepDimElimination_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepDimElimination_B.Name = "numericUpDown_FirstSweepDimElimination_B";
            this.numericUpDown_FirstSweepDimElimination_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstSweepDimElimination_B.TabIndex = 422;
            this.numericUpDown_FirstSweepDimElimination_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_FirstSweepDimElimination_G
            // 
            this.numericUpDown_FirstSweepDimElimination_G.Location = new System.Drawing.Point(305, 153);
            this.numericUpDown_FirstSweepDimElimination_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepDimElimination_G.Name = "numericUpDown_FirstSweepDimElimination_G";
            this.numericUpDown_FirstSweepDimElimination_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstSweepDimElimination_G.TabIndex = 421;
            this.numericUpDown_FirstSweepDimElimination_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_FirstSweepDimElimination_R
            // 
            this.numericUpDown_FirstSweepDimElimination_R.Location = new System.Drawing.Point(144, 155);
            this.numericUpDown_FirstSweepDimElimination_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepDimElimination_R.Name = "numericUpDown_FirstSweepDimElimination_R";
            this.numericUpDown_FirstSweepDimElimination_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstSweepDimElimination_R.TabIndex = 420;
            this.numericUpDown_FirstSweepDimElimination_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationThree_G
            // 
            this.numericUpDown_DarkBlockCompensationThree_G.Location = new System.Drawing.Point(305, 125);
            this.numericUpDown_DarkBlockCompensationThree_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThree_G.Name = "numericUpDown_DarkBlockCompensationThree_G";
            this.numericUpDown_DarkBlockCompensationThree_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationThree_G.TabIndex = 419;
            this.numericUpDown_DarkBlockCompensationThree_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationThree_R
            // 
            this.numericUpDown_DarkBlockCompensationThree_R.Location = new System.Drawing.Point(144, 127);
            this.numericUpDown_DarkBlockCompensationThree_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThree_R.Name = "numericUpDown_DarkBlockCompensationThree_R";
            this.numericUpDown_DarkBlockCompensationThree_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationThree_R.TabIndex = 418;
            this.numericUpDown_DarkBlockCompensationThree_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationThree_B
            // 
            this.numericUpDown_DarkBlockCompensationThree_B.Location = new System.Drawing.Point(466, 125);
            this.numericUpDown_DarkBlockCompensationThree_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThree_B.Name = "numericUpDown_DarkBlockCompensationThree_B";
            this.numericUpDown_DarkBlockCompensationThree_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationThree_B.TabIndex = 417;
            this.numericUpDown_DarkBlockCompensationThree_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationTwo_B
            // 
            this.numericUpDown_DarkBlockCompensationTwo_B.Location = new System.Drawing.Point(466, 97);
            this.numericUpDown_DarkBlockCompensationTwo_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwo_B.Name = "numericUpDown_DarkBlockCompensationTwo_B";
            this.numericUpDown_DarkBlockCompensationTwo_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationTwo_B.TabIndex = 414;
            this.numericUpDown_DarkBlockCompensationTwo_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationTwo_G
            // 
            this.numericUpDown_DarkBlockCompensationTwo_G.Location = new System.Drawing.Point(305, 97);
            this.numericUpDown_DarkBlockCompensationTwo_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwo_G.Name = "numericUpDown_DarkBlockCompensationTwo_G";
            this.numericUpDown_DarkBlockCompensationTwo_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationTwo_G.TabIndex = 413;
            this.numericUpDown_DarkBlockCompensationTwo_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationTwo_R
            // 
            this.numericUpDown_DarkBlockCompensationTwo_R.Location = new System.Drawing.Point(144, 99);
            this.numericUpDown_DarkBlockCompensationTwo_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwo_R.Name = "numericUpDown_DarkBlockCompensationTwo_R";
            this.numericUpDown_DarkBlockCompensationTwo_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationTwo_R.TabIndex = 412;
            this.numericUpDown_DarkBlockCompensationTwo_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationOne_B
            // 
            this.numericUpDown_DarkBlockCompensationOne_B.Location = new System.Drawing.Point(466, 70);
            this.numericUpDown_DarkBlockCompensationOne_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOne_B.Name = "numericUpDown_DarkBlockCompensationOne_B";
            this.numericUpDown_DarkBlockCompensationOne_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationOne_B.TabIndex = 411;
            this.numericUpDown_DarkBlockCompensationOne_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationOne_G
            // 
            this.numericUpDown_DarkBlockCompensationOne_G.Location = new System.Drawing.Point(305, 70);
            this.numericUpDown_DarkBlockCompensationOne_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOne_G.Name = "numericUpDown_DarkBlockCompensationOne_G";
            this.numericUpDown_DarkBlockCompensationOne_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationOne_G.TabIndex = 410;
            this.numericUpDown_DarkBlockCompensationOne_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationOne_R
            // 
            this.numericUpDown_DarkBlockCompensationOne_R.Location = new System.Drawing.Point(144, 71);
            this.numericUpDown_DarkBlockCompensationOne_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOne_R.Name = "numericUpDown_DarkBlockCompensationOne_R";
            this.numericUpDown_DarkBlockCompensationOne_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DarkBlockCompensationOne_R.TabIndex = 409;
            this.numericUpDown_DarkBlockCompensationOne_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(259, 456);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SetConfig.TabIndex = 405;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // label_LowGrayAdjustGrade
            // 
            this.label_LowGrayAdjustGrade.AutoEllipsis = true;
            this.label_LowGrayAdjustGrade.Location = new System.Drawing.Point(8, 235);
            this.label_LowGrayAdjustGrade.Name = "label_LowGrayAdjustGrade";
            this.label_LowGrayAdjustGrade.Size = new System.Drawing.Size(130, 23);
            this.label_LowGrayAdjustGrade.TabIndex = 325;
            this.label_LowGrayAdjustGrade.Text = "下鬼影消除等级：";
            this.label_LowGrayAdjustGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayAdjustGrade_R
            // 
            this.numericUpDown_LowGrayAdjustGrade_R.Location = new System.Drawing.Point(144, 239);
            this.numericUpDown_LowGrayAdjustGrade_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayAdjustGrade_R.Name = "numericUpDown_LowGrayAdjustGrade_R";
            this.numericUpDown_LowGrayAdjustGrade_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAdjustGrade_R.TabIndex = 326;
            this.numericUpDown_LowGrayAdjustGrade_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayAdjustGrade_G
            // 
            this.numericUpDown_LowGrayAdjustGrade_G.Location = new System.Drawing.Point(305, 240);
            this.numericUpDown_LowGrayAdjustGrade_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayAdjustGrade_G.Name = "numericUpDown_LowGrayAdjustGrade_G";
            this.numericUpDown_LowGrayAdjustGrade_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAdjustGrade_G.TabIndex = 327;
            this.numericUpDown_LowGrayAdjustGrade_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayAdjustGrade_B
            // 
            this.numericUpDown_LowGrayAdjustGrade_B.Location = new System.Drawing.Point(466, 240);
            this.numericUpDown_LowGrayAdjustGrade_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayAdjustGrade_B.Name = "numericUpDown_LowGrayAdjustGrade_B";
            this.numericUpDown_LowGrayAdjustGrade_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAdjustGrade_B.TabIndex = 328;
            this.numericUpDown_LowGrayAdjustGrade_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(8, 207);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(130, 23);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 321;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            this.label_AdvancedLowAshColorCastCompensation2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation2_R
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.Location = new System.Drawing.Point(144, 211);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.Name = "numericUpDown_AdvancedLowAshColorCastCompensation2_R";
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.TabIndex = 322;
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation2_G
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.Location = new System.Drawing.Point(305, 211);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.Name = "numericUpDown_AdvancedLowAshColorCastCompensation2_G";
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.TabIndex = 323;
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedLowAshColorCastCompensation2_B
            // 
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.Location = new System.Drawing.Point(466, 209);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.Name = "numericUpDown_AdvancedLowAshColorCastCompensation2_B";
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.TabIndex = 324;
            this.numericUpDown_AdvancedLowAshColorCastCompensation2_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_DarkBlockCompensationTwo
            // 
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(8, 95);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(130, 23);
            this.label_DarkBlockCompensationTwo.TabIndex = 305;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2：";
            this.label_DarkBlockCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensationOne
            // 
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(8, 67);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(130, 23);
            this.label_DarkBlockCompensationOne.TabIndex = 297;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1：";
            this.label_DarkBlockCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensationThree
            // 
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(8, 123);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(130, 23);
            this.label_DarkBlockCompensationThree.TabIndex = 293;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3：";
            this.label_DarkBlockCompensationThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensation
            // 
            this.label_DarkBlockCompensation.AutoEllipsis = true;
            this.label_DarkBlockCompensation.Location = new System.Drawing.Point(8, 39);
            this.label_DarkBlockCompensation.Name = "label_DarkBlockCompensation";
            this.label_DarkBlockCompensation.Size = new System.Drawing.Size(130, 23);
            this.label_DarkBlockCompensation.TabIndex = 289;
            this.label_DarkBlockCompensation.Text = "暗块补偿：";
            this.label_DarkBlockCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // UC_MBS7752Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MBS7752Extend";
            this.Size = new System.Drawing.Size(1308, 645);
            this.Load += new System.EventHandler(this.UC_MBS7752Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGrade_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepDimElimination_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThree_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwo_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOne_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAdjustGrade_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedLowAshColorCastCompensation2_B)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOne_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOne_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOne_R;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.Label label_DarkBlockCompensation;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepDimElimination_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepDimElimination_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepDimElimination_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThree_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThree_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThree_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwo_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwo_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwo_R;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation1_B;
        private System.Windows.Forms.Label label_LowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAdjustGrade_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAdjustGrade_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAdjustGrade_B;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation2_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation2_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedLowAshColorCastCompensation2_B;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_LowGrayLevelOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevelOptimization_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevelOptimization_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevelOptimization_B;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitCheckEnable;
        private System.Windows.Forms.Label label_OpenShortRoadTest;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockCompensation_B;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockCompensation_G;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockCompensation_R;
        private System.Windows.Forms.CheckBox checkBox_FirstSweepDimElimination_B;
        private System.Windows.Forms.CheckBox checkBox_FirstSweepDimElimination_G;
        private System.Windows.Forms.CheckBox checkBox_FirstSweepDimElimination_R;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation1_B;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation1_G;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation1_R;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation2_B;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation2_G;
        private System.Windows.Forms.CheckBox checkBox_AdvancedLowAshColorCastCompensation2_R;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGrade_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGrade_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGrade_B;
        private Nova.Control.CrystalButton label_HardwareResetTwo_button;
    }
}
