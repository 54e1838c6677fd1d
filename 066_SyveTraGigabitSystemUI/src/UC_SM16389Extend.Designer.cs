namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16389Extend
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_GammaMode = new System.Windows.Forms.CheckBox();
            this.label_GammaMode = new System.Windows.Forms.Label();
            this.label_FirstLineDarkCompensationTime = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_CouplingOptimize2_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimize2_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimize2_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimize1_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimize1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimize1_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineCompensation_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineCompensation_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineCompensation_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDarkCompensationGrade_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDarkCompensationGrade_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade3_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDarkCompensationGrade_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade3_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade3_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade2_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade2_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade2_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingTime1_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingTime1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingTime1_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade1_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGrade1_R = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.numericUpDown_EnergyPattern_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnergyPattern_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnergyPattern_R = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayHomogeneity_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayHomogeneity_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayHomogeneity_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Gain = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.label_TestGainLeve = new System.Windows.Forms.Label();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateOpenCrossGrade_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EliminateOpenCrossGrade_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EliminateOpenCrossGrade_B = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingGrade = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingGrade_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingGrade_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingGrade_B = new System.Windows.Forms.NumericUpDown();
            this.label_SavingMode = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.checkBox_CouplingEnhancePattern_B = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingEnhancePattern_R = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingEnhancePattern_G = new System.Windows.Forms.CheckBox();
            this.label_LowGrayHorizontalStripesImproved = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayAcrossStripeOptimize_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayAcrossStripeOptimize_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayAcrossStripeOptimize_B = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayOptimize2_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimize2_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimize2_B = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayOptimize1_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimize1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayOptimize1_B = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel_3 = new System.Windows.Forms.Label();
            this.label__ShadowEliminationLevel3En = new System.Windows.Forms.Label();
            this.checkBox_BlankingOpen3_B = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankingOpen3_R = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankingOpen3_G = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationLevel_2 = new System.Windows.Forms.Label();
            this.label__ShadowEliminationLevel2En = new System.Windows.Forms.Label();
            this.checkBox_BlankingOpen2_B = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankingOpen2_R = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankingOpen2_G = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationTime_1 = new System.Windows.Forms.Label();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_1 = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_B)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_expert.Location = new System.Drawing.Point(9, 675);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 200;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(397, 675);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(515, 675);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(628, 649);
            this.dataGridView_RegistorList.TabIndex = 288;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 652);
            this.panel_Expert.TabIndex = 289;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_GammaMode);
            this.panel_Normal.Controls.Add(this.label_GammaMode);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize2_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize2_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize2_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize1_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimize1_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompensation_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompensation_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompensation_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationGrade_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationGrade_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade3_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationGrade_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade3_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade3_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade2_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade2_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade2_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingTime1_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingTime1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingTime1_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade1_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGrade1_R);
            this.panel_Normal.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergyPattern_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergyPattern_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergyPattern_R);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayHomogeneity_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayHomogeneity_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayHomogeneity_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_Gain);
            this.panel_Normal.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Normal.Controls.Add(this.label_TestGainLeve);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGrade_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGrade_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGrade_B);
            this.panel_Normal.Controls.Add(this.label_CouplingGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingGrade_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingGrade_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingGrade_B);
            this.panel_Normal.Controls.Add(this.label_SavingMode);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingEnhancePattern_B);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingEnhancePattern_R);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingEnhancePattern_G);
            this.panel_Normal.Controls.Add(this.label_LowGrayHorizontalStripesImproved);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAcrossStripeOptimize_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAcrossStripeOptimize_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayAcrossStripeOptimize_B);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize2_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize2_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize2_B);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize1_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayOptimize1_B);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_3);
            this.panel_Normal.Controls.Add(this.label__ShadowEliminationLevel3En);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen3_B);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen3_R);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen3_G);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_2);
            this.panel_Normal.Controls.Add(this.label__ShadowEliminationLevel2En);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen2_B);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen2_R);
            this.panel_Normal.Controls.Add(this.checkBox_BlankingOpen2_G);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime_1);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel_1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 647);
            this.panel_Normal.TabIndex = 203;
            // 
            // checkBox_GammaMode
            // 
            this.checkBox_GammaMode.AutoSize = true;
            this.checkBox_GammaMode.Location = new System.Drawing.Point(149, 561);
            this.checkBox_GammaMode.Name = "checkBox_GammaMode";
            this.checkBox_GammaMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GammaMode.TabIndex = 630;
            this.checkBox_GammaMode.UseVisualStyleBackColor = true;
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(11, 562);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(127, 20);
            this.label_GammaMode.TabIndex = 629;
            this.label_GammaMode.Text = "低有效Gamma模式：";
            // 
            // label_FirstLineDarkCompensationTime
            // 
            this.label_FirstLineDarkCompensationTime.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationTime.Location = new System.Drawing.Point(8, 239);
            this.label_FirstLineDarkCompensationTime.Name = "label_FirstLineDarkCompensationTime";
            this.label_FirstLineDarkCompensationTime.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationTime.TabIndex = 628;
            this.label_FirstLineDarkCompensationTime.Text = "第一扫偏暗补偿时间：";
            this.label_FirstLineDarkCompensationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 624);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(597, 146);
            this.uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // numericUpDown_CouplingOptimize2_G
            // 
            this.numericUpDown_CouplingOptimize2_G.Location = new System.Drawing.Point(305, 447);
            this.numericUpDown_CouplingOptimize2_G.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize2_G.Name = "numericUpDown_CouplingOptimize2_G";
            this.numericUpDown_CouplingOptimize2_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize2_G.TabIndex = 427;
            this.numericUpDown_CouplingOptimize2_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimize2_R
            // 
            this.numericUpDown_CouplingOptimize2_R.Location = new System.Drawing.Point(144, 447);
            this.numericUpDown_CouplingOptimize2_R.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize2_R.Name = "numericUpDown_CouplingOptimize2_R";
            this.numericUpDown_CouplingOptimize2_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize2_R.TabIndex = 426;
            this.numericUpDown_CouplingOptimize2_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimize2_B
            // 
            this.numericUpDown_CouplingOptimize2_B.Location = new System.Drawing.Point(466, 450);
            this.numericUpDown_CouplingOptimize2_B.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize2_B.Name = "numericUpDown_CouplingOptimize2_B";
            this.numericUpDown_CouplingOptimize2_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize2_B.TabIndex = 426;
            this.numericUpDown_CouplingOptimize2_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimize1_B
            // 
            this.numericUpDown_CouplingOptimize1_B.Location = new System.Drawing.Point(466, 421);
            this.numericUpDown_CouplingOptimize1_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize1_B.Name = "numericUpDown_CouplingOptimize1_B";
            this.numericUpDown_CouplingOptimize1_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize1_B.TabIndex = 425;
            this.numericUpDown_CouplingOptimize1_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimize1_G
            // 
            this.numericUpDown_CouplingOptimize1_G.Location = new System.Drawing.Point(305, 420);
            this.numericUpDown_CouplingOptimize1_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize1_G.Name = "numericUpDown_CouplingOptimize1_G";
            this.numericUpDown_CouplingOptimize1_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize1_G.TabIndex = 424;
            this.numericUpDown_CouplingOptimize1_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimize1_R
            // 
            this.numericUpDown_CouplingOptimize1_R.Location = new System.Drawing.Point(144, 422);
            this.numericUpDown_CouplingOptimize1_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimize1_R.Name = "numericUpDown_CouplingOptimize1_R";
            this.numericUpDown_CouplingOptimize1_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimize1_R.TabIndex = 423;
            this.numericUpDown_CouplingOptimize1_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineCompensation_B
            // 
            this.numericUpDown_FirstLineCompensation_B.Location = new System.Drawing.Point(466, 238);
            this.numericUpDown_FirstLineCompensation_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineCompensation_B.Name = "numericUpDown_FirstLineCompensation_B";
            this.numericUpDown_FirstLineCompensation_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineCompensation_B.TabIndex = 422;
            this.numericUpDown_FirstLineCompensation_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineCompensation_G
            // 
            this.numericUpDown_FirstLineCompensation_G.Location = new System.Drawing.Point(305, 241);
            this.numericUpDown_FirstLineCompensation_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineCompensation_G.Name = "numericUpDown_FirstLineCompensation_G";
            this.numericUpDown_FirstLineCompensation_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineCompensation_G.TabIndex = 421;
            this.numericUpDown_FirstLineCompensation_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineCompensation_R
            // 
            this.numericUpDown_FirstLineCompensation_R.Location = new System.Drawing.Point(144, 241);
            this.numericUpDown_FirstLineCompensation_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineCompensation_R.Name = "numericUpDown_FirstLineCompensation_R";
            this.numericUpDown_FirstLineCompensation_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineCompensation_R.TabIndex = 420;
            this.numericUpDown_FirstLineCompensation_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineDarkCompensationGrade_G
            // 
            this.numericUpDown_FirstLineDarkCompensationGrade_G.Location = new System.Drawing.Point(305, 211);
            this.numericUpDown_FirstLineDarkCompensationGrade_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationGrade_G.Name = "numericUpDown_FirstLineDarkCompensationGrade_G";
            this.numericUpDown_FirstLineDarkCompensationGrade_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationGrade_G.TabIndex = 419;
            this.numericUpDown_FirstLineDarkCompensationGrade_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineDarkCompensationGrade_R
            // 
            this.numericUpDown_FirstLineDarkCompensationGrade_R.Location = new System.Drawing.Point(144, 211);
            this.numericUpDown_FirstLineDarkCompensationGrade_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationGrade_R.Name = "numericUpDown_FirstLineDarkCompensationGrade_R";
            this.numericUpDown_FirstLineDarkCompensationGrade_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationGrade_R.TabIndex = 418;
            this.numericUpDown_FirstLineDarkCompensationGrade_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade3_B
            // 
            this.numericUpDown_BlankingGrade3_B.Location = new System.Drawing.Point(466, 177);
            this.numericUpDown_BlankingGrade3_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade3_B.Name = "numericUpDown_BlankingGrade3_B";
            this.numericUpDown_BlankingGrade3_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade3_B.TabIndex = 417;
            this.numericUpDown_BlankingGrade3_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineDarkCompensationGrade_B
            // 
            this.numericUpDown_FirstLineDarkCompensationGrade_B.Location = new System.Drawing.Point(466, 211);
            this.numericUpDown_FirstLineDarkCompensationGrade_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationGrade_B.Name = "numericUpDown_FirstLineDarkCompensationGrade_B";
            this.numericUpDown_FirstLineDarkCompensationGrade_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationGrade_B.TabIndex = 417;
            this.numericUpDown_FirstLineDarkCompensationGrade_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade3_G
            // 
            this.numericUpDown_BlankingGrade3_G.Location = new System.Drawing.Point(305, 179);
            this.numericUpDown_BlankingGrade3_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade3_G.Name = "numericUpDown_BlankingGrade3_G";
            this.numericUpDown_BlankingGrade3_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade3_G.TabIndex = 416;
            this.numericUpDown_BlankingGrade3_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade3_R
            // 
            this.numericUpDown_BlankingGrade3_R.Location = new System.Drawing.Point(144, 177);
            this.numericUpDown_BlankingGrade3_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade3_R.Name = "numericUpDown_BlankingGrade3_R";
            this.numericUpDown_BlankingGrade3_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade3_R.TabIndex = 415;
            this.numericUpDown_BlankingGrade3_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade2_B
            // 
            this.numericUpDown_BlankingGrade2_B.Location = new System.Drawing.Point(466, 125);
            this.numericUpDown_BlankingGrade2_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade2_B.Name = "numericUpDown_BlankingGrade2_B";
            this.numericUpDown_BlankingGrade2_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade2_B.TabIndex = 414;
            this.numericUpDown_BlankingGrade2_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade2_G
            // 
            this.numericUpDown_BlankingGrade2_G.Location = new System.Drawing.Point(305, 123);
            this.numericUpDown_BlankingGrade2_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade2_G.Name = "numericUpDown_BlankingGrade2_G";
            this.numericUpDown_BlankingGrade2_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade2_G.TabIndex = 413;
            this.numericUpDown_BlankingGrade2_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade2_R
            // 
            this.numericUpDown_BlankingGrade2_R.Location = new System.Drawing.Point(144, 126);
            this.numericUpDown_BlankingGrade2_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade2_R.Name = "numericUpDown_BlankingGrade2_R";
            this.numericUpDown_BlankingGrade2_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade2_R.TabIndex = 412;
            this.numericUpDown_BlankingGrade2_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingTime1_B
            // 
            this.numericUpDown_BlankingTime1_B.Location = new System.Drawing.Point(466, 70);
            this.numericUpDown_BlankingTime1_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingTime1_B.Name = "numericUpDown_BlankingTime1_B";
            this.numericUpDown_BlankingTime1_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingTime1_B.TabIndex = 411;
            this.numericUpDown_BlankingTime1_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingTime1_G
            // 
            this.numericUpDown_BlankingTime1_G.Location = new System.Drawing.Point(305, 70);
            this.numericUpDown_BlankingTime1_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingTime1_G.Name = "numericUpDown_BlankingTime1_G";
            this.numericUpDown_BlankingTime1_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingTime1_G.TabIndex = 410;
            this.numericUpDown_BlankingTime1_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingTime1_R
            // 
            this.numericUpDown_BlankingTime1_R.Location = new System.Drawing.Point(144, 72);
            this.numericUpDown_BlankingTime1_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingTime1_R.Name = "numericUpDown_BlankingTime1_R";
            this.numericUpDown_BlankingTime1_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingTime1_R.TabIndex = 409;
            this.numericUpDown_BlankingTime1_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade1_B
            // 
            this.numericUpDown_BlankingGrade1_B.Location = new System.Drawing.Point(466, 43);
            this.numericUpDown_BlankingGrade1_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade1_B.Name = "numericUpDown_BlankingGrade1_B";
            this.numericUpDown_BlankingGrade1_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade1_B.TabIndex = 408;
            this.numericUpDown_BlankingGrade1_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade1_G
            // 
            this.numericUpDown_BlankingGrade1_G.Location = new System.Drawing.Point(305, 43);
            this.numericUpDown_BlankingGrade1_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade1_G.Name = "numericUpDown_BlankingGrade1_G";
            this.numericUpDown_BlankingGrade1_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade1_G.TabIndex = 407;
            this.numericUpDown_BlankingGrade1_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingGrade1_R
            // 
            this.numericUpDown_BlankingGrade1_R.Location = new System.Drawing.Point(144, 43);
            this.numericUpDown_BlankingGrade1_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankingGrade1_R.Name = "numericUpDown_BlankingGrade1_R";
            this.numericUpDown_BlankingGrade1_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingGrade1_R.TabIndex = 406;
            this.numericUpDown_BlankingGrade1_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(141, 594);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 405;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // numericUpDown_EnergyPattern_B
            // 
            this.numericUpDown_EnergyPattern_B.Location = new System.Drawing.Point(466, 475);
            this.numericUpDown_EnergyPattern_B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EnergyPattern_B.Name = "numericUpDown_EnergyPattern_B";
            this.numericUpDown_EnergyPattern_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EnergyPattern_B.TabIndex = 404;
            this.numericUpDown_EnergyPattern_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EnergyPattern_G
            // 
            this.numericUpDown_EnergyPattern_G.Location = new System.Drawing.Point(305, 477);
            this.numericUpDown_EnergyPattern_G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EnergyPattern_G.Name = "numericUpDown_EnergyPattern_G";
            this.numericUpDown_EnergyPattern_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EnergyPattern_G.TabIndex = 403;
            this.numericUpDown_EnergyPattern_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EnergyPattern_R
            // 
            this.numericUpDown_EnergyPattern_R.Location = new System.Drawing.Point(144, 477);
            this.numericUpDown_EnergyPattern_R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EnergyPattern_R.Name = "numericUpDown_EnergyPattern_R";
            this.numericUpDown_EnergyPattern_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EnergyPattern_R.TabIndex = 402;
            this.numericUpDown_EnergyPattern_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(8, 348);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshUniformity.TabIndex = 398;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayHomogeneity_R
            // 
            this.numericUpDown_LowGrayHomogeneity_R.Location = new System.Drawing.Point(144, 350);
            this.numericUpDown_LowGrayHomogeneity_R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayHomogeneity_R.Name = "numericUpDown_LowGrayHomogeneity_R";
            this.numericUpDown_LowGrayHomogeneity_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayHomogeneity_R.TabIndex = 399;
            this.numericUpDown_LowGrayHomogeneity_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayHomogeneity_G
            // 
            this.numericUpDown_LowGrayHomogeneity_G.Location = new System.Drawing.Point(305, 350);
            this.numericUpDown_LowGrayHomogeneity_G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayHomogeneity_G.Name = "numericUpDown_LowGrayHomogeneity_G";
            this.numericUpDown_LowGrayHomogeneity_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayHomogeneity_G.TabIndex = 400;
            this.numericUpDown_LowGrayHomogeneity_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayHomogeneity_B
            // 
            this.numericUpDown_LowGrayHomogeneity_B.Location = new System.Drawing.Point(466, 350);
            this.numericUpDown_LowGrayHomogeneity_B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayHomogeneity_B.Name = "numericUpDown_LowGrayHomogeneity_B";
            this.numericUpDown_LowGrayHomogeneity_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayHomogeneity_B.TabIndex = 401;
            this.numericUpDown_LowGrayHomogeneity_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_Gain
            // 
            this.numericUpDown_Gain.Location = new System.Drawing.Point(144, 529);
            this.numericUpDown_Gain.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Gain.Name = "numericUpDown_Gain";
            this.numericUpDown_Gain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Gain.TabIndex = 369;
            this.numericUpDown_Gain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.AutoEllipsis = true;
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(10, 594);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(98, 23);
            this.checkBox_BadPointClear.TabIndex = 365;
            this.checkBox_BadPointClear.Text = "启用去坏点";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.Click += new System.EventHandler(this.checkBox_BadPointClear_Click);
            // 
            // label_TestGainLeve
            // 
            this.label_TestGainLeve.AutoEllipsis = true;
            this.label_TestGainLeve.Location = new System.Drawing.Point(11, 530);
            this.label_TestGainLeve.Name = "label_TestGainLeve";
            this.label_TestGainLeve.Size = new System.Drawing.Size(130, 20);
            this.label_TestGainLeve.TabIndex = 363;
            this.label_TestGainLeve.Text = "电流增益检测等级：";
            this.label_TestGainLeve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(10, 501);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(130, 23);
            this.label_EliminateOpenCrossGrade.TabIndex = 357;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级：";
            this.label_EliminateOpenCrossGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateOpenCrossGrade_R
            // 
            this.numericUpDown_EliminateOpenCrossGrade_R.Location = new System.Drawing.Point(144, 502);
            this.numericUpDown_EliminateOpenCrossGrade_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGrade_R.Name = "numericUpDown_EliminateOpenCrossGrade_R";
            this.numericUpDown_EliminateOpenCrossGrade_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGrade_R.TabIndex = 358;
            this.numericUpDown_EliminateOpenCrossGrade_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EliminateOpenCrossGrade_G
            // 
            this.numericUpDown_EliminateOpenCrossGrade_G.Location = new System.Drawing.Point(305, 503);
            this.numericUpDown_EliminateOpenCrossGrade_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGrade_G.Name = "numericUpDown_EliminateOpenCrossGrade_G";
            this.numericUpDown_EliminateOpenCrossGrade_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGrade_G.TabIndex = 359;
            this.numericUpDown_EliminateOpenCrossGrade_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EliminateOpenCrossGrade_B
            // 
            this.numericUpDown_EliminateOpenCrossGrade_B.Location = new System.Drawing.Point(466, 501);
            this.numericUpDown_EliminateOpenCrossGrade_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGrade_B.Name = "numericUpDown_EliminateOpenCrossGrade_B";
            this.numericUpDown_EliminateOpenCrossGrade_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGrade_B.TabIndex = 360;
            this.numericUpDown_EliminateOpenCrossGrade_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingGrade
            // 
            this.label_CouplingGrade.AutoEllipsis = true;
            this.label_CouplingGrade.Location = new System.Drawing.Point(10, 398);
            this.label_CouplingGrade.Name = "label_CouplingGrade";
            this.label_CouplingGrade.Size = new System.Drawing.Size(130, 23);
            this.label_CouplingGrade.TabIndex = 353;
            this.label_CouplingGrade.Text = "耦合等级：";
            this.label_CouplingGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CouplingGrade_R
            // 
            this.numericUpDown_CouplingGrade_R.Location = new System.Drawing.Point(144, 397);
            this.numericUpDown_CouplingGrade_R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingGrade_R.Name = "numericUpDown_CouplingGrade_R";
            this.numericUpDown_CouplingGrade_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingGrade_R.TabIndex = 354;
            this.numericUpDown_CouplingGrade_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingGrade_G
            // 
            this.numericUpDown_CouplingGrade_G.Location = new System.Drawing.Point(305, 395);
            this.numericUpDown_CouplingGrade_G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingGrade_G.Name = "numericUpDown_CouplingGrade_G";
            this.numericUpDown_CouplingGrade_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingGrade_G.TabIndex = 355;
            this.numericUpDown_CouplingGrade_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingGrade_B
            // 
            this.numericUpDown_CouplingGrade_B.Location = new System.Drawing.Point(466, 395);
            this.numericUpDown_CouplingGrade_B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingGrade_B.Name = "numericUpDown_CouplingGrade_B";
            this.numericUpDown_CouplingGrade_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingGrade_B.TabIndex = 356;
            this.numericUpDown_CouplingGrade_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SavingMode
            // 
            this.label_SavingMode.AutoEllipsis = true;
            this.label_SavingMode.Location = new System.Drawing.Point(10, 475);
            this.label_SavingMode.Name = "label_SavingMode";
            this.label_SavingMode.Size = new System.Drawing.Size(130, 20);
            this.label_SavingMode.TabIndex = 345;
            this.label_SavingMode.Text = "节能模式：";
            this.label_SavingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(10, 451);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(130, 23);
            this.label_EnableCouplingToAdjust.TabIndex = 341;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            this.label_EnableCouplingToAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(10, 423);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(130, 23);
            this.label_CrossCouplingToAdjust.TabIndex = 337;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            this.label_CrossCouplingToAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(10, 374);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(100, 23);
            this.label_CoupledEnhancementModeEn.TabIndex = 336;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式：";
            this.label_CoupledEnhancementModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_CouplingEnhancePattern_B
            // 
            this.checkBox_CouplingEnhancePattern_B.AutoEllipsis = true;
            this.checkBox_CouplingEnhancePattern_B.Location = new System.Drawing.Point(466, 375);
            this.checkBox_CouplingEnhancePattern_B.Name = "checkBox_CouplingEnhancePattern_B";
            this.checkBox_CouplingEnhancePattern_B.Size = new System.Drawing.Size(75, 21);
            this.checkBox_CouplingEnhancePattern_B.TabIndex = 335;
            this.checkBox_CouplingEnhancePattern_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingEnhancePattern_R
            // 
            this.checkBox_CouplingEnhancePattern_R.AutoEllipsis = true;
            this.checkBox_CouplingEnhancePattern_R.Location = new System.Drawing.Point(144, 375);
            this.checkBox_CouplingEnhancePattern_R.Name = "checkBox_CouplingEnhancePattern_R";
            this.checkBox_CouplingEnhancePattern_R.Size = new System.Drawing.Size(75, 21);
            this.checkBox_CouplingEnhancePattern_R.TabIndex = 333;
            this.checkBox_CouplingEnhancePattern_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingEnhancePattern_G
            // 
            this.checkBox_CouplingEnhancePattern_G.AutoEllipsis = true;
            this.checkBox_CouplingEnhancePattern_G.Location = new System.Drawing.Point(305, 375);
            this.checkBox_CouplingEnhancePattern_G.Name = "checkBox_CouplingEnhancePattern_G";
            this.checkBox_CouplingEnhancePattern_G.Size = new System.Drawing.Size(75, 21);
            this.checkBox_CouplingEnhancePattern_G.TabIndex = 334;
            this.checkBox_CouplingEnhancePattern_G.UseVisualStyleBackColor = true;
            // 
            // label_LowGrayHorizontalStripesImproved
            // 
            this.label_LowGrayHorizontalStripesImproved.AutoEllipsis = true;
            this.label_LowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(8, 322);
            this.label_LowGrayHorizontalStripesImproved.Name = "label_LowGrayHorizontalStripesImproved";
            this.label_LowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(130, 23);
            this.label_LowGrayHorizontalStripesImproved.TabIndex = 329;
            this.label_LowGrayHorizontalStripesImproved.Text = "低灰横条纹改善：";
            this.label_LowGrayHorizontalStripesImproved.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayAcrossStripeOptimize_R
            // 
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.Location = new System.Drawing.Point(144, 324);
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.Name = "numericUpDown_LowGrayAcrossStripeOptimize_R";
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.TabIndex = 330;
            this.numericUpDown_LowGrayAcrossStripeOptimize_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayAcrossStripeOptimize_G
            // 
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.Location = new System.Drawing.Point(305, 324);
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.Name = "numericUpDown_LowGrayAcrossStripeOptimize_G";
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.TabIndex = 331;
            this.numericUpDown_LowGrayAcrossStripeOptimize_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayAcrossStripeOptimize_B
            // 
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.Location = new System.Drawing.Point(466, 324);
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.Name = "numericUpDown_LowGrayAcrossStripeOptimize_B";
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.TabIndex = 332;
            this.numericUpDown_LowGrayAcrossStripeOptimize_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(8, 294);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshCompensationTwo.TabIndex = 325;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayOptimize2_R
            // 
            this.numericUpDown_LowGrayOptimize2_R.Location = new System.Drawing.Point(144, 294);
            this.numericUpDown_LowGrayOptimize2_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize2_R.Name = "numericUpDown_LowGrayOptimize2_R";
            this.numericUpDown_LowGrayOptimize2_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize2_R.TabIndex = 326;
            this.numericUpDown_LowGrayOptimize2_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayOptimize2_G
            // 
            this.numericUpDown_LowGrayOptimize2_G.Location = new System.Drawing.Point(305, 294);
            this.numericUpDown_LowGrayOptimize2_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize2_G.Name = "numericUpDown_LowGrayOptimize2_G";
            this.numericUpDown_LowGrayOptimize2_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize2_G.TabIndex = 327;
            this.numericUpDown_LowGrayOptimize2_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayOptimize2_B
            // 
            this.numericUpDown_LowGrayOptimize2_B.Location = new System.Drawing.Point(466, 294);
            this.numericUpDown_LowGrayOptimize2_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize2_B.Name = "numericUpDown_LowGrayOptimize2_B";
            this.numericUpDown_LowGrayOptimize2_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize2_B.TabIndex = 328;
            this.numericUpDown_LowGrayOptimize2_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(8, 266);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshCompensationOne.TabIndex = 321;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayOptimize1_R
            // 
            this.numericUpDown_LowGrayOptimize1_R.Location = new System.Drawing.Point(144, 267);
            this.numericUpDown_LowGrayOptimize1_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize1_R.Name = "numericUpDown_LowGrayOptimize1_R";
            this.numericUpDown_LowGrayOptimize1_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize1_R.TabIndex = 322;
            this.numericUpDown_LowGrayOptimize1_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayOptimize1_G
            // 
            this.numericUpDown_LowGrayOptimize1_G.Location = new System.Drawing.Point(305, 265);
            this.numericUpDown_LowGrayOptimize1_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize1_G.Name = "numericUpDown_LowGrayOptimize1_G";
            this.numericUpDown_LowGrayOptimize1_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize1_G.TabIndex = 323;
            this.numericUpDown_LowGrayOptimize1_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayOptimize1_B
            // 
            this.numericUpDown_LowGrayOptimize1_B.Location = new System.Drawing.Point(466, 265);
            this.numericUpDown_LowGrayOptimize1_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayOptimize1_B.Name = "numericUpDown_LowGrayOptimize1_B";
            this.numericUpDown_LowGrayOptimize1_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayOptimize1_B.TabIndex = 324;
            this.numericUpDown_LowGrayOptimize1_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationLevel_3
            // 
            this.label_ShadowEliminationLevel_3.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_3.Location = new System.Drawing.Point(8, 181);
            this.label_ShadowEliminationLevel_3.Name = "label_ShadowEliminationLevel_3";
            this.label_ShadowEliminationLevel_3.Size = new System.Drawing.Size(112, 23);
            this.label_ShadowEliminationLevel_3.TabIndex = 313;
            this.label_ShadowEliminationLevel_3.Text = "消影3等级：";
            this.label_ShadowEliminationLevel_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__ShadowEliminationLevel3En
            // 
            this.label__ShadowEliminationLevel3En.AutoEllipsis = true;
            this.label__ShadowEliminationLevel3En.Location = new System.Drawing.Point(8, 152);
            this.label__ShadowEliminationLevel3En.Name = "label__ShadowEliminationLevel3En";
            this.label__ShadowEliminationLevel3En.Size = new System.Drawing.Size(100, 23);
            this.label__ShadowEliminationLevel3En.TabIndex = 312;
            this.label__ShadowEliminationLevel3En.Text = "消影3使能：";
            this.label__ShadowEliminationLevel3En.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BlankingOpen3_B
            // 
            this.checkBox_BlankingOpen3_B.AutoEllipsis = true;
            this.checkBox_BlankingOpen3_B.Location = new System.Drawing.Point(466, 151);
            this.checkBox_BlankingOpen3_B.Name = "checkBox_BlankingOpen3_B";
            this.checkBox_BlankingOpen3_B.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen3_B.TabIndex = 311;
            this.checkBox_BlankingOpen3_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankingOpen3_R
            // 
            this.checkBox_BlankingOpen3_R.AutoEllipsis = true;
            this.checkBox_BlankingOpen3_R.Location = new System.Drawing.Point(144, 151);
            this.checkBox_BlankingOpen3_R.Name = "checkBox_BlankingOpen3_R";
            this.checkBox_BlankingOpen3_R.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen3_R.TabIndex = 309;
            this.checkBox_BlankingOpen3_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankingOpen3_G
            // 
            this.checkBox_BlankingOpen3_G.AutoEllipsis = true;
            this.checkBox_BlankingOpen3_G.Location = new System.Drawing.Point(305, 151);
            this.checkBox_BlankingOpen3_G.Name = "checkBox_BlankingOpen3_G";
            this.checkBox_BlankingOpen3_G.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen3_G.TabIndex = 310;
            this.checkBox_BlankingOpen3_G.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationLevel_2
            // 
            this.label_ShadowEliminationLevel_2.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_2.Location = new System.Drawing.Point(8, 126);
            this.label_ShadowEliminationLevel_2.Name = "label_ShadowEliminationLevel_2";
            this.label_ShadowEliminationLevel_2.Size = new System.Drawing.Size(112, 23);
            this.label_ShadowEliminationLevel_2.TabIndex = 305;
            this.label_ShadowEliminationLevel_2.Text = "消影2等级：";
            this.label_ShadowEliminationLevel_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__ShadowEliminationLevel2En
            // 
            this.label__ShadowEliminationLevel2En.AutoEllipsis = true;
            this.label__ShadowEliminationLevel2En.Location = new System.Drawing.Point(8, 98);
            this.label__ShadowEliminationLevel2En.Name = "label__ShadowEliminationLevel2En";
            this.label__ShadowEliminationLevel2En.Size = new System.Drawing.Size(100, 23);
            this.label__ShadowEliminationLevel2En.TabIndex = 304;
            this.label__ShadowEliminationLevel2En.Text = "消影2使能：";
            this.label__ShadowEliminationLevel2En.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BlankingOpen2_B
            // 
            this.checkBox_BlankingOpen2_B.AutoEllipsis = true;
            this.checkBox_BlankingOpen2_B.Location = new System.Drawing.Point(466, 98);
            this.checkBox_BlankingOpen2_B.Name = "checkBox_BlankingOpen2_B";
            this.checkBox_BlankingOpen2_B.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen2_B.TabIndex = 303;
            this.checkBox_BlankingOpen2_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankingOpen2_R
            // 
            this.checkBox_BlankingOpen2_R.AutoEllipsis = true;
            this.checkBox_BlankingOpen2_R.Location = new System.Drawing.Point(144, 98);
            this.checkBox_BlankingOpen2_R.Name = "checkBox_BlankingOpen2_R";
            this.checkBox_BlankingOpen2_R.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen2_R.TabIndex = 301;
            this.checkBox_BlankingOpen2_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankingOpen2_G
            // 
            this.checkBox_BlankingOpen2_G.AutoEllipsis = true;
            this.checkBox_BlankingOpen2_G.Location = new System.Drawing.Point(305, 98);
            this.checkBox_BlankingOpen2_G.Name = "checkBox_BlankingOpen2_G";
            this.checkBox_BlankingOpen2_G.Size = new System.Drawing.Size(75, 21);
            this.checkBox_BlankingOpen2_G.TabIndex = 302;
            this.checkBox_BlankingOpen2_G.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationTime_1
            // 
            this.label_ShadowEliminationTime_1.AutoEllipsis = true;
            this.label_ShadowEliminationTime_1.Location = new System.Drawing.Point(8, 68);
            this.label_ShadowEliminationTime_1.Name = "label_ShadowEliminationTime_1";
            this.label_ShadowEliminationTime_1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationTime_1.TabIndex = 297;
            this.label_ShadowEliminationTime_1.Text = "消影1时间：";
            this.label_ShadowEliminationTime_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new System.Drawing.Point(8, 208);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 293;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗补偿等级：";
            this.label_FirstLineDarkCompensationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel_1
            // 
            this.label_ShadowEliminationLevel_1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_1.Location = new System.Drawing.Point(8, 39);
            this.label_ShadowEliminationLevel_1.Name = "label_ShadowEliminationLevel_1";
            this.label_ShadowEliminationLevel_1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationLevel_1.TabIndex = 289;
            this.label_ShadowEliminationLevel_1.Text = "消影1等级：";
            this.label_ShadowEliminationLevel_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // UC_SM16389Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_SM16389Extend";
            this.Size = new System.Drawing.Size(1308, 709);
            this.Load += new System.EventHandler(this.UC_SM16389Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize2_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimize1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompensation_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationGrade_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade3_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade2_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGrade1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergyPattern_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHomogeneity_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGrade_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingGrade_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayAcrossStripeOptimize_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize2_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayOptimize1_B)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTime1_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTime1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTime1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade1_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade1_R;
        private System.Windows.Forms.Label label__ShadowEliminationLevel2En;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen2_R;
        private System.Windows.Forms.Label label_ShadowEliminationTime_1;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_1;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationTime;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize2_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize2_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize2_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize1_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimize1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompensation_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompensation_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompensation_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationGrade_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationGrade_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade3_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationGrade_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade3_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade3_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade2_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade2_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGrade2_R;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergyPattern_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergyPattern_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergyPattern_R;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayHomogeneity_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayHomogeneity_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayHomogeneity_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gain;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private System.Windows.Forms.Label label_TestGainLeve;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGrade_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGrade_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGrade_B;
        private System.Windows.Forms.Label label_CouplingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingGrade_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingGrade_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingGrade_B;
        private System.Windows.Forms.Label label_SavingMode;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancePattern_B;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancePattern_R;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancePattern_G;
        private System.Windows.Forms.Label label_LowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAcrossStripeOptimize_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAcrossStripeOptimize_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayAcrossStripeOptimize_B;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize2_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize2_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize2_B;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayOptimize1_B;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_3;
        private System.Windows.Forms.Label label__ShadowEliminationLevel3En;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen3_B;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen3_R;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen3_G;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_2;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen2_B;
        private System.Windows.Forms.CheckBox checkBox_BlankingOpen2_G;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_GammaMode;
        private System.Windows.Forms.Label label_GammaMode;
    }
}
