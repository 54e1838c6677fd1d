using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND3065Extend
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要删除或修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ICND3065Extend));
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.numericUpDown_BVerticalImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GVerticalImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RVerticalImprove = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCompen = new System.Windows.Forms.Label();
            this.panel_EnhancedMode = new System.Windows.Forms.Panel();
            this.crystalButton_EnhancedMode1 = new Nova.Control.Button.PopButton();
            this.checkBox_EnableEnhancedMode = new System.Windows.Forms.CheckBox();
            this.crystalButton_EnhancedMode3 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode4 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode2 = new Nova.Control.Button.PopButton();
            this.numericUpDown_BLowGrayEdit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayEdit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayEdit = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayEdit = new System.Windows.Forms.Label();
            this.label83213 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAdujust5B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust5R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust5G = new System.Windows.Forms.NumericUpDown();
            this.label73213 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAdujust4B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust4R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust4G = new System.Windows.Forms.NumericUpDown();
            this.label63123 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAdujust3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust3R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust3G = new System.Windows.Forms.NumericUpDown();
            this.label53122 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAdujust2B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust2G = new System.Windows.Forms.NumericUpDown();
            this.label4312 = new System.Windows.Forms.Label();
            this.Lasbsable = new System.Windows.Forms.Label();
            this.numericUpDown_LowAdujust1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust1R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAdujust1G = new System.Windows.Forms.NumericUpDown();
            this.label_ElectricityAmend = new System.Windows.Forms.Label();
            this.numericUpDown_ElectricityAmendB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ElectricityAmendR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ElectricityAmendG = new System.Windows.Forms.NumericUpDown();
            this.label_LowRefershMode = new System.Windows.Forms.Label();
            this.numericUpDown_LowRefershModeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TheFirstLineEn2 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineEn2 = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineEn1 = new System.Windows.Forms.Label();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTuning = new System.Windows.Forms.Label();
            this.checkBox_TestGainEn = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_GradientoptimizationProR = new System.Windows.Forms.CheckBox();
            this.checkBox_Gradientop5959timizationR = new System.Windows.Forms.CheckBox();
            this.label_OptimizationGradient = new System.Windows.Forms.Label();
            this.checkBox_CouplingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust2 = new System.Windows.Forms.Label();
            this.numericUpDown_SlowlyOpenR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenB = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TheFirstLineB = new System.Windows.Forms.CheckBox();
            this.checkBox_TheFirstLineG = new System.Windows.Forms.CheckBox();
            this.checkBox_TheFirstLineR = new System.Windows.Forms.CheckBox();
            this.comboBox_DisplayMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BlackScreenEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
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
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVerticalImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVerticalImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVerticalImprove)).BeginInit();
            this.panel_EnhancedMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowRefershModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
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
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            // 注册 CellEndEdit
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BVerticalImprove);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GVerticalImprove);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RVerticalImprove);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompen);
            this.panel_Oridinary.Controls.Add(this.panel_EnhancedMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayEdit);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayEdit);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayEdit);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayEdit);
            this.panel_Oridinary.Controls.Add(this.label83213);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust5B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust5R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust5G);
            this.panel_Oridinary.Controls.Add(this.label73213);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust4B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust4R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust4G);
            this.panel_Oridinary.Controls.Add(this.label63123);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust3B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust3R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust3G);
            this.panel_Oridinary.Controls.Add(this.label53122);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust2B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust2R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust2G);
            this.panel_Oridinary.Controls.Add(this.label4312);
            this.panel_Oridinary.Controls.Add(this.Lasbsable);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust1B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust1R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAdujust1G);
            this.panel_Oridinary.Controls.Add(this.label_ElectricityAmend);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_ElectricityAmendB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_ElectricityAmendR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_ElectricityAmendG);
            this.panel_Oridinary.Controls.Add(this.label_LowRefershMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowRefershModeR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineEn2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineEn2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineEn2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineEn2);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineEn2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_TestGainEn);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProR);
            this.panel_Oridinary.Controls.Add(this.checkBox_Gradientop5959timizationR);
            this.panel_Oridinary.Controls.Add(this.label_OptimizationGradient);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel_Oridinary.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenB);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineB);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineG);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineR);
            this.panel_Oridinary.Controls.Add(this.comboBox_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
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
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 381);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // numericUpDown_BVerticalImprove
            // 
            this.numericUpDown_BVerticalImprove.Location = new System.Drawing.Point(462, 714);
            this.numericUpDown_BVerticalImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BVerticalImprove.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BVerticalImprove.Name = "numericUpDown_BVerticalImprove";
            this.numericUpDown_BVerticalImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BVerticalImprove.TabIndex = 373;
            this.numericUpDown_BVerticalImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GVerticalImprove
            // 
            this.numericUpDown_GVerticalImprove.Location = new System.Drawing.Point(308, 714);
            this.numericUpDown_GVerticalImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GVerticalImprove.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GVerticalImprove.Name = "numericUpDown_GVerticalImprove";
            this.numericUpDown_GVerticalImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GVerticalImprove.TabIndex = 372;
            this.numericUpDown_GVerticalImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RVerticalImprove
            // 
            this.numericUpDown_RVerticalImprove.Location = new System.Drawing.Point(156, 713);
            this.numericUpDown_RVerticalImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RVerticalImprove.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RVerticalImprove.Name = "numericUpDown_RVerticalImprove";
            this.numericUpDown_RVerticalImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RVerticalImprove.TabIndex = 371;
            this.numericUpDown_RVerticalImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshColorCompen
            // 
            this.label_LowAshColorCompen.AutoEllipsis = true;
            this.label_LowAshColorCompen.Location = new System.Drawing.Point(15, 716);
            this.label_LowAshColorCompen.Name = "label_LowAshColorCompen";
            this.label_LowAshColorCompen.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCompen.TabIndex = 370;
            this.label_LowAshColorCompen.Text = "竖条改善";
            // 
            // panel_EnhancedMode
            // 
            this.panel_EnhancedMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode1);
            this.panel_EnhancedMode.Controls.Add(this.checkBox_EnableEnhancedMode);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode3);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode4);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode2);
            this.panel_EnhancedMode.Location = new System.Drawing.Point(7, 769);
            this.panel_EnhancedMode.Name = "panel_EnhancedMode";
            this.panel_EnhancedMode.Size = new System.Drawing.Size(585, 76);
            this.panel_EnhancedMode.TabIndex = 369;
            // 
            // crystalButton_EnhancedMode1
            // 
            this.crystalButton_EnhancedMode1.AutoEllipsis = true;
            this.crystalButton_EnhancedMode1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage")));
            this.crystalButton_EnhancedMode1.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode1.Enabled = false;
            this.crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.Location = new System.Drawing.Point(71, 36);
            this.crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            this.crystalButton_EnhancedMode1.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_EnhancedMode1.TabIndex = 364;
            this.crystalButton_EnhancedMode1.TabStop = false;
            this.crystalButton_EnhancedMode1.Text = "增强模式1";
            this.crystalButton_EnhancedMode1.ToolTipText = null;
            this.crystalButton_EnhancedMode1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode1.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // checkBox_EnableEnhancedMode
            // 
            this.checkBox_EnableEnhancedMode.AutoEllipsis = true;
            this.checkBox_EnableEnhancedMode.Location = new System.Drawing.Point(9, 12);
            this.checkBox_EnableEnhancedMode.Name = "checkBox_EnableEnhancedMode";
            this.checkBox_EnableEnhancedMode.Size = new System.Drawing.Size(158, 18);
            this.checkBox_EnableEnhancedMode.TabIndex = 368;
            this.checkBox_EnableEnhancedMode.Text = "去除坏点增强模式使能";
            this.checkBox_EnableEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_EnableEnhancedMode.CheckedChanged += new System.EventHandler(this.checkBox_EnableEnhancedMode_CheckedChanged);
            // 
            // crystalButton_EnhancedMode3
            // 
            this.crystalButton_EnhancedMode3.AutoEllipsis = true;
            this.crystalButton_EnhancedMode3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage")));
            this.crystalButton_EnhancedMode3.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode3.Enabled = false;
            this.crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.Location = new System.Drawing.Point(307, 36);
            this.crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            this.crystalButton_EnhancedMode3.Size = new System.Drawing.Size(88, 28);
            this.crystalButton_EnhancedMode3.TabIndex = 366;
            this.crystalButton_EnhancedMode3.TabStop = false;
            this.crystalButton_EnhancedMode3.Text = "增强模式3";
            this.crystalButton_EnhancedMode3.ToolTipText = null;
            this.crystalButton_EnhancedMode3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode3.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // crystalButton_EnhancedMode4
            // 
            this.crystalButton_EnhancedMode4.AutoEllipsis = true;
            this.crystalButton_EnhancedMode4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage")));
            this.crystalButton_EnhancedMode4.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode4.Enabled = false;
            this.crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.Location = new System.Drawing.Point(425, 33);
            this.crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            this.crystalButton_EnhancedMode4.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_EnhancedMode4.TabIndex = 367;
            this.crystalButton_EnhancedMode4.TabStop = false;
            this.crystalButton_EnhancedMode4.Text = "增强模式4";
            this.crystalButton_EnhancedMode4.ToolTipText = null;
            this.crystalButton_EnhancedMode4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode4.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // crystalButton_EnhancedMode2
            // 
            this.crystalButton_EnhancedMode2.AutoEllipsis = true;
            this.crystalButton_EnhancedMode2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage")));
            this.crystalButton_EnhancedMode2.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.crystalButton_EnhancedMode2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode2.Enabled = false;
            this.crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.Location = new System.Drawing.Point(186, 36);
            this.crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            this.crystalButton_EnhancedMode2.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_EnhancedMode2.TabIndex = 365;
            this.crystalButton_EnhancedMode2.TabStop = false;
            this.crystalButton_EnhancedMode2.Text = "增强模式2";
            this.crystalButton_EnhancedMode2.ToolTipText = null;
            this.crystalButton_EnhancedMode2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode2.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // numericUpDown_BLowGrayEdit
            // 
            this.numericUpDown_BLowGrayEdit.Location = new System.Drawing.Point(462, 629);
            this.numericUpDown_BLowGrayEdit.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayEdit.Name = "numericUpDown_BLowGrayEdit";
            this.numericUpDown_BLowGrayEdit.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayEdit.TabIndex = 363;
            this.numericUpDown_BLowGrayEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayEdit
            // 
            this.numericUpDown_GLowGrayEdit.Location = new System.Drawing.Point(308, 629);
            this.numericUpDown_GLowGrayEdit.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayEdit.Name = "numericUpDown_GLowGrayEdit";
            this.numericUpDown_GLowGrayEdit.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayEdit.TabIndex = 362;
            this.numericUpDown_GLowGrayEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayEdit
            // 
            this.numericUpDown_RLowGrayEdit.Location = new System.Drawing.Point(156, 628);
            this.numericUpDown_RLowGrayEdit.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayEdit.Name = "numericUpDown_RLowGrayEdit";
            this.numericUpDown_RLowGrayEdit.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayEdit.TabIndex = 361;
            this.numericUpDown_RLowGrayEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowGrayEdit
            // 
            this.label_LowGrayEdit.AutoEllipsis = true;
            this.label_LowGrayEdit.Location = new System.Drawing.Point(15, 631);
            this.label_LowGrayEdit.Name = "label_LowGrayEdit";
            this.label_LowGrayEdit.Size = new System.Drawing.Size(109, 18);
            this.label_LowGrayEdit.TabIndex = 360;
            this.label_LowGrayEdit.Text = "低灰色块修正：";
            // 
            // label83213
            // 
            this.label83213.Location = new System.Drawing.Point(548, 602);
            this.label83213.Name = "label83213";
            this.label83213.Size = new System.Drawing.Size(55, 18);
            this.label83213.TabIndex = 359;
            this.label83213.Text = "5";
            // 
            // numericUpDown_LowAdujust5B
            // 
            this.numericUpDown_LowAdujust5B.Location = new System.Drawing.Point(462, 598);
            this.numericUpDown_LowAdujust5B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust5B.Name = "numericUpDown_LowAdujust5B";
            this.numericUpDown_LowAdujust5B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAdujust5B.TabIndex = 356;
            // 
            // numericUpDown_LowAdujust5R
            // 
            this.numericUpDown_LowAdujust5R.Location = new System.Drawing.Point(157, 599);
            this.numericUpDown_LowAdujust5R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust5R.Name = "numericUpDown_LowAdujust5R";
            this.numericUpDown_LowAdujust5R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust5R.TabIndex = 358;
            // 
            // numericUpDown_LowAdujust5G
            // 
            this.numericUpDown_LowAdujust5G.Location = new System.Drawing.Point(308, 598);
            this.numericUpDown_LowAdujust5G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust5G.Name = "numericUpDown_LowAdujust5G";
            this.numericUpDown_LowAdujust5G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust5G.TabIndex = 357;
            // 
            // label73213
            // 
            this.label73213.Location = new System.Drawing.Point(548, 575);
            this.label73213.Name = "label73213";
            this.label73213.Size = new System.Drawing.Size(55, 18);
            this.label73213.TabIndex = 355;
            this.label73213.Text = "4";
            // 
            // numericUpDown_LowAdujust4B
            // 
            this.numericUpDown_LowAdujust4B.Location = new System.Drawing.Point(462, 571);
            this.numericUpDown_LowAdujust4B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust4B.Name = "numericUpDown_LowAdujust4B";
            this.numericUpDown_LowAdujust4B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAdujust4B.TabIndex = 352;
            // 
            // numericUpDown_LowAdujust4R
            // 
            this.numericUpDown_LowAdujust4R.Location = new System.Drawing.Point(157, 572);
            this.numericUpDown_LowAdujust4R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust4R.Name = "numericUpDown_LowAdujust4R";
            this.numericUpDown_LowAdujust4R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust4R.TabIndex = 354;
            // 
            // numericUpDown_LowAdujust4G
            // 
            this.numericUpDown_LowAdujust4G.Location = new System.Drawing.Point(308, 571);
            this.numericUpDown_LowAdujust4G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust4G.Name = "numericUpDown_LowAdujust4G";
            this.numericUpDown_LowAdujust4G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust4G.TabIndex = 353;
            // 
            // label63123
            // 
            this.label63123.Location = new System.Drawing.Point(548, 548);
            this.label63123.Name = "label63123";
            this.label63123.Size = new System.Drawing.Size(55, 18);
            this.label63123.TabIndex = 351;
            this.label63123.Text = "3";
            // 
            // numericUpDown_LowAdujust3B
            // 
            this.numericUpDown_LowAdujust3B.Location = new System.Drawing.Point(462, 544);
            this.numericUpDown_LowAdujust3B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust3B.Name = "numericUpDown_LowAdujust3B";
            this.numericUpDown_LowAdujust3B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAdujust3B.TabIndex = 348;
            // 
            // numericUpDown_LowAdujust3R
            // 
            this.numericUpDown_LowAdujust3R.Location = new System.Drawing.Point(157, 545);
            this.numericUpDown_LowAdujust3R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust3R.Name = "numericUpDown_LowAdujust3R";
            this.numericUpDown_LowAdujust3R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust3R.TabIndex = 350;
            // 
            // numericUpDown_LowAdujust3G
            // 
            this.numericUpDown_LowAdujust3G.Location = new System.Drawing.Point(308, 544);
            this.numericUpDown_LowAdujust3G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust3G.Name = "numericUpDown_LowAdujust3G";
            this.numericUpDown_LowAdujust3G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust3G.TabIndex = 349;
            // 
            // label53122
            // 
            this.label53122.Location = new System.Drawing.Point(548, 521);
            this.label53122.Name = "label53122";
            this.label53122.Size = new System.Drawing.Size(55, 18);
            this.label53122.TabIndex = 347;
            this.label53122.Text = "2";
            // 
            // numericUpDown_LowAdujust2B
            // 
            this.numericUpDown_LowAdujust2B.Location = new System.Drawing.Point(462, 517);
            this.numericUpDown_LowAdujust2B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust2B.Name = "numericUpDown_LowAdujust2B";
            this.numericUpDown_LowAdujust2B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAdujust2B.TabIndex = 344;
            // 
            // numericUpDown_LowAdujust2R
            // 
            this.numericUpDown_LowAdujust2R.Location = new System.Drawing.Point(157, 518);
            this.numericUpDown_LowAdujust2R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust2R.Name = "numericUpDown_LowAdujust2R";
            this.numericUpDown_LowAdujust2R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust2R.TabIndex = 346;
            // 
            // numericUpDown_LowAdujust2G
            // 
            this.numericUpDown_LowAdujust2G.Location = new System.Drawing.Point(308, 517);
            this.numericUpDown_LowAdujust2G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust2G.Name = "numericUpDown_LowAdujust2G";
            this.numericUpDown_LowAdujust2G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust2G.TabIndex = 345;
            // 
            // label4312
            // 
            this.label4312.Location = new System.Drawing.Point(548, 494);
            this.label4312.Name = "label4312";
            this.label4312.Size = new System.Drawing.Size(55, 18);
            this.label4312.TabIndex = 343;
            this.label4312.Text = "1";
            // 
            // Lasbsable
            // 
            this.Lasbsable.AutoEllipsis = true;
            this.Lasbsable.Location = new System.Drawing.Point(10, 495);
            this.Lasbsable.Name = "Lasbsable";
            this.Lasbsable.Size = new System.Drawing.Size(93, 18);
            this.Lasbsable.TabIndex = 342;
            this.Lasbsable.Text = "低灰逐级可调：";
            // 
            // numericUpDown_LowAdujust1B
            // 
            this.numericUpDown_LowAdujust1B.Location = new System.Drawing.Point(462, 490);
            this.numericUpDown_LowAdujust1B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust1B.Name = "numericUpDown_LowAdujust1B";
            this.numericUpDown_LowAdujust1B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAdujust1B.TabIndex = 339;
            // 
            // numericUpDown_LowAdujust1R
            // 
            this.numericUpDown_LowAdujust1R.Location = new System.Drawing.Point(157, 491);
            this.numericUpDown_LowAdujust1R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust1R.Name = "numericUpDown_LowAdujust1R";
            this.numericUpDown_LowAdujust1R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust1R.TabIndex = 341;
            // 
            // numericUpDown_LowAdujust1G
            // 
            this.numericUpDown_LowAdujust1G.Location = new System.Drawing.Point(308, 490);
            this.numericUpDown_LowAdujust1G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAdujust1G.Name = "numericUpDown_LowAdujust1G";
            this.numericUpDown_LowAdujust1G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAdujust1G.TabIndex = 340;
            // 
            // label_ElectricityAmend
            // 
            this.label_ElectricityAmend.AutoEllipsis = true;
            this.label_ElectricityAmend.Location = new System.Drawing.Point(11, 468);
            this.label_ElectricityAmend.Name = "label_ElectricityAmend";
            this.label_ElectricityAmend.Size = new System.Drawing.Size(109, 18);
            this.label_ElectricityAmend.TabIndex = 338;
            this.label_ElectricityAmend.Text = "电流修正：";
            // 
            // numericUpDown_ElectricityAmendB
            // 
            this.numericUpDown_ElectricityAmendB.Location = new System.Drawing.Point(462, 463);
            this.numericUpDown_ElectricityAmendB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendB.Name = "numericUpDown_ElectricityAmendB";
            this.numericUpDown_ElectricityAmendB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_ElectricityAmendB.TabIndex = 335;
            this.numericUpDown_ElectricityAmendB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ElectricityAmendR
            // 
            this.numericUpDown_ElectricityAmendR.Location = new System.Drawing.Point(157, 464);
            this.numericUpDown_ElectricityAmendR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendR.Name = "numericUpDown_ElectricityAmendR";
            this.numericUpDown_ElectricityAmendR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_ElectricityAmendR.TabIndex = 337;
            this.numericUpDown_ElectricityAmendR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ElectricityAmendG
            // 
            this.numericUpDown_ElectricityAmendG.Location = new System.Drawing.Point(308, 463);
            this.numericUpDown_ElectricityAmendG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ElectricityAmendG.Name = "numericUpDown_ElectricityAmendG";
            this.numericUpDown_ElectricityAmendG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_ElectricityAmendG.TabIndex = 336;
            this.numericUpDown_ElectricityAmendG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowRefershMode
            // 
            this.label_LowRefershMode.AutoEllipsis = true;
            this.label_LowRefershMode.Location = new System.Drawing.Point(11, 441);
            this.label_LowRefershMode.Name = "label_LowRefershMode";
            this.label_LowRefershMode.Size = new System.Drawing.Size(109, 18);
            this.label_LowRefershMode.TabIndex = 334;
            this.label_LowRefershMode.Text = "低灰刷新模式：";
            // 
            // numericUpDown_LowRefershModeR
            // 
            this.numericUpDown_LowRefershModeR.Location = new System.Drawing.Point(157, 437);
            this.numericUpDown_LowRefershModeR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowRefershModeR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowRefershModeR.Name = "numericUpDown_LowRefershModeR";
            this.numericUpDown_LowRefershModeR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowRefershModeR.TabIndex = 333;
            this.numericUpDown_LowRefershModeR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BKneeVoltage
            // 
            this.numericUpDown_BKneeVoltage.Location = new System.Drawing.Point(462, 354);
            this.numericUpDown_BKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BKneeVoltage.Name = "numericUpDown_BKneeVoltage";
            this.numericUpDown_BKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BKneeVoltage.TabIndex = 330;
            // 
            // numericUpDown_GKneeVoltage
            // 
            this.numericUpDown_GKneeVoltage.Location = new System.Drawing.Point(307, 355);
            this.numericUpDown_GKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GKneeVoltage.Name = "numericUpDown_GKneeVoltage";
            this.numericUpDown_GKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GKneeVoltage.TabIndex = 329;
            // 
            // numericUpDown_RKneeVoltage
            // 
            this.numericUpDown_RKneeVoltage.Location = new System.Drawing.Point(156, 356);
            this.numericUpDown_RKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RKneeVoltage.Name = "numericUpDown_RKneeVoltage";
            this.numericUpDown_RKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RKneeVoltage.TabIndex = 328;
            // 
            // checkBox_TheFirstLineEn2
            // 
            this.checkBox_TheFirstLineEn2.AutoEllipsis = true;
            this.checkBox_TheFirstLineEn2.Location = new System.Drawing.Point(543, 227);
            this.checkBox_TheFirstLineEn2.Name = "checkBox_TheFirstLineEn2";
            this.checkBox_TheFirstLineEn2.Size = new System.Drawing.Size(65, 18);
            this.checkBox_TheFirstLineEn2.TabIndex = 327;
            this.checkBox_TheFirstLineEn2.Text = "启用";
            this.checkBox_TheFirstLineEn2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BTheFirstLineEn2
            // 
            this.numericUpDown_BTheFirstLineEn2.Location = new System.Drawing.Point(458, 225);
            this.numericUpDown_BTheFirstLineEn2.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineEn2.Name = "numericUpDown_BTheFirstLineEn2";
            this.numericUpDown_BTheFirstLineEn2.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineEn2.TabIndex = 326;
            this.numericUpDown_BTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineEn2
            // 
            this.numericUpDown_GTheFirstLineEn2.Location = new System.Drawing.Point(304, 225);
            this.numericUpDown_GTheFirstLineEn2.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineEn2.Name = "numericUpDown_GTheFirstLineEn2";
            this.numericUpDown_GTheFirstLineEn2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineEn2.TabIndex = 325;
            this.numericUpDown_GTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineEn2
            // 
            this.numericUpDown_RTheFirstLineEn2.Location = new System.Drawing.Point(153, 225);
            this.numericUpDown_RTheFirstLineEn2.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineEn2.Name = "numericUpDown_RTheFirstLineEn2";
            this.numericUpDown_RTheFirstLineEn2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineEn2.TabIndex = 324;
            this.numericUpDown_RTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineEn2
            // 
            this.label_TheFirstLineEn2.AutoEllipsis = true;
            this.label_TheFirstLineEn2.Location = new System.Drawing.Point(10, 228);
            this.label_TheFirstLineEn2.Name = "label_TheFirstLineEn2";
            this.label_TheFirstLineEn2.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineEn2.TabIndex = 323;
            this.label_TheFirstLineEn2.Text = "第一行偏暗补偿增强2：";
            // 
            // numericUpDown_BTheFirstLineEn1
            // 
            this.numericUpDown_BTheFirstLineEn1.Location = new System.Drawing.Point(459, 198);
            this.numericUpDown_BTheFirstLineEn1.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineEn1.Name = "numericUpDown_BTheFirstLineEn1";
            this.numericUpDown_BTheFirstLineEn1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineEn1.TabIndex = 322;
            this.numericUpDown_BTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineEn1
            // 
            this.numericUpDown_GTheFirstLineEn1.Location = new System.Drawing.Point(305, 198);
            this.numericUpDown_GTheFirstLineEn1.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineEn1.Name = "numericUpDown_GTheFirstLineEn1";
            this.numericUpDown_GTheFirstLineEn1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineEn1.TabIndex = 321;
            this.numericUpDown_GTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineEn1
            // 
            this.numericUpDown_RTheFirstLineEn1.Location = new System.Drawing.Point(154, 198);
            this.numericUpDown_RTheFirstLineEn1.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineEn1.Name = "numericUpDown_RTheFirstLineEn1";
            this.numericUpDown_RTheFirstLineEn1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineEn1.TabIndex = 320;
            this.numericUpDown_RTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineEn1
            // 
            this.label_TheFirstLineEn1.AutoEllipsis = true;
            this.label_TheFirstLineEn1.Location = new System.Drawing.Point(11, 201);
            this.label_TheFirstLineEn1.Name = "label_TheFirstLineEn1";
            this.label_TheFirstLineEn1.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineEn1.TabIndex = 319;
            this.label_TheFirstLineEn1.Text = "第一行偏暗补偿增强1：";
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningB
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Location = new System.Drawing.Point(457, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningB";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.TabIndex = 318;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningG
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Location = new System.Drawing.Point(303, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningG";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.TabIndex = 317;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningR
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Location = new System.Drawing.Point(152, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningR";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.TabIndex = 316;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineSlantsDarkCompensationTuning
            // 
            this.label_TheFirstLineSlantsDarkCompensationTuning.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Location = new System.Drawing.Point(9, 145);
            this.label_TheFirstLineSlantsDarkCompensationTuning.Name = "label_TheFirstLineSlantsDarkCompensationTuning";
            this.label_TheFirstLineSlantsDarkCompensationTuning.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTuning.TabIndex = 315;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Text = "第一行偏暗补偿微调：";
            // 
            // checkBox_TestGainEn
            // 
            this.checkBox_TestGainEn.AutoEllipsis = true;
            this.checkBox_TestGainEn.Location = new System.Drawing.Point(16, 745);
            this.checkBox_TestGainEn.Name = "checkBox_TestGainEn";
            this.checkBox_TestGainEn.Size = new System.Drawing.Size(105, 18);
            this.checkBox_TestGainEn.TabIndex = 314;
            this.checkBox_TestGainEn.Text = "启动电流验证";
            this.checkBox_TestGainEn.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(459, 687);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 313;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(305, 688);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 312;
            // 
            // checkBox_GradientoptimizationProR
            // 
            this.checkBox_GradientoptimizationProR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProR.Location = new System.Drawing.Point(156, 385);
            this.checkBox_GradientoptimizationProR.Name = "checkBox_GradientoptimizationProR";
            this.checkBox_GradientoptimizationProR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationProR.TabIndex = 305;
            this.checkBox_GradientoptimizationProR.Text = "增强";
            this.checkBox_GradientoptimizationProR.UseVisualStyleBackColor = true;
            // 
            // checkBox_Gradientop5959timizationR
            // 
            this.checkBox_Gradientop5959timizationR.AutoEllipsis = true;
            this.checkBox_Gradientop5959timizationR.Location = new System.Drawing.Point(132, 494);
            this.checkBox_Gradientop5959timizationR.Name = "checkBox_Gradientop5959timizationR";
            this.checkBox_Gradientop5959timizationR.Size = new System.Drawing.Size(21, 18);
            this.checkBox_Gradientop5959timizationR.TabIndex = 304;
            this.checkBox_Gradientop5959timizationR.UseVisualStyleBackColor = true;
            this.checkBox_Gradientop5959timizationR.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // label_OptimizationGradient
            // 
            this.label_OptimizationGradient.AutoEllipsis = true;
            this.label_OptimizationGradient.Location = new System.Drawing.Point(12, 386);
            this.label_OptimizationGradient.Name = "label_OptimizationGradient";
            this.label_OptimizationGradient.Size = new System.Drawing.Size(109, 18);
            this.label_OptimizationGradient.TabIndex = 303;
            this.label_OptimizationGradient.Text = "渐变优化：";
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(155, 252);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 302;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(10, 252);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(109, 18);
            this.label_CoupledEnhancementModeEn.TabIndex = 301;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式：";
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(12, 302);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2.TabIndex = 300;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2：";
            // 
            // numericUpDown_SlowlyOpenR
            // 
            this.numericUpDown_SlowlyOpenR.Location = new System.Drawing.Point(156, 326);
            this.numericUpDown_SlowlyOpenR.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenR.Name = "numericUpDown_SlowlyOpenR";
            this.numericUpDown_SlowlyOpenR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenR.TabIndex = 294;
            this.numericUpDown_SlowlyOpenR.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_SlowlyOpenG
            // 
            this.numericUpDown_SlowlyOpenG.Location = new System.Drawing.Point(307, 326);
            this.numericUpDown_SlowlyOpenG.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenG.Name = "numericUpDown_SlowlyOpenG";
            this.numericUpDown_SlowlyOpenG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenG.TabIndex = 293;
            this.numericUpDown_SlowlyOpenG.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_SlowlyOpenB
            // 
            this.numericUpDown_SlowlyOpenB.Location = new System.Drawing.Point(461, 327);
            this.numericUpDown_SlowlyOpenB.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenB.Name = "numericUpDown_SlowlyOpenB";
            this.numericUpDown_SlowlyOpenB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SlowlyOpenB.TabIndex = 292;
            this.numericUpDown_SlowlyOpenB.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // checkBox_TheFirstLineB
            // 
            this.checkBox_TheFirstLineB.AutoEllipsis = true;
            this.checkBox_TheFirstLineB.Location = new System.Drawing.Point(542, 198);
            this.checkBox_TheFirstLineB.Name = "checkBox_TheFirstLineB";
            this.checkBox_TheFirstLineB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_TheFirstLineB.TabIndex = 288;
            this.checkBox_TheFirstLineB.Text = "微调";
            this.checkBox_TheFirstLineB.UseVisualStyleBackColor = true;
            // 
            // checkBox_TheFirstLineG
            // 
            this.checkBox_TheFirstLineG.AutoEllipsis = true;
            this.checkBox_TheFirstLineG.Location = new System.Drawing.Point(388, 197);
            this.checkBox_TheFirstLineG.Name = "checkBox_TheFirstLineG";
            this.checkBox_TheFirstLineG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_TheFirstLineG.TabIndex = 287;
            this.checkBox_TheFirstLineG.Text = "微调";
            this.checkBox_TheFirstLineG.UseVisualStyleBackColor = true;
            // 
            // checkBox_TheFirstLineR
            // 
            this.checkBox_TheFirstLineR.AutoEllipsis = true;
            this.checkBox_TheFirstLineR.Location = new System.Drawing.Point(234, 198);
            this.checkBox_TheFirstLineR.Name = "checkBox_TheFirstLineR";
            this.checkBox_TheFirstLineR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_TheFirstLineR.TabIndex = 286;
            this.checkBox_TheFirstLineR.Text = "微调";
            this.checkBox_TheFirstLineR.UseVisualStyleBackColor = true;
            // 
            // comboBox_DisplayMode
            // 
            this.comboBox_DisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayMode.FormattingEnabled = true;
            this.comboBox_DisplayMode.Location = new System.Drawing.Point(156, 658);
            this.comboBox_DisplayMode.Name = "comboBox_DisplayMode";
            this.comboBox_DisplayMode.Size = new System.Drawing.Size(103, 20);
            this.comboBox_DisplayMode.TabIndex = 278;
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.AutoEllipsis = true;
            this.label_DisplayMode.Location = new System.Drawing.Point(16, 660);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(109, 18);
            this.label_DisplayMode.TabIndex = 277;
            this.label_DisplayMode.Text = "显示模式";
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(13, 412);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCastCompensation.TabIndex = 280;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(459, 170);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(156, 687);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(9, 175);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(461, 270);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(14, 690);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(154, 171);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(462, 407);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            this.numericUpDown_BLowAshColorCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(305, 171);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(157, 408);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            this.numericUpDown_RLowAshColorCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(307, 271);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(308, 407);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            this.numericUpDown_GLowAshColorCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(457, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(303, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(156, 850);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            // 注册 Click
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(14, 851);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            // 注册 Click
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.CheckBox_EnableToRemoveBadPoints_Click);
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(11, 359);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.AutoEllipsis = true;
            this.label_SlowlyOpen.Location = new System.Drawing.Point(11, 329);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(109, 18);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(238, 302);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(389, 301);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(545, 301);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(55, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(155, 298);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(307, 299);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(461, 299);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(11, 274);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(156, 272);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(152, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 62);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(457, 114);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(457, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(303, 113);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(152, 114);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshUniformityR
            // 
            this.numericUpDown_LowAshUniformityR.Location = new System.Drawing.Point(152, 87);
            this.numericUpDown_LowAshUniformityR.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformityR.Name = "numericUpDown_LowAshUniformityR";
            this.numericUpDown_LowAshUniformityR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformityR.TabIndex = 198;
            this.numericUpDown_LowAshUniformityR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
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
            this.label_TheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(7, 116);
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
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(7, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 415);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 580);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            // 注册 Click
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 582);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 582);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 201;
            // 注册  VisibleChanged
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.Panel_Expert_VisibleChanged);
            // 
            // UC_ICND3065Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND3065Extend";
            this.Size = new System.Drawing.Size(1272, 613);
            this.Load += new System.EventHandler(this.UC_ICND3065Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVerticalImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVerticalImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVerticalImprove)).EndInit();
            this.panel_EnhancedMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust5G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust4G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAdujust1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ElectricityAmendG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowRefershModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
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

        /// <summary>
        /// 扩展的寄存器参数 
        /// </summary>
        private DataGridView dataGridView_RegistorList;

        #region 普通模式控件
        private Panel panel_Oridinary;
        #endregion
        private NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private NumericUpDown numericUpDown_BShadowEliminationTime;
        private NumericUpDown numericUpDown_GShadowEliminationTime;
        #region  去除坏点增强模式
        private CrystalButton crystalButton_GetRidOfTheBadPoints;
        private CheckBox checkBox_EnableToRemoveBadPoints;
        #endregion
        private Label label_KneeVoltage;
        private Label label_SlowlyOpen;
        private CheckBox checkBox_REnableCouplingToAdjust;
        private CheckBox checkBox_GEnableCouplingToAdjust;
        private CheckBox checkBox_BEnableCouplingToAdjust;
        private NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private Label label_CrossCouplingToAdjust;
        private NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private NumericUpDown numericUpDown_BLowAshColorCompensation;
        private NumericUpDown numericUpDown_GLowAshColorCompensation;
        private NumericUpDown numericUpDown_RLowAshColorCompensation;
        private NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private Label label_TheFirstLineSlantsDarkCompensationTime;
        private NumericUpDown numericUpDown_RShadowEliminationTime;
        private Label label_ShadowEliminationTime;
        private Label label_ShadowEliminationLevel1;
        private NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_BShadowEliminationLevel;
        private NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private NumericUpDown numericUpDown_LowAshUniformityR;
        private NumericUpDown numericUpDown_GShadowEliminationLevel;
        private NumericUpDown numericUpDown_RShadowEliminationLevel;
        private Label label_RedReg;
        private Label label_GreenReg;
        private Label label_TheFirstSweepDarkCompensation;
        private Label label_BlueReg;
        private Label label_LowAshUniformity;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private Label label_BlackScreenEnergySaving;
        private ComboBoxWithTooltip comboBox_BlackScreenEnergySavingR;
        private ComboBoxWithTooltip comboBox_DisplayMode;
        private Label label_DisplayMode;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CrystalButton crystalButton_DefalutValue;
        private Label label_LowAshColorCastCompensation;
        #region 高级模式控件
        private Panel panel_Expert;
        #endregion
        private NumericUpDown numericUpDown_SlowlyOpenR;
        private NumericUpDown numericUpDown_SlowlyOpenG;
        private NumericUpDown numericUpDown_SlowlyOpenB;
        private Label label_EnableCouplingToAdjust2;
        private CheckBox checkBox_CouplingEnhancedMode;
        private Label label_CoupledEnhancementModeEn;
        private CheckBox checkBox_GradientoptimizationProR;
        private Label label_OptimizationGradient;
        private CheckBox checkBox_Gradientop5959timizationR;
        private ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private CheckBox checkBox_TestGainEn;
        private Label label_TheFirstLineSlantsDarkCompensationTuning;
        private NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningB;
        private NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningG;
        private NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningR;
        private CheckBox checkBox_TheFirstLineEn2;
        private NumericUpDown numericUpDown_BTheFirstLineEn2;
        private NumericUpDown numericUpDown_GTheFirstLineEn2;
        private NumericUpDown numericUpDown_RTheFirstLineEn2;
        private Label label_TheFirstLineEn2;
        private NumericUpDown numericUpDown_BTheFirstLineEn1;
        private NumericUpDown numericUpDown_GTheFirstLineEn1;
        private NumericUpDown numericUpDown_RTheFirstLineEn1;
        private Label label_TheFirstLineEn1;
        private CheckBox checkBox_TheFirstLineB;
        private CheckBox checkBox_TheFirstLineG;
        private CheckBox checkBox_TheFirstLineR;
        private NumericUpDown numericUpDown_BKneeVoltage;
        private NumericUpDown numericUpDown_GKneeVoltage;
        private NumericUpDown numericUpDown_RKneeVoltage;
        private Label Lasbsable;
        private NumericUpDown numericUpDown_LowAdujust1B;
        private NumericUpDown numericUpDown_LowAdujust1R;
        private NumericUpDown numericUpDown_LowAdujust1G;
        private Label label_ElectricityAmend;
        private NumericUpDown numericUpDown_ElectricityAmendB;
        private NumericUpDown numericUpDown_ElectricityAmendR;
        private NumericUpDown numericUpDown_ElectricityAmendG;
        private Label label_LowRefershMode;
        private NumericUpDown numericUpDown_LowRefershModeR;
        private Label label83213;
        private NumericUpDown numericUpDown_LowAdujust5B;
        private NumericUpDown numericUpDown_LowAdujust5R;
        private NumericUpDown numericUpDown_LowAdujust5G;
        private Label label73213;
        private NumericUpDown numericUpDown_LowAdujust4B;
        private NumericUpDown numericUpDown_LowAdujust4R;
        private NumericUpDown numericUpDown_LowAdujust4G;
        private Label label63123;
        private NumericUpDown numericUpDown_LowAdujust3B;
        private NumericUpDown numericUpDown_LowAdujust3R;
        private NumericUpDown numericUpDown_LowAdujust3G;
        private Label label53122;
        private NumericUpDown numericUpDown_LowAdujust2B;
        private NumericUpDown numericUpDown_LowAdujust2R;
        private NumericUpDown numericUpDown_LowAdujust2G;
        private Label label4312;
        private NumericUpDown numericUpDown_BLowGrayEdit;
        private NumericUpDown numericUpDown_GLowGrayEdit;
        private NumericUpDown numericUpDown_RLowGrayEdit;
        private Label label_LowGrayEdit;
        #region  增强模式
        private PopButton crystalButton_EnhancedMode4;
        private PopButton crystalButton_EnhancedMode3;
        private PopButton crystalButton_EnhancedMode2;
        private PopButton crystalButton_EnhancedMode1;
        private CheckBox checkBox_EnableEnhancedMode;
        private Panel panel_EnhancedMode;
        #endregion
        private NumericUpDown numericUpDown_BVerticalImprove;
        private NumericUpDown numericUpDown_GVerticalImprove;
        private NumericUpDown numericUpDown_RVerticalImprove;
        private Label label_LowAshColorCompen;
    }
}
