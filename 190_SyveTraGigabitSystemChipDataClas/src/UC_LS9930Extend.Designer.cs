namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9930Extend
    {
        private System.ComponentModel.IContainer components;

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
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.label_ReSistorRange = new System.Windows.Forms.Label();
            this.numericUpDown_blueReSistor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenReSistor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redReSistor = new System.Windows.Forms.NumericUpDown();
            this.label_Resistance = new System.Windows.Forms.Label();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.comboBox_LeakageTotal = new System.Windows.Forms.ComboBox();
            this.label_LeakageTotal = new System.Windows.Forms.Label();
            this.label_ErrorBegin = new System.Windows.Forms.Label();
            this.numericUpDown_ErrorBegin = new System.Windows.Forms.NumericUpDown();
            this.label_ErrorStartValue = new System.Windows.Forms.Label();
            this.label_3dRange = new System.Windows.Forms.Label();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.comboBox_GraySelect = new System.Windows.Forms.ComboBox();
            this.label_GrayIndex = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.groupBox_RowConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 554);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 528);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.comboBox_GraySelect);
            this.groupBox_NormalSet.Controls.Add(this.label_GrayIndex);
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 321);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_OpenTestSwitch, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGrade, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueOpenTest, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGradeRange, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.crystalButton_Test, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateTwo, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateThree, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label__ColUpVoltateLimit, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateOne, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_UnderEliminateGhosting, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstCompsation, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointThree, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineRed, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointOne, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstLineRedL, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_ColEliminateUpPointLimit, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineGreen, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineBlue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointTwo, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.panel_GammaParan, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_EliminateTheWordGhost, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_maxBrightValue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label14, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_maxBrightValue, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_GammaParameter, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.panel1, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label_GrayIndex, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.comboBox_GraySelect, 0);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(130, 106);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(180, 107);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.Location = new System.Drawing.Point(6, 106);
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(6, 77);
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(180, 77);
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 77);
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(130, 77);
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(230, 77);
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 46);
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(130, 46);
            // 
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 46);
            // 
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(230, 46);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(180, 46);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 346);
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Text = "0.0";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Text = "0.0";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Text = "0.0";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 528);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.comboBox_LeakageTotal);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LeakageTotal);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 230);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltage, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltageLimit, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControl, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControlRange, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineCharge9929, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineChargeval, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_LineCharge, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDrive, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDriveLimit, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LeakageTotal, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_LeakageTotal, 0);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.label_3dRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorStartValue);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ReSistorRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Resistance);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 502);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Conpensate_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ConpenSation, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_PassThrough, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_32Port9929, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_IsNewPcbVersion, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frequence, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MHz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Hz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal0, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal1, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal2, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameter, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameterArange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScaleRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValueRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Resistance, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_redReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_greenReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_blueReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ReSistorRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_LowPower, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorStartValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ErrorBegin, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorBegin, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3dRange, 0);
            // 
            // label_FixValue
            // 
            this.label_FixValue.Size = new System.Drawing.Size(103, 20);
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.Size = new System.Drawing.Size(103, 20);
            // 
            // label_highNumber
            // 
            this.label_highNumber.Size = new System.Drawing.Size(103, 20);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Size = new System.Drawing.Size(103, 20);
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.Size = new System.Drawing.Size(103, 20);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 20);
            // 
            // label_Frame
            // 
            this.label_Frame.Size = new System.Drawing.Size(103, 20);
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 437);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 412);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 412);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
            // 
            // label_ROScale
            // 
            this.label_ROScale.Size = new System.Drawing.Size(103, 20);
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumberRange);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 254);
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 266);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.checkBox_RowJiangPing, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColor, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorOne, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorTwo, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorThree, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColorLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScan, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanOne, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanTwo, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanThree, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScanLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorFour, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanFour, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeMode, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_RowMergeMode, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeModeLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhase, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineClockPhase, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhaseLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.comboBoxWithTooltip_LineDutyCycle, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycle, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycleLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalay, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineOutPutDalay, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalayLimit, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.crystalButton_LineClockPhaseDefual, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_TotalNumber, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_TotalNumber, 0);
            this.groupBox_RowConfig.Controls.SetChildIndex(this.label_TotalNumberRange, 0);
            // 
            // crystalButton_LineClockPhaseDefual
            // 
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(256, 111);
            // 
            // label_LineOutPutDalayLimit
            // 
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(188, 174);
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_LineOutPutDalay
            // 
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 174);
            // 
            // label_LineDutyCycleLimit
            // 
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(188, 143);
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_LineClockPhaseLimit
            // 
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(188, 112);
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // label_RowMergeModeLimit
            // 
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(188, 83);
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(61, 20);
            // 
            // checkBox_RowJiangPing
            // 
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(7, 236);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Location = new System.Drawing.Point(623, 578);
            // 
            // label_16To16
            // 
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 161);
            // 
            // numericUpDown_Frame
            // 
            this.numericUpDown_Frame.TextChanged += new System.EventHandler(this.numericUpDown_Frame_TextChanged);
            // 
            // label_TotalNumberRange
            // 
            this.label_TotalNumberRange.AutoEllipsis = true;
            this.label_TotalNumberRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TotalNumberRange.Location = new System.Drawing.Point(183, 203);
            this.label_TotalNumberRange.Name = "label_TotalNumberRange";
            this.label_TotalNumberRange.Size = new System.Drawing.Size(103, 20);
            this.label_TotalNumberRange.TabIndex = 316;
            this.label_TotalNumberRange.Text = "(0~3)";
            this.label_TotalNumberRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_TotalNumber
            // 
            this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(117, 203);
            this.numericUpDown_TotalNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TotalNumber.Name = "numericUpDown_TotalNumber";
            this.numericUpDown_TotalNumber.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_TotalNumber.TabIndex = 315;
            this.numericUpDown_TotalNumber.ValueChanged += new System.EventHandler(this.numericUpDown_TotalNumber_ValueChanged);
            // 
            // label_TotalNumber
            // 
            this.label_TotalNumber.AutoEllipsis = true;
            this.label_TotalNumber.Location = new System.Drawing.Point(6, 204);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Size = new System.Drawing.Size(86, 20);
            this.label_TotalNumber.TabIndex = 314;
            this.label_TotalNumber.Text = "总行数：";
            this.label_TotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ReSistorRange
            // 
            this.label_ReSistorRange.AutoEllipsis = true;
            this.label_ReSistorRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ReSistorRange.Location = new System.Drawing.Point(279, 313);
            this.label_ReSistorRange.Name = "label_ReSistorRange";
            this.label_ReSistorRange.Size = new System.Drawing.Size(79, 20);
            this.label_ReSistorRange.TabIndex = 421;
            this.label_ReSistorRange.Text = "(1000~8000)";
            this.label_ReSistorRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueReSistor
            // 
            this.numericUpDown_blueReSistor.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_blueReSistor.Location = new System.Drawing.Point(230, 313);
            this.numericUpDown_blueReSistor.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.numericUpDown_blueReSistor.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_blueReSistor.Name = "numericUpDown_blueReSistor";
            this.numericUpDown_blueReSistor.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueReSistor.TabIndex = 420;
            this.numericUpDown_blueReSistor.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_blueReSistor.ValueChanged += new System.EventHandler(this.numericUpDown_redReSistor_ValueChanged);
            // 
            // numericUpDown_greenReSistor
            // 
            this.numericUpDown_greenReSistor.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_greenReSistor.Location = new System.Drawing.Point(178, 313);
            this.numericUpDown_greenReSistor.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.numericUpDown_greenReSistor.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_greenReSistor.Name = "numericUpDown_greenReSistor";
            this.numericUpDown_greenReSistor.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenReSistor.TabIndex = 419;
            this.numericUpDown_greenReSistor.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_greenReSistor.ValueChanged += new System.EventHandler(this.numericUpDown_redReSistor_ValueChanged);
            // 
            // numericUpDown_redReSistor
            // 
            this.numericUpDown_redReSistor.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_redReSistor.Location = new System.Drawing.Point(125, 313);
            this.numericUpDown_redReSistor.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.numericUpDown_redReSistor.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_redReSistor.Name = "numericUpDown_redReSistor";
            this.numericUpDown_redReSistor.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_redReSistor.TabIndex = 418;
            this.numericUpDown_redReSistor.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_redReSistor.ValueChanged += new System.EventHandler(this.numericUpDown_redReSistor_ValueChanged);
            // 
            // label_Resistance
            // 
            this.label_Resistance.AutoEllipsis = true;
            this.label_Resistance.Location = new System.Drawing.Point(10, 314);
            this.label_Resistance.Name = "label_Resistance";
            this.label_Resistance.Size = new System.Drawing.Size(103, 20);
            this.label_Resistance.TabIndex = 417;
            this.label_Resistance.Text = "低灰均匀性";
            this.label_Resistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(198, 437);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(164, 20);
            this.checkBox_LowPower.TabIndex = 422;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // label_ColUpDriveLimit
            // 
            this.label_ColUpDriveLimit.AutoEllipsis = true;
            this.label_ColUpDriveLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColUpDriveLimit.Location = new System.Drawing.Point(266, 138);
            this.label_ColUpDriveLimit.Name = "label_ColUpDriveLimit";
            this.label_ColUpDriveLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColUpDriveLimit.TabIndex = 342;
            this.label_ColUpDriveLimit.Text = "(0~3)";
            this.label_ColUpDriveLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpDriveThree
            // 
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(216, 138);
            this.numericUpDown_ColUpDriveThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveThree.Name = "numericUpDown_ColUpDriveThree";
            this.numericUpDown_ColUpDriveThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveThree.TabIndex = 341;
            this.numericUpDown_ColUpDriveThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveTwo
            // 
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(165, 138);
            this.numericUpDown_ColUpDriveTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveTwo.Name = "numericUpDown_ColUpDriveTwo";
            this.numericUpDown_ColUpDriveTwo.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveTwo.TabIndex = 340;
            this.numericUpDown_ColUpDriveTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveOne
            // 
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(117, 138);
            this.numericUpDown_ColUpDriveOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveOne.Name = "numericUpDown_ColUpDriveOne";
            this.numericUpDown_ColUpDriveOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpDriveOne.TabIndex = 339;
            this.numericUpDown_ColUpDriveOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // label_ColUpDrive
            // 
            this.label_ColUpDrive.AutoEllipsis = true;
            this.label_ColUpDrive.Location = new System.Drawing.Point(9, 138);
            this.label_ColUpDrive.Name = "label_ColUpDrive";
            this.label_ColUpDrive.Size = new System.Drawing.Size(103, 20);
            this.label_ColUpDrive.TabIndex = 338;
            this.label_ColUpDrive.Text = "列消影驱动";
            this.label_ColUpDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadTestData.AutoEllipsis = true;
            this.crystalButton_LoadTestData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTestData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
            this.crystalButton_LoadTestData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTestData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTestData.IsButtonFoucs = false;
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(285, 363);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(77, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // comboBox_LeakageTotal
            // 
            this.comboBox_LeakageTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LeakageTotal.FormattingEnabled = true;
            this.comboBox_LeakageTotal.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_LeakageTotal.Location = new System.Drawing.Point(117, 168);
            this.comboBox_LeakageTotal.Name = "comboBox_LeakageTotal";
            this.comboBox_LeakageTotal.Size = new System.Drawing.Size(76, 20);
            this.comboBox_LeakageTotal.TabIndex = 344;
            this.comboBox_LeakageTotal.SelectedIndexChanged += new System.EventHandler(this.comboBox_LeakageTotal_SelectedIndexChanged);
            // 
            // label_LeakageTotal
            // 
            this.label_LeakageTotal.AutoEllipsis = true;
            this.label_LeakageTotal.Location = new System.Drawing.Point(9, 168);
            this.label_LeakageTotal.Name = "label_LeakageTotal";
            this.label_LeakageTotal.Size = new System.Drawing.Size(85, 20);
            this.label_LeakageTotal.TabIndex = 343;
            this.label_LeakageTotal.Text = "漏电调节";
            this.label_LeakageTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBegin
            // 
            this.label_ErrorBegin.AutoEllipsis = true;
            this.label_ErrorBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ErrorBegin.Location = new System.Drawing.Point(216, 342);
            this.label_ErrorBegin.Name = "label_ErrorBegin";
            this.label_ErrorBegin.Size = new System.Drawing.Size(63, 20);
            this.label_ErrorBegin.TabIndex = 434;
            this.label_ErrorBegin.Text = "(>=7)";
            this.label_ErrorBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ErrorBegin
            // 
            this.numericUpDown_ErrorBegin.Location = new System.Drawing.Point(124, 342);
            this.numericUpDown_ErrorBegin.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ErrorBegin.Name = "numericUpDown_ErrorBegin";
            this.numericUpDown_ErrorBegin.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ErrorBegin.TabIndex = 432;
            this.numericUpDown_ErrorBegin.ValueChanged += new System.EventHandler(this.numericUpDown_ErrorBegin_ValueChanged);
            // 
            // label_ErrorStartValue
            // 
            this.label_ErrorStartValue.AutoEllipsis = true;
            this.label_ErrorStartValue.Location = new System.Drawing.Point(10, 342);
            this.label_ErrorStartValue.Name = "label_ErrorStartValue";
            this.label_ErrorStartValue.Size = new System.Drawing.Size(77, 20);
            this.label_ErrorStartValue.TabIndex = 433;
            this.label_ErrorStartValue.Text = "误差启动值";
            this.label_ErrorStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_3dRange
            // 
            this.label_3dRange.AutoEllipsis = true;
            this.label_3dRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Location = new System.Drawing.Point(216, 369);
            this.label_3dRange.Name = "label_3dRange";
            this.label_3dRange.Size = new System.Drawing.Size(54, 20);
            this.label_3dRange.TabIndex = 437;
            this.label_3dRange.Text = "(0~5000)";
            this.label_3dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(123, 369);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_3DParam.TabIndex = 436;
            this.numericUpDown_3DParam.ValueChanged += new System.EventHandler(this.numericUpDown_3DParam_ValueChanged);
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoEllipsis = true;
            this.label_3DParam.Location = new System.Drawing.Point(11, 369);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(71, 20);
            this.label_3DParam.TabIndex = 435;
            this.label_3DParam.Text = "3D参数";
            this.label_3DParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GraySelect
            // 
            this.comboBox_GraySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GraySelect.FormattingEnabled = true;
            this.comboBox_GraySelect.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_GraySelect.Location = new System.Drawing.Point(130, 133);
            this.comboBox_GraySelect.Name = "comboBox_GraySelect";
            this.comboBox_GraySelect.Size = new System.Drawing.Size(81, 20);
            this.comboBox_GraySelect.TabIndex = 437;
            this.comboBox_GraySelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_GraySelect_SelectedIndexChanged);
            // 
            // label_GrayIndex
            // 
            this.label_GrayIndex.AutoEllipsis = true;
            this.label_GrayIndex.Location = new System.Drawing.Point(7, 133);
            this.label_GrayIndex.Name = "label_GrayIndex";
            this.label_GrayIndex.Size = new System.Drawing.Size(78, 20);
            this.label_GrayIndex.TabIndex = 436;
            this.label_GrayIndex.Text = "灰阶调节";
            this.label_GrayIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9930Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9930Extend";
            this.Size = new System.Drawing.Size(730, 634);
            this.Load += new System.EventHandler(this.UC_LS9930Extend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage_Extend.ResumeLayout(false);
            this.groupBox_AnotherShadow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.groupBox_RowConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_TotalNumberRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.Label label_ReSistorRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueReSistor;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenReSistor;
        private System.Windows.Forms.NumericUpDown numericUpDown_redReSistor;
        private System.Windows.Forms.Label label_Resistance;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.Label label_ColUpDriveLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveOne;
        private System.Windows.Forms.Label label_ColUpDrive;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private System.Windows.Forms.ComboBox comboBox_LeakageTotal;
        private System.Windows.Forms.Label label_LeakageTotal;
        private System.Windows.Forms.Label label_ErrorBegin;
        private System.Windows.Forms.NumericUpDown numericUpDown_ErrorBegin;
        private System.Windows.Forms.Label label_ErrorStartValue;
        private System.Windows.Forms.Label label_3dRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.ComboBox comboBox_GraySelect;
        private System.Windows.Forms.Label label_GrayIndex;
    }
}
