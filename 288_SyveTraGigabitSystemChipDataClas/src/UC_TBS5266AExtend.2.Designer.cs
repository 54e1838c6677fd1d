using Nova.Control;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_TBS5266AExtend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_HiddenOptimizationTwoB = new System.Windows.Forms.CheckBox();
            this.checkBox_HiddenOptimizationTwoG = new System.Windows.Forms.CheckBox();
            this.checkBox_HiddenOptimizationTwoR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_HiddenOptimizationOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenOptimizationOneG = new System.Windows.Forms.NumericUpDown();
            this.label_HiddenOptimizationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_HiddenOptimizationOneR = new System.Windows.Forms.NumericUpDown();
            this.label_HiddenOptimizationOne = new System.Windows.Forms.Label();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenCircuitCheckVoltageLevel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_EnergySaving = new System.Windows.Forms.Label();
            this.comboBox_LowPowerMode = new System.Windows.Forms.ComboBox();
            this.numericUpDown_TestGrade = new System.Windows.Forms.NumericUpDown();
            this.label_TestGrade = new System.Windows.Forms.Label();
            this.numericUpDown_EnableCouplingToAdjust3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnableCouplingToAdjust3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnableCouplingToAdjust3R = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust3 = new System.Windows.Forms.Label();
            this.numericUpDown_EnableCouplingToAdjust2B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnableCouplingToAdjust2G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization3R = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization3 = new System.Windows.Forms.Label();
            this.numericUpDown_GradualTransitionOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization1 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationEnModelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationEnModelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationEnModelR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.numericUpDown_CurrentGearB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGearG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGearR = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.numericUpDown_KneeVoltageB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_KneeVoltageG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_KneeVoltageR = new System.Windows.Forms.NumericUpDown();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayBrightComps1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayBrightComps1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayBrightComps1R = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayBrightComps1 = new System.Windows.Forms.Label();
            this.numericUpDown_LowgrayBrightCompensationTimeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensationTimeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensationTimeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label_LowgrayBrightCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshColorCastCompensation3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensation3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensation3R = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_CouplingOptimization1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankTimeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankTimeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankTimeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization2B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionTwoB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationElectricB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimization1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization2G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionTwoG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionOneG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationElectricG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimization2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionTwoR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionOneR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimization1R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnableCouplingToAdjust2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationElectricR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.checkBox_OpenCurrentCheck = new System.Windows.Forms.CheckBox();
            this.label_GradualTransitionOptimization2 = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionTwo = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionOne = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust2 = new System.Windows.Forms.Label();
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationElectric = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.crystalButton_OpenCircuitTest = new Nova.Control.CrystalButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox_MGEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BitShift = new System.Windows.Forms.NumericUpDown();
            this.label_MaxPAM = new System.Windows.Forms.Label();
            this.label_BitShift = new System.Windows.Forms.Label();
            this.label_PWMBitWidth = new System.Windows.Forms.Label();
            this.numericUpDown_MaxPAM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PWMBitWidth = new System.Windows.Forms.NumericUpDown();
            this.label_PAMBitWidth = new System.Windows.Forms.Label();
            this.numericUpDown_MinPAM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PAMBitWidth = new System.Windows.Forms.NumericUpDown();
            this.label_MinPAM = new System.Windows.Forms.Label();
            this.label_BitBase = new System.Windows.Forms.Label();
            this.numericUpDown_BitBase = new System.Windows.Forms.NumericUpDown();
            this.label_MG = new System.Windows.Forms.Label();
            this.numericUpDown_MG = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboBox_ShortDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_ShortDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.label_ThreadHold1 = new System.Windows.Forms.Label();
            this.crystalButton_ShortCircuitTest = new Nova.Control.CrystalButton();
            this.checkBox_OpenShortCircuitProtection = new System.Windows.Forms.CheckBox();
            this.comboBox_ShortDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneR)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricR)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxPAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMBitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PAMBitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MG)).BeginInit();
            this.panel4.SuspendLayout();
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
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoB);
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoG);
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoR);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneG);
            this.panel_Normal.Controls.Add(this.label_HiddenOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneR);
            this.panel_Normal.Controls.Add(this.label_HiddenOptimizationOne);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenCircuitCheckVoltageLevel);
            this.panel_Normal.Controls.Add(this.panel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_TestGrade);
            this.panel_Normal.Controls.Add(this.label_TestGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust3R);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust3);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust2B);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust2G);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization3R);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization1);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization1);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationEnModelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationEnModelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationEnModelR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearR);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageB);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageG);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageR);
            this.panel_Normal.Controls.Add(this.label_KneeVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayBrightComps1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayBrightComps1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayBrightComps1R);
            this.panel_Normal.Controls.Add(this.label_LowGrayBrightComps1);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeB);
            this.panel_Normal.Controls.Add(this.numericUpDown4);
            this.panel_Normal.Controls.Add(this.numericUpDown5);
            this.panel_Normal.Controls.Add(this.numericUpDown6);
            this.panel_Normal.Controls.Add(this.label_LowgrayBrightCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensation3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensation3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensation3R);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimization1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankTimeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankTimeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization2B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationElectricB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimization1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization2G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionTwoG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionOneG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationElectricG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimization2R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionTwoR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionOneR);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimization1R);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnableCouplingToAdjust2R);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationElectricR);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization1);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentCheck);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization2);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTwo);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionOne);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust2);
            this.panel_Normal.Controls.Add(this.label_BlankTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationElectric);
            this.panel_Normal.Controls.Add(this.panel2);
            this.panel_Normal.Controls.Add(this.panel3);
            this.panel_Normal.Controls.Add(this.panel4);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 607);
            this.panel_Normal.TabIndex = 278;
            // 
            // checkBox_HiddenOptimizationTwoB
            // 
            this.checkBox_HiddenOptimizationTwoB.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoB.Location = new System.Drawing.Point(453, 114);
            this.checkBox_HiddenOptimizationTwoB.Name = "checkBox_HiddenOptimizationTwoB";
            this.checkBox_HiddenOptimizationTwoB.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoB.TabIndex = 826;
            this.checkBox_HiddenOptimizationTwoB.UseVisualStyleBackColor = true;
            // 
            // checkBox_HiddenOptimizationTwoG
            // 
            this.checkBox_HiddenOptimizationTwoG.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoG.Location = new System.Drawing.Point(302, 114);
            this.checkBox_HiddenOptimizationTwoG.Name = "checkBox_HiddenOptimizationTwoG";
            this.checkBox_HiddenOptimizationTwoG.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoG.TabIndex = 825;
            this.checkBox_HiddenOptimizationTwoG.UseVisualStyleBackColor = true;
            // 
            // checkBox_HiddenOptimizationTwoR
            // 
            this.checkBox_HiddenOptimizationTwoR.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoR.Location = new System.Drawing.Point(153, 114);
            this.checkBox_HiddenOptimizationTwoR.Name = "checkBox_HiddenOptimizationTwoR";
            this.checkBox_HiddenOptimizationTwoR.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoR.TabIndex = 824;
            this.checkBox_HiddenOptimizationTwoR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_HiddenOptimizationOneB
            // 
            this.numericUpDown_HiddenOptimizationOneB.Location = new System.Drawing.Point(453, 83);
            this.numericUpDown_HiddenOptimizationOneB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_HiddenOptimizationOneB.Name = "numericUpDown_HiddenOptimizationOneB";
            this.numericUpDown_HiddenOptimizationOneB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_HiddenOptimizationOneB.TabIndex = 823;
            this.numericUpDown_HiddenOptimizationOneB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_HiddenOptimizationOneG
            // 
            this.numericUpDown_HiddenOptimizationOneG.Location = new System.Drawing.Point(302, 83);
            this.numericUpDown_HiddenOptimizationOneG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_HiddenOptimizationOneG.Name = "numericUpDown_HiddenOptimizationOneG";
            this.numericUpDown_HiddenOptimizationOneG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_HiddenOptimizationOneG.TabIndex = 822;
            this.numericUpDown_HiddenOptimizationOneG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_HiddenOptimizationTwo
            // 
            this.label_HiddenOptimizationTwo.AutoEllipsis = true;
            this.label_HiddenOptimizationTwo.Location = new System.Drawing.Point(9, 114);
            this.label_HiddenOptimizationTwo.Name = "label_HiddenOptimizationTwo";
            this.label_HiddenOptimizationTwo.Size = new System.Drawing.Size(127, 20);
            this.label_HiddenOptimizationTwo.TabIndex = 821;
            this.label_HiddenOptimizationTwo.Text = "消隐优化2";
            // 
            // numericUpDown_HiddenOptimizationOneR
            // 
            this.numericUpDown_HiddenOptimizationOneR.Location = new System.Drawing.Point(153, 83);
            this.numericUpDown_HiddenOptimizationOneR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_HiddenOptimizationOneR.Name = "numericUpDown_HiddenOptimizationOneR";
            this.numericUpDown_HiddenOptimizationOneR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_HiddenOptimizationOneR.TabIndex = 819;
            this.numericUpDown_HiddenOptimizationOneR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_HiddenOptimizationOne
            // 
            this.label_HiddenOptimizationOne.AutoEllipsis = true;
            this.label_HiddenOptimizationOne.Location = new System.Drawing.Point(9, 84);
            this.label_HiddenOptimizationOne.Name = "label_HiddenOptimizationOne";
            this.label_HiddenOptimizationOne.Size = new System.Drawing.Size(127, 20);
            this.label_HiddenOptimizationOne.TabIndex = 820;
            this.label_HiddenOptimizationOne.Text = "消隐优化1";
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            this.comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(456, 545);
            this.comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            this.comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageB.TabIndex = 782;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            this.comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(303, 545);
            this.comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            this.comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageG.TabIndex = 781;
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            this.comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(155, 545);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 780;
            // 
            // label_OpenCircuitCheckVoltageLevel
            // 
            this.label_OpenCircuitCheckVoltageLevel.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(14, 544);
            this.label_OpenCircuitCheckVoltageLevel.Name = "label_OpenCircuitCheckVoltageLevel";
            this.label_OpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitCheckVoltageLevel.TabIndex = 779;
            this.label_OpenCircuitCheckVoltageLevel.Text = "开路检测电压:";
            this.label_OpenCircuitCheckVoltageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_EnergySaving);
            this.panel1.Controls.Add(this.comboBox_LowPowerMode);
            this.panel1.Location = new System.Drawing.Point(8, 488);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(589, 26);
            this.panel1.TabIndex = 778;
            // 
            // label_EnergySaving
            // 
            this.label_EnergySaving.AutoEllipsis = true;
            this.label_EnergySaving.Location = new System.Drawing.Point(4, 4);
            this.label_EnergySaving.Name = "label_EnergySaving";
            this.label_EnergySaving.Size = new System.Drawing.Size(100, 20);
            this.label_EnergySaving.TabIndex = 782;
            this.label_EnergySaving.Text = "低功耗模式";
            this.label_EnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowPowerMode
            // 
            this.comboBox_LowPowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowPowerMode.FormattingEnabled = true;
            this.comboBox_LowPowerMode.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_LowPowerMode.Location = new System.Drawing.Point(146, 3);
            this.comboBox_LowPowerMode.Name = "comboBox_LowPowerMode";
            this.comboBox_LowPowerMode.Size = new System.Drawing.Size(88, 20);
            this.comboBox_LowPowerMode.TabIndex = 781;
            // 
            // numericUpDown_TestGrade
            // 
            this.numericUpDown_TestGrade.Location = new System.Drawing.Point(155, 519);
            this.numericUpDown_TestGrade.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_TestGrade.Name = "numericUpDown_TestGrade";
            this.numericUpDown_TestGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_TestGrade.TabIndex = 776;
            this.numericUpDown_TestGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_TestGrade
            // 
            this.label_TestGrade.AutoEllipsis = true;
            this.label_TestGrade.Location = new System.Drawing.Point(11, 522);
            this.label_TestGrade.Name = "label_TestGrade";
            this.label_TestGrade.Size = new System.Drawing.Size(139, 20);
            this.label_TestGrade.TabIndex = 777;
            this.label_TestGrade.Text = "检测等级";
            // 
            // numericUpDown_EnableCouplingToAdjust3B
            // 
            this.numericUpDown_EnableCouplingToAdjust3B.Location = new System.Drawing.Point(454, 322);
            this.numericUpDown_EnableCouplingToAdjust3B.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust3B.Name = "numericUpDown_EnableCouplingToAdjust3B";
            this.numericUpDown_EnableCouplingToAdjust3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_EnableCouplingToAdjust3B.TabIndex = 362;
            this.numericUpDown_EnableCouplingToAdjust3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_EnableCouplingToAdjust3G
            // 
            this.numericUpDown_EnableCouplingToAdjust3G.Location = new System.Drawing.Point(303, 322);
            this.numericUpDown_EnableCouplingToAdjust3G.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust3G.Name = "numericUpDown_EnableCouplingToAdjust3G";
            this.numericUpDown_EnableCouplingToAdjust3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_EnableCouplingToAdjust3G.TabIndex = 361;
            this.numericUpDown_EnableCouplingToAdjust3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_EnableCouplingToAdjust3R
            // 
            this.numericUpDown_EnableCouplingToAdjust3R.Location = new System.Drawing.Point(154, 322);
            this.numericUpDown_EnableCouplingToAdjust3R.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust3R.Name = "numericUpDown_EnableCouplingToAdjust3R";
            this.numericUpDown_EnableCouplingToAdjust3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EnableCouplingToAdjust3R.TabIndex = 359;
            this.numericUpDown_EnableCouplingToAdjust3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EnableCouplingToAdjust3
            // 
            this.label_EnableCouplingToAdjust3.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust3.Location = new System.Drawing.Point(9, 324);
            this.label_EnableCouplingToAdjust3.Name = "label_EnableCouplingToAdjust3";
            this.label_EnableCouplingToAdjust3.Size = new System.Drawing.Size(127, 19);
            this.label_EnableCouplingToAdjust3.TabIndex = 360;
            this.label_EnableCouplingToAdjust3.Text = "耦合优化3";
            // 
            // numericUpDown_EnableCouplingToAdjust2B
            // 
            this.numericUpDown_EnableCouplingToAdjust2B.Location = new System.Drawing.Point(454, 293);
            this.numericUpDown_EnableCouplingToAdjust2B.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust2B.Name = "numericUpDown_EnableCouplingToAdjust2B";
            this.numericUpDown_EnableCouplingToAdjust2B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_EnableCouplingToAdjust2B.TabIndex = 358;
            this.numericUpDown_EnableCouplingToAdjust2B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_EnableCouplingToAdjust2G
            // 
            this.numericUpDown_EnableCouplingToAdjust2G.Location = new System.Drawing.Point(303, 293);
            this.numericUpDown_EnableCouplingToAdjust2G.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust2G.Name = "numericUpDown_EnableCouplingToAdjust2G";
            this.numericUpDown_EnableCouplingToAdjust2G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_EnableCouplingToAdjust2G.TabIndex = 357;
            this.numericUpDown_EnableCouplingToAdjust2G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization3B
            // 
            this.numericUpDown_GradualTransitionOptimization3B.Location = new System.Drawing.Point(454, 431);
            this.numericUpDown_GradualTransitionOptimization3B.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization3B.Name = "numericUpDown_GradualTransitionOptimization3B";
            this.numericUpDown_GradualTransitionOptimization3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GradualTransitionOptimization3B.TabIndex = 340;
            this.numericUpDown_GradualTransitionOptimization3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization3G
            // 
            this.numericUpDown_GradualTransitionOptimization3G.Location = new System.Drawing.Point(303, 432);
            this.numericUpDown_GradualTransitionOptimization3G.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization3G.Name = "numericUpDown_GradualTransitionOptimization3G";
            this.numericUpDown_GradualTransitionOptimization3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GradualTransitionOptimization3G.TabIndex = 339;
            this.numericUpDown_GradualTransitionOptimization3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization3R
            // 
            this.numericUpDown_GradualTransitionOptimization3R.Location = new System.Drawing.Point(154, 433);
            this.numericUpDown_GradualTransitionOptimization3R.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization3R.Name = "numericUpDown_GradualTransitionOptimization3R";
            this.numericUpDown_GradualTransitionOptimization3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GradualTransitionOptimization3R.TabIndex = 338;
            this.numericUpDown_GradualTransitionOptimization3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GradualTransitionOptimization3
            // 
            this.label_GradualTransitionOptimization3.AutoEllipsis = true;
            this.label_GradualTransitionOptimization3.Location = new System.Drawing.Point(9, 435);
            this.label_GradualTransitionOptimization3.Name = "label_GradualTransitionOptimization3";
            this.label_GradualTransitionOptimization3.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization3.TabIndex = 341;
            this.label_GradualTransitionOptimization3.Text = "渐变过渡优化3";
            // 
            // numericUpDown_GradualTransitionOptimization1
            // 
            this.numericUpDown_GradualTransitionOptimization1.Location = new System.Drawing.Point(154, 462);
            this.numericUpDown_GradualTransitionOptimization1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization1.Name = "numericUpDown_GradualTransitionOptimization1";
            this.numericUpDown_GradualTransitionOptimization1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GradualTransitionOptimization1.TabIndex = 336;
            this.numericUpDown_GradualTransitionOptimization1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GradualTransitionOptimization1
            // 
            this.label_GradualTransitionOptimization1.AutoEllipsis = true;
            this.label_GradualTransitionOptimization1.Location = new System.Drawing.Point(9, 465);
            this.label_GradualTransitionOptimization1.Name = "label_GradualTransitionOptimization1";
            this.label_GradualTransitionOptimization1.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization1.TabIndex = 337;
            this.label_GradualTransitionOptimization1.Text = "渐变过渡优化1";
            // 
            // numericUpDown_CouplingOptimizationEnModelB
            // 
            this.numericUpDown_CouplingOptimizationEnModelB.Location = new System.Drawing.Point(454, 377);
            this.numericUpDown_CouplingOptimizationEnModelB.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelB.Name = "numericUpDown_CouplingOptimizationEnModelB";
            this.numericUpDown_CouplingOptimizationEnModelB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimizationEnModelB.TabIndex = 330;
            this.numericUpDown_CouplingOptimizationEnModelB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationEnModelG
            // 
            this.numericUpDown_CouplingOptimizationEnModelG.Location = new System.Drawing.Point(303, 377);
            this.numericUpDown_CouplingOptimizationEnModelG.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelG.Name = "numericUpDown_CouplingOptimizationEnModelG";
            this.numericUpDown_CouplingOptimizationEnModelG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CouplingOptimizationEnModelG.TabIndex = 329;
            this.numericUpDown_CouplingOptimizationEnModelG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationEnModelR
            // 
            this.numericUpDown_CouplingOptimizationEnModelR.Location = new System.Drawing.Point(154, 377);
            this.numericUpDown_CouplingOptimizationEnModelR.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEnModelR.Name = "numericUpDown_CouplingOptimizationEnModelR";
            this.numericUpDown_CouplingOptimizationEnModelR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationEnModelR.TabIndex = 328;
            this.numericUpDown_CouplingOptimizationEnModelR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(9, 379);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimizationEnModel.TabIndex = 331;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式";
            // 
            // numericUpDown_CurrentGearB
            // 
            this.numericUpDown_CurrentGearB.Location = new System.Drawing.Point(454, 377);
            this.numericUpDown_CurrentGearB.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearB.Name = "numericUpDown_CurrentGearB";
            this.numericUpDown_CurrentGearB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CurrentGearB.TabIndex = 326;
            this.numericUpDown_CurrentGearB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearB.Visible = false;
            // 
            // numericUpDown_CurrentGearG
            // 
            this.numericUpDown_CurrentGearG.Location = new System.Drawing.Point(303, 377);
            this.numericUpDown_CurrentGearG.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearG.Name = "numericUpDown_CurrentGearG";
            this.numericUpDown_CurrentGearG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CurrentGearG.TabIndex = 325;
            this.numericUpDown_CurrentGearG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearG.Visible = false;
            // 
            // numericUpDown_CurrentGearR
            // 
            this.numericUpDown_CurrentGearR.Location = new System.Drawing.Point(154, 377);
            this.numericUpDown_CurrentGearR.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearR.Name = "numericUpDown_CurrentGearR";
            this.numericUpDown_CurrentGearR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGearR.TabIndex = 324;
            this.numericUpDown_CurrentGearR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearR.Visible = false;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(10, 379);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 20);
            this.label_CurrentGear.TabIndex = 327;
            this.label_CurrentGear.Text = "电流挡位";
            this.label_CurrentGear.Visible = false;
            // 
            // numericUpDown_KneeVoltageB
            // 
            this.numericUpDown_KneeVoltageB.Location = new System.Drawing.Point(454, 351);
            this.numericUpDown_KneeVoltageB.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageB.Name = "numericUpDown_KneeVoltageB";
            this.numericUpDown_KneeVoltageB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_KneeVoltageB.TabIndex = 322;
            this.numericUpDown_KneeVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_KneeVoltageG
            // 
            this.numericUpDown_KneeVoltageG.Location = new System.Drawing.Point(303, 351);
            this.numericUpDown_KneeVoltageG.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageG.Name = "numericUpDown_KneeVoltageG";
            this.numericUpDown_KneeVoltageG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_KneeVoltageG.TabIndex = 321;
            this.numericUpDown_KneeVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_KneeVoltageR
            // 
            this.numericUpDown_KneeVoltageR.Location = new System.Drawing.Point(154, 351);
            this.numericUpDown_KneeVoltageR.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageR.Name = "numericUpDown_KneeVoltageR";
            this.numericUpDown_KneeVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_KneeVoltageR.TabIndex = 320;
            this.numericUpDown_KneeVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(9, 353);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(127, 20);
            this.label_KneeVoltage.TabIndex = 323;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // numericUpDown_LowGrayBrightComps1B
            // 
            this.numericUpDown_LowGrayBrightComps1B.Location = new System.Drawing.Point(453, 242);
            this.numericUpDown_LowGrayBrightComps1B.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayBrightComps1B.Name = "numericUpDown_LowGrayBrightComps1B";
            this.numericUpDown_LowGrayBrightComps1B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayBrightComps1B.TabIndex = 318;
            this.numericUpDown_LowGrayBrightComps1B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayBrightComps1G
            // 
            this.numericUpDown_LowGrayBrightComps1G.Location = new System.Drawing.Point(302, 242);
            this.numericUpDown_LowGrayBrightComps1G.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayBrightComps1G.Name = "numericUpDown_LowGrayBrightComps1G";
            this.numericUpDown_LowGrayBrightComps1G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayBrightComps1G.TabIndex = 317;
            this.numericUpDown_LowGrayBrightComps1G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayBrightComps1R
            // 
            this.numericUpDown_LowGrayBrightComps1R.Location = new System.Drawing.Point(153, 242);
            this.numericUpDown_LowGrayBrightComps1R.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayBrightComps1R.Name = "numericUpDown_LowGrayBrightComps1R";
            this.numericUpDown_LowGrayBrightComps1R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayBrightComps1R.TabIndex = 316;
            this.numericUpDown_LowGrayBrightComps1R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayBrightComps1
            // 
            this.label_LowGrayBrightComps1.AutoEllipsis = true;
            this.label_LowGrayBrightComps1.Location = new System.Drawing.Point(9, 244);
            this.label_LowGrayBrightComps1.Name = "label_LowGrayBrightComps1";
            this.label_LowGrayBrightComps1.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayBrightComps1.TabIndex = 319;
            this.label_LowGrayBrightComps1.Text = "低灰亮度补偿1";
            // 
            // numericUpDown_LowgrayBrightCompensationTimeG
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeG.Location = new System.Drawing.Point(302, 216);
            this.numericUpDown_LowgrayBrightCompensationTimeG.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeG.Name = "numericUpDown_LowgrayBrightCompensationTimeG";
            this.numericUpDown_LowgrayBrightCompensationTimeG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeG.TabIndex = 308;
            this.numericUpDown_LowgrayBrightCompensationTimeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensationTimeR
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeR.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown_LowgrayBrightCompensationTimeR.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeR.Name = "numericUpDown_LowgrayBrightCompensationTimeR";
            this.numericUpDown_LowgrayBrightCompensationTimeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeR.TabIndex = 306;
            this.numericUpDown_LowgrayBrightCompensationTimeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensationTimeB
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeB.Location = new System.Drawing.Point(453, 216);
            this.numericUpDown_LowgrayBrightCompensationTimeB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeB.Name = "numericUpDown_LowgrayBrightCompensationTimeB";
            this.numericUpDown_LowgrayBrightCompensationTimeB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeB.TabIndex = 310;
            this.numericUpDown_LowgrayBrightCompensationTimeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(453, 216);
            this.numericUpDown4.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown4.TabIndex = 311;
            this.numericUpDown4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(302, 216);
            this.numericUpDown5.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown5.TabIndex = 309;
            this.numericUpDown5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown6.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown6.TabIndex = 307;
            this.numericUpDown6.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowgrayBrightCompensationTime
            // 
            this.label_LowgrayBrightCompensationTime.AutoEllipsis = true;
            this.label_LowgrayBrightCompensationTime.Location = new System.Drawing.Point(9, 219);
            this.label_LowgrayBrightCompensationTime.Name = "label_LowgrayBrightCompensationTime";
            this.label_LowgrayBrightCompensationTime.Size = new System.Drawing.Size(127, 20);
            this.label_LowgrayBrightCompensationTime.TabIndex = 312;
            this.label_LowgrayBrightCompensationTime.Text = "低灰亮度补偿时间";
            // 
            // numericUpDown_LowAshColorCastCompensation3B
            // 
            this.numericUpDown_LowAshColorCastCompensation3B.Location = new System.Drawing.Point(453, 190);
            this.numericUpDown_LowAshColorCastCompensation3B.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensation3B.Name = "numericUpDown_LowAshColorCastCompensation3B";
            this.numericUpDown_LowAshColorCastCompensation3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshColorCastCompensation3B.TabIndex = 304;
            this.numericUpDown_LowAshColorCastCompensation3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshColorCastCompensation3G
            // 
            this.numericUpDown_LowAshColorCastCompensation3G.Location = new System.Drawing.Point(302, 190);
            this.numericUpDown_LowAshColorCastCompensation3G.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensation3G.Name = "numericUpDown_LowAshColorCastCompensation3G";
            this.numericUpDown_LowAshColorCastCompensation3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowAshColorCastCompensation3G.TabIndex = 303;
            this.numericUpDown_LowAshColorCastCompensation3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshColorCastCompensation3R
            // 
            this.numericUpDown_LowAshColorCastCompensation3R.Location = new System.Drawing.Point(153, 190);
            this.numericUpDown_LowAshColorCastCompensation3R.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensation3R.Name = "numericUpDown_LowAshColorCastCompensation3R";
            this.numericUpDown_LowAshColorCastCompensation3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowAshColorCastCompensation3R.TabIndex = 302;
            this.numericUpDown_LowAshColorCastCompensation3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshColorCastCompensation3
            // 
            this.label_LowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation3.Location = new System.Drawing.Point(9, 192);
            this.label_LowAshColorCastCompensation3.Name = "label_LowAshColorCastCompensation3";
            this.label_LowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation3.TabIndex = 305;
            this.label_LowAshColorCastCompensation3.Text = "低灰偏色补偿3";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 727);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(611, 160);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // numericUpDown_CouplingOptimization1B
            // 
            this.numericUpDown_CouplingOptimization1B.Location = new System.Drawing.Point(453, 267);
            this.numericUpDown_CouplingOptimization1B.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CouplingOptimization1B.Name = "numericUpDown_CouplingOptimization1B";
            this.numericUpDown_CouplingOptimization1B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimization1B.TabIndex = 258;
            this.numericUpDown_CouplingOptimization1B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BlankTimeG
            // 
            this.numericUpDown_BlankTimeG.Location = new System.Drawing.Point(302, 53);
            this.numericUpDown_BlankTimeG.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BlankTimeG.Name = "numericUpDown_BlankTimeG";
            this.numericUpDown_BlankTimeG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_BlankTimeG.TabIndex = 257;
            this.numericUpDown_BlankTimeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BlankTimeR
            // 
            this.numericUpDown_BlankTimeR.Location = new System.Drawing.Point(153, 53);
            this.numericUpDown_BlankTimeR.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BlankTimeR.Name = "numericUpDown_BlankTimeR";
            this.numericUpDown_BlankTimeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankTimeR.TabIndex = 200;
            this.numericUpDown_BlankTimeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BlankTimeB
            // 
            this.numericUpDown_BlankTimeB.Location = new System.Drawing.Point(453, 53);
            this.numericUpDown_BlankTimeB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BlankTimeB.Name = "numericUpDown_BlankTimeB";
            this.numericUpDown_BlankTimeB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BlankTimeB.TabIndex = 258;
            this.numericUpDown_BlankTimeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization2B
            // 
            this.numericUpDown_GradualTransitionOptimization2B.Location = new System.Drawing.Point(454, 404);
            this.numericUpDown_GradualTransitionOptimization2B.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization2B.Name = "numericUpDown_GradualTransitionOptimization2B";
            this.numericUpDown_GradualTransitionOptimization2B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GradualTransitionOptimization2B.TabIndex = 258;
            this.numericUpDown_GradualTransitionOptimization2B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionTwoB
            // 
            this.numericUpDown_LowGrayCompsentionTwoB.Location = new System.Drawing.Point(453, 165);
            this.numericUpDown_LowGrayCompsentionTwoB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionTwoB.Name = "numericUpDown_LowGrayCompsentionTwoB";
            this.numericUpDown_LowGrayCompsentionTwoB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayCompsentionTwoB.TabIndex = 258;
            this.numericUpDown_LowGrayCompsentionTwoB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionOneB
            // 
            this.numericUpDown_LowGrayCompsentionOneB.Location = new System.Drawing.Point(453, 139);
            this.numericUpDown_LowGrayCompsentionOneB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionOneB.Name = "numericUpDown_LowGrayCompsentionOneB";
            this.numericUpDown_LowGrayCompsentionOneB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayCompsentionOneB.TabIndex = 258;
            this.numericUpDown_LowGrayCompsentionOneB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensation
            // 
            this.numericUpDown_BTheFistScanDarkCompensation.Location = new System.Drawing.Point(453, 53);
            this.numericUpDown_BTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensation.Name = "numericUpDown_BTheFistScanDarkCompensation";
            this.numericUpDown_BTheFistScanDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationElectricB
            // 
            this.numericUpDown_ShadowEliminationElectricB.Location = new System.Drawing.Point(453, 27);
            this.numericUpDown_ShadowEliminationElectricB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationElectricB.Name = "numericUpDown_ShadowEliminationElectricB";
            this.numericUpDown_ShadowEliminationElectricB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_ShadowEliminationElectricB.TabIndex = 258;
            this.numericUpDown_ShadowEliminationElectricB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimization1G
            // 
            this.numericUpDown_CouplingOptimization1G.Location = new System.Drawing.Point(302, 267);
            this.numericUpDown_CouplingOptimization1G.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CouplingOptimization1G.Name = "numericUpDown_CouplingOptimization1G";
            this.numericUpDown_CouplingOptimization1G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CouplingOptimization1G.TabIndex = 257;
            this.numericUpDown_CouplingOptimization1G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization2G
            // 
            this.numericUpDown_GradualTransitionOptimization2G.Location = new System.Drawing.Point(303, 405);
            this.numericUpDown_GradualTransitionOptimization2G.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization2G.Name = "numericUpDown_GradualTransitionOptimization2G";
            this.numericUpDown_GradualTransitionOptimization2G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GradualTransitionOptimization2G.TabIndex = 257;
            this.numericUpDown_GradualTransitionOptimization2G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionTwoG
            // 
            this.numericUpDown_LowGrayCompsentionTwoG.Location = new System.Drawing.Point(302, 165);
            this.numericUpDown_LowGrayCompsentionTwoG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionTwoG.Name = "numericUpDown_LowGrayCompsentionTwoG";
            this.numericUpDown_LowGrayCompsentionTwoG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayCompsentionTwoG.TabIndex = 257;
            this.numericUpDown_LowGrayCompsentionTwoG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionOneG
            // 
            this.numericUpDown_LowGrayCompsentionOneG.Location = new System.Drawing.Point(302, 139);
            this.numericUpDown_LowGrayCompsentionOneG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionOneG.Name = "numericUpDown_LowGrayCompsentionOneG";
            this.numericUpDown_LowGrayCompsentionOneG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayCompsentionOneG.TabIndex = 257;
            this.numericUpDown_LowGrayCompsentionOneG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensation
            // 
            this.numericUpDown_GTheFistScanDarkCompensation.Location = new System.Drawing.Point(302, 53);
            this.numericUpDown_GTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensation.Name = "numericUpDown_GTheFistScanDarkCompensation";
            this.numericUpDown_GTheFistScanDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationElectricG
            // 
            this.numericUpDown_ShadowEliminationElectricG.Location = new System.Drawing.Point(302, 27);
            this.numericUpDown_ShadowEliminationElectricG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationElectricG.Name = "numericUpDown_ShadowEliminationElectricG";
            this.numericUpDown_ShadowEliminationElectricG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ShadowEliminationElectricG.TabIndex = 257;
            this.numericUpDown_ShadowEliminationElectricG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradualTransitionOptimization2R
            // 
            this.numericUpDown_GradualTransitionOptimization2R.Location = new System.Drawing.Point(154, 406);
            this.numericUpDown_GradualTransitionOptimization2R.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradualTransitionOptimization2R.Name = "numericUpDown_GradualTransitionOptimization2R";
            this.numericUpDown_GradualTransitionOptimization2R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GradualTransitionOptimization2R.TabIndex = 200;
            this.numericUpDown_GradualTransitionOptimization2R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionTwoR
            // 
            this.numericUpDown_LowGrayCompsentionTwoR.Location = new System.Drawing.Point(153, 165);
            this.numericUpDown_LowGrayCompsentionTwoR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionTwoR.Name = "numericUpDown_LowGrayCompsentionTwoR";
            this.numericUpDown_LowGrayCompsentionTwoR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayCompsentionTwoR.TabIndex = 200;
            this.numericUpDown_LowGrayCompsentionTwoR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionOneR
            // 
            this.numericUpDown_LowGrayCompsentionOneR.Location = new System.Drawing.Point(153, 139);
            this.numericUpDown_LowGrayCompsentionOneR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionOneR.Name = "numericUpDown_LowGrayCompsentionOneR";
            this.numericUpDown_LowGrayCompsentionOneR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayCompsentionOneR.TabIndex = 200;
            this.numericUpDown_LowGrayCompsentionOneR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimization1R
            // 
            this.numericUpDown_CouplingOptimization1R.Location = new System.Drawing.Point(153, 267);
            this.numericUpDown_CouplingOptimization1R.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CouplingOptimization1R.Name = "numericUpDown_CouplingOptimization1R";
            this.numericUpDown_CouplingOptimization1R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimization1R.TabIndex = 200;
            this.numericUpDown_CouplingOptimization1R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_EnableCouplingToAdjust2R
            // 
            this.numericUpDown_EnableCouplingToAdjust2R.Location = new System.Drawing.Point(154, 293);
            this.numericUpDown_EnableCouplingToAdjust2R.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_EnableCouplingToAdjust2R.Name = "numericUpDown_EnableCouplingToAdjust2R";
            this.numericUpDown_EnableCouplingToAdjust2R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EnableCouplingToAdjust2R.TabIndex = 200;
            this.numericUpDown_EnableCouplingToAdjust2R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new System.Drawing.Point(153, 53);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationElectricR
            // 
            this.numericUpDown_ShadowEliminationElectricR.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_ShadowEliminationElectricR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationElectricR.Name = "numericUpDown_ShadowEliminationElectricR";
            this.numericUpDown_ShadowEliminationElectricR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationElectricR.TabIndex = 200;
            this.numericUpDown_ShadowEliminationElectricR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(9, 269);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimization1.TabIndex = 278;
            this.label_CouplingOptimization1.Text = "耦合优化1";
            // 
            // checkBox_OpenCurrentCheck
            // 
            this.checkBox_OpenCurrentCheck.AutoEllipsis = true;
            this.checkBox_OpenCurrentCheck.Location = new System.Drawing.Point(14, 578);
            this.checkBox_OpenCurrentCheck.Name = "checkBox_OpenCurrentCheck";
            this.checkBox_OpenCurrentCheck.Size = new System.Drawing.Size(120, 16);
            this.checkBox_OpenCurrentCheck.TabIndex = 272;
            this.checkBox_OpenCurrentCheck.Text = "启用开路保护功能";
            this.checkBox_OpenCurrentCheck.UseVisualStyleBackColor = true;
            this.checkBox_OpenCurrentCheck.CheckedChanged += new System.EventHandler(this.checkBox_OpenCurrentCheck_CheckedChanged);
            this.checkBox_OpenCurrentCheck.Click += new System.EventHandler(this.checkBox_OpenCurrentCheck_CheckedChanged);
            // 
            // label_GradualTransitionOptimization2
            // 
            this.label_GradualTransitionOptimization2.AutoEllipsis = true;
            this.label_GradualTransitionOptimization2.Location = new System.Drawing.Point(9, 408);
            this.label_GradualTransitionOptimization2.Name = "label_GradualTransitionOptimization2";
            this.label_GradualTransitionOptimization2.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization2.TabIndex = 278;
            this.label_GradualTransitionOptimization2.Text = "渐变过渡优化2";
            // 
            // label_LowGrayCompsentionTwo
            // 
            this.label_LowGrayCompsentionTwo.AutoEllipsis = true;
            this.label_LowGrayCompsentionTwo.Location = new System.Drawing.Point(9, 167);
            this.label_LowGrayCompsentionTwo.Name = "label_LowGrayCompsentionTwo";
            this.label_LowGrayCompsentionTwo.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayCompsentionTwo.TabIndex = 278;
            this.label_LowGrayCompsentionTwo.Text = "低灰偏色补偿2";
            // 
            // label_LowGrayCompsentionOne
            // 
            this.label_LowGrayCompsentionOne.AutoEllipsis = true;
            this.label_LowGrayCompsentionOne.Location = new System.Drawing.Point(9, 142);
            this.label_LowGrayCompsentionOne.Name = "label_LowGrayCompsentionOne";
            this.label_LowGrayCompsentionOne.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayCompsentionOne.TabIndex = 278;
            this.label_LowGrayCompsentionOne.Text = "低灰偏色补偿1";
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(9, 295);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(127, 19);
            this.label_EnableCouplingToAdjust2.TabIndex = 278;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2";
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.AutoEllipsis = true;
            this.label_BlankTime.Location = new System.Drawing.Point(9, 54);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(127, 20);
            this.label_BlankTime.TabIndex = 278;
            this.label_BlankTime.Text = "消隐时间";
            // 
            // label_ShadowEliminationElectric
            // 
            this.label_ShadowEliminationElectric.AutoEllipsis = true;
            this.label_ShadowEliminationElectric.Location = new System.Drawing.Point(9, 29);
            this.label_ShadowEliminationElectric.Name = "label_ShadowEliminationElectric";
            this.label_ShadowEliminationElectric.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationElectric.TabIndex = 278;
            this.label_ShadowEliminationElectric.Text = "消隐等级";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.crystalButton_OpenCircuitTest);
            this.panel2.Location = new System.Drawing.Point(8, 515);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 86);
            this.panel2.TabIndex = 779;
            // 
            // crystalButton_OpenCircuitTest
            // 
            this.crystalButton_OpenCircuitTest.AutoEllipsis = true;
            this.crystalButton_OpenCircuitTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OpenCircuitTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenCircuitTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenCircuitTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OpenCircuitTest.ButtonCornorRadius = 5;
            this.crystalButton_OpenCircuitTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenCircuitTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenCircuitTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OpenCircuitTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OpenCircuitTest.IsButtonFoucs = false;
            this.crystalButton_OpenCircuitTest.Location = new System.Drawing.Point(296, 61);
            this.crystalButton_OpenCircuitTest.Name = "crystalButton_OpenCircuitTest";
            this.crystalButton_OpenCircuitTest.Size = new System.Drawing.Size(75, 21);
            this.crystalButton_OpenCircuitTest.TabIndex = 61;
            this.crystalButton_OpenCircuitTest.Text = "开路检测";
            this.crystalButton_OpenCircuitTest.Transparency = 50;
            this.crystalButton_OpenCircuitTest.UseVisualStyleBackColor = false;
            this.crystalButton_OpenCircuitTest.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBox_MGEn);
            this.panel3.Controls.Add(this.numericUpDown_BitShift);
            this.panel3.Controls.Add(this.label_MaxPAM);
            this.panel3.Controls.Add(this.label_BitShift);
            this.panel3.Controls.Add(this.label_PWMBitWidth);
            this.panel3.Controls.Add(this.numericUpDown_MaxPAM);
            this.panel3.Controls.Add(this.numericUpDown_PWMBitWidth);
            this.panel3.Controls.Add(this.label_PAMBitWidth);
            this.panel3.Controls.Add(this.numericUpDown_MinPAM);
            this.panel3.Controls.Add(this.numericUpDown_PAMBitWidth);
            this.panel3.Controls.Add(this.label_MinPAM);
            this.panel3.Controls.Add(this.label_BitBase);
            this.panel3.Controls.Add(this.numericUpDown_BitBase);
            this.panel3.Controls.Add(this.label_MG);
            this.panel3.Controls.Add(this.numericUpDown_MG);
            this.panel3.Location = new System.Drawing.Point(8, 606);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(589, 103);
            this.panel3.TabIndex = 780;
            // 
            // checkBox_MGEn
            // 
            this.checkBox_MGEn.AutoSize = true;
            this.checkBox_MGEn.Location = new System.Drawing.Point(232, 13);
            this.checkBox_MGEn.Name = "checkBox_MGEn";
            this.checkBox_MGEn.Size = new System.Drawing.Size(15, 14);
            this.checkBox_MGEn.TabIndex = 801;
            this.checkBox_MGEn.UseVisualStyleBackColor = true;
            this.checkBox_MGEn.Visible = false;
            // 
            // numericUpDown_BitShift
            // 
            this.numericUpDown_BitShift.Location = new System.Drawing.Point(448, 73);
            this.numericUpDown_BitShift.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BitShift.Name = "numericUpDown_BitShift";
            this.numericUpDown_BitShift.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BitShift.TabIndex = 799;
            this.numericUpDown_BitShift.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MaxPAM
            // 
            this.label_MaxPAM.AutoEllipsis = true;
            this.label_MaxPAM.Location = new System.Drawing.Point(230, 76);
            this.label_MaxPAM.Name = "label_MaxPAM";
            this.label_MaxPAM.Size = new System.Drawing.Size(53, 20);
            this.label_MaxPAM.TabIndex = 798;
            this.label_MaxPAM.Text = "MaxPAM";
            // 
            // label_BitShift
            // 
            this.label_BitShift.AutoEllipsis = true;
            this.label_BitShift.Location = new System.Drawing.Point(385, 76);
            this.label_BitShift.Name = "label_BitShift";
            this.label_BitShift.Size = new System.Drawing.Size(57, 20);
            this.label_BitShift.TabIndex = 800;
            this.label_BitShift.Text = "BitShift";
            // 
            // label_PWMBitWidth
            // 
            this.label_PWMBitWidth.AutoEllipsis = true;
            this.label_PWMBitWidth.Location = new System.Drawing.Point(3, 42);
            this.label_PWMBitWidth.Name = "label_PWMBitWidth";
            this.label_PWMBitWidth.Size = new System.Drawing.Size(56, 20);
            this.label_PWMBitWidth.TabIndex = 790;
            this.label_PWMBitWidth.Text = "PWM位宽";
            // 
            // numericUpDown_MaxPAM
            // 
            this.numericUpDown_MaxPAM.Location = new System.Drawing.Point(294, 73);
            this.numericUpDown_MaxPAM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MaxPAM.Name = "numericUpDown_MaxPAM";
            this.numericUpDown_MaxPAM.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_MaxPAM.TabIndex = 797;
            this.numericUpDown_MaxPAM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PWMBitWidth
            // 
            this.numericUpDown_PWMBitWidth.Enabled = false;
            this.numericUpDown_PWMBitWidth.Location = new System.Drawing.Point(148, 39);
            this.numericUpDown_PWMBitWidth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_PWMBitWidth.Name = "numericUpDown_PWMBitWidth";
            this.numericUpDown_PWMBitWidth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PWMBitWidth.TabIndex = 789;
            this.numericUpDown_PWMBitWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PAMBitWidth
            // 
            this.label_PAMBitWidth.AutoEllipsis = true;
            this.label_PAMBitWidth.Location = new System.Drawing.Point(229, 43);
            this.label_PAMBitWidth.Name = "label_PAMBitWidth";
            this.label_PAMBitWidth.Size = new System.Drawing.Size(53, 20);
            this.label_PAMBitWidth.TabIndex = 792;
            this.label_PAMBitWidth.Text = "PAM位宽";
            // 
            // numericUpDown_MinPAM
            // 
            this.numericUpDown_MinPAM.Location = new System.Drawing.Point(148, 73);
            this.numericUpDown_MinPAM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MinPAM.Name = "numericUpDown_MinPAM";
            this.numericUpDown_MinPAM.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MinPAM.TabIndex = 795;
            this.numericUpDown_MinPAM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PAMBitWidth
            // 
            this.numericUpDown_PAMBitWidth.Enabled = false;
            this.numericUpDown_PAMBitWidth.Location = new System.Drawing.Point(294, 39);
            this.numericUpDown_PAMBitWidth.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_PAMBitWidth.Name = "numericUpDown_PAMBitWidth";
            this.numericUpDown_PAMBitWidth.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_PAMBitWidth.TabIndex = 791;
            this.numericUpDown_PAMBitWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MinPAM
            // 
            this.label_MinPAM.AutoEllipsis = true;
            this.label_MinPAM.Location = new System.Drawing.Point(4, 76);
            this.label_MinPAM.Name = "label_MinPAM";
            this.label_MinPAM.Size = new System.Drawing.Size(45, 20);
            this.label_MinPAM.TabIndex = 796;
            this.label_MinPAM.Text = "MinPAM";
            // 
            // label_BitBase
            // 
            this.label_BitBase.AutoEllipsis = true;
            this.label_BitBase.Location = new System.Drawing.Point(385, 42);
            this.label_BitBase.Name = "label_BitBase";
            this.label_BitBase.Size = new System.Drawing.Size(47, 20);
            this.label_BitBase.TabIndex = 794;
            this.label_BitBase.Text = "BitBase";
            // 
            // numericUpDown_BitBase
            // 
            this.numericUpDown_BitBase.Enabled = false;
            this.numericUpDown_BitBase.Location = new System.Drawing.Point(449, 39);
            this.numericUpDown_BitBase.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDown_BitBase.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BitBase.Name = "numericUpDown_BitBase";
            this.numericUpDown_BitBase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BitBase.TabIndex = 793;
            this.numericUpDown_BitBase.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label_MG
            // 
            this.label_MG.AutoEllipsis = true;
            this.label_MG.Location = new System.Drawing.Point(4, 10);
            this.label_MG.Name = "label_MG";
            this.label_MG.Size = new System.Drawing.Size(32, 20);
            this.label_MG.TabIndex = 334;
            this.label_MG.Text = "MG";
            // 
            // numericUpDown_MG
            // 
            this.numericUpDown_MG.Location = new System.Drawing.Point(148, 8);
            this.numericUpDown_MG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MG.Name = "numericUpDown_MG";
            this.numericUpDown_MG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MG.TabIndex = 332;
            this.numericUpDown_MG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.comboBox_ShortDetectionVoltageB);
            this.panel4.Controls.Add(this.comboBox_ShortDetectionVoltageG);
            this.panel4.Controls.Add(this.label_ThreadHold1);
            this.panel4.Controls.Add(this.crystalButton_ShortCircuitTest);
            this.panel4.Controls.Add(this.checkBox_OpenShortCircuitProtection);
            this.panel4.Controls.Add(this.comboBox_ShortDetectionVoltageR);
            this.panel4.Location = new System.Drawing.Point(8, 605);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(589, 61);
            this.panel4.TabIndex = 289;
            this.panel4.Visible = false;
            // 
            // comboBox_ShortDetectionVoltageB
            // 
            this.comboBox_ShortDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShortDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_ShortDetectionVoltageB.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_ShortDetectionVoltageB.Location = new System.Drawing.Point(454, 5);
            this.comboBox_ShortDetectionVoltageB.Name = "comboBox_ShortDetectionVoltageB";
            this.comboBox_ShortDetectionVoltageB.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ShortDetectionVoltageB.TabIndex = 786;
            this.comboBox_ShortDetectionVoltageB.Visible = false;
            // 
            // comboBox_ShortDetectionVoltageG
            // 
            this.comboBox_ShortDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShortDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_ShortDetectionVoltageG.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_ShortDetectionVoltageG.Location = new System.Drawing.Point(296, 5);
            this.comboBox_ShortDetectionVoltageG.Name = "comboBox_ShortDetectionVoltageG";
            this.comboBox_ShortDetectionVoltageG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ShortDetectionVoltageG.TabIndex = 785;
            this.comboBox_ShortDetectionVoltageG.Visible = false;
            // 
            // label_ThreadHold1
            // 
            this.label_ThreadHold1.AutoEllipsis = true;
            this.label_ThreadHold1.Location = new System.Drawing.Point(4, 4);
            this.label_ThreadHold1.Name = "label_ThreadHold1";
            this.label_ThreadHold1.Size = new System.Drawing.Size(127, 23);
            this.label_ThreadHold1.TabIndex = 783;
            this.label_ThreadHold1.Text = "短路检测电压";
            this.label_ThreadHold1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ThreadHold1.Visible = false;
            // 
            // crystalButton_ShortCircuitTest
            // 
            this.crystalButton_ShortCircuitTest.AutoEllipsis = true;
            this.crystalButton_ShortCircuitTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ShortCircuitTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ShortCircuitTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ShortCircuitTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ShortCircuitTest.ButtonCornorRadius = 5;
            this.crystalButton_ShortCircuitTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ShortCircuitTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ShortCircuitTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ShortCircuitTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ShortCircuitTest.IsButtonFoucs = false;
            this.crystalButton_ShortCircuitTest.Location = new System.Drawing.Point(296, 32);
            this.crystalButton_ShortCircuitTest.Name = "crystalButton_ShortCircuitTest";
            this.crystalButton_ShortCircuitTest.Size = new System.Drawing.Size(75, 21);
            this.crystalButton_ShortCircuitTest.TabIndex = 783;
            this.crystalButton_ShortCircuitTest.Text = "短路检测";
            this.crystalButton_ShortCircuitTest.Transparency = 50;
            this.crystalButton_ShortCircuitTest.UseVisualStyleBackColor = false;
            this.crystalButton_ShortCircuitTest.Visible = false;
            this.crystalButton_ShortCircuitTest.Click += new System.EventHandler(this.crystalButton_ShortCircuitTest_Click);
            // 
            // checkBox_OpenShortCircuitProtection
            // 
            this.checkBox_OpenShortCircuitProtection.AutoSize = true;
            this.checkBox_OpenShortCircuitProtection.Location = new System.Drawing.Point(6, 37);
            this.checkBox_OpenShortCircuitProtection.Name = "checkBox_OpenShortCircuitProtection";
            this.checkBox_OpenShortCircuitProtection.Size = new System.Drawing.Size(120, 16);
            this.checkBox_OpenShortCircuitProtection.TabIndex = 784;
            this.checkBox_OpenShortCircuitProtection.Text = "启用短路保护功能";
            this.checkBox_OpenShortCircuitProtection.UseVisualStyleBackColor = true;
            this.checkBox_OpenShortCircuitProtection.Visible = false;
            this.checkBox_OpenShortCircuitProtection.CheckedChanged += new System.EventHandler(this.checkBox_OpenShortCircuitProtection_CheckedChanged);
            // 
            // comboBox_ShortDetectionVoltageR
            // 
            this.comboBox_ShortDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShortDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_ShortDetectionVoltageR.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_ShortDetectionVoltageR.Location = new System.Drawing.Point(146, 6);
            this.comboBox_ShortDetectionVoltageR.Name = "comboBox_ShortDetectionVoltageR";
            this.comboBox_ShortDetectionVoltageR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ShortDetectionVoltageR.TabIndex = 784;
            this.comboBox_ShortDetectionVoltageR.Visible = false;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(377, 623);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(520, 623);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(12, 623);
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
            this.panel_Expert.Size = new System.Drawing.Size(649, 607);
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(649, 607);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_TBS5266AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_TBS5266AExtend";
            this.Size = new System.Drawing.Size(1307, 664);
            this.Load += new System.EventHandler(this.UC_TBS5266AExtend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneR)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEnModelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayBrightComps1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensation3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTimeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimization2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnableCouplingToAdjust2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationElectricR)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxPAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMBitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PAMBitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MG)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_ShadowEliminationElectric;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationElectricB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationElectricG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationElectricR;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.Label label_BlankTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization1R;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust2R;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentCheck;
        private Nova.Control.CrystalButton crystalButton_OpenCircuitTest;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankTimeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankTimeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankTimeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionOneG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionOneR;
        private System.Windows.Forms.Label label_LowGrayCompsentionOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionTwoB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionTwoG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionTwoR;
        private System.Windows.Forms.Label label_LowGrayCompsentionTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization2B;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization2G;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization2R;
        private System.Windows.Forms.Label label_GradualTransitionOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensation3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensation3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensation3R;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeB;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LowgrayBrightCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayBrightComps1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayBrightComps1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayBrightComps1R;
        private System.Windows.Forms.Label label_LowGrayBrightComps1;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageR;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearR;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationEnModelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationEnModelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationEnModelR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.NumericUpDown numericUpDown_MG;
        private System.Windows.Forms.Label label_MG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization1;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimization3R;
        private System.Windows.Forms.Label label_GradualTransitionOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust2B;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust2G;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnableCouplingToAdjust3R;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust3;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestGrade;
        private System.Windows.Forms.Label label_TestGrade;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitShift;
        private System.Windows.Forms.Label label_BitShift;
        private System.Windows.Forms.Label label_PWMBitWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxPAM;
        private System.Windows.Forms.NumericUpDown numericUpDown_PWMBitWidth;
        private System.Windows.Forms.Label label_PAMBitWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinPAM;
        private System.Windows.Forms.NumericUpDown numericUpDown_PAMBitWidth;
        private System.Windows.Forms.Label label_MinPAM;
        private System.Windows.Forms.Label label_BitBase;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitBase;
        private Nova.Control.CrystalButton crystalButton_ShortCircuitTest;
        private System.Windows.Forms.CheckBox checkBox_OpenShortCircuitProtection;
        private System.Windows.Forms.ComboBox comboBox_ShortDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_ShortDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_ShortDetectionVoltageR;
        private System.Windows.Forms.Label label_ThreadHold1;
        private System.Windows.Forms.Label label_MaxPAM;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_EnergySaving;
        private System.Windows.Forms.ComboBox comboBox_LowPowerMode;
        private System.Windows.Forms.CheckBox checkBox_MGEn;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoB;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoG;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoR;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneG;
        private System.Windows.Forms.Label label_HiddenOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneR;
        private System.Windows.Forms.Label label_HiddenOptimizationOne;
    }
}
