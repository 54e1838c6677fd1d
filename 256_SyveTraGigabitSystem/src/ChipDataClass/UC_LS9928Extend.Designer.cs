namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9928Extend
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
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.label_GreenDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_GreenDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_RedDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RedDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_DataPhase = new System.Windows.Forms.Label();
            this.label_3dRange = new System.Windows.Forms.Label();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.comboBoxWithTooltip_EliminateModleG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBoxWithTooltip_EliminateModleB = new Nova.Control.ComboBoxWithTooltip();
            this.label_colfadedriver = new System.Windows.Forms.Label();
            this.nud_colfadedriver3 = new System.Windows.Forms.NumericUpDown();
            this.nud_colfadedriver2 = new System.Windows.Forms.NumericUpDown();
            this.nud_colfadedriver1 = new System.Windows.Forms.NumericUpDown();
            this.lb_colfadedriver = new System.Windows.Forms.Label();
            this.label_predownelecrange = new System.Windows.Forms.Label();
            this.nud_prodownI3 = new System.Windows.Forms.NumericUpDown();
            this.nud_prodownI2 = new System.Windows.Forms.NumericUpDown();
            this.nud_prodownI1 = new System.Windows.Forms.NumericUpDown();
            this.label_predownelec = new System.Windows.Forms.Label();
            this.nud_ResistanceB = new System.Windows.Forms.NumericUpDown();
            this.nud_ResistanceG = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nud_ResistanceR = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenDataPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedDataPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceR)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 585);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 559);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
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
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 559);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.label_colfadedriver);
            this.groupBox_AnotherShadow.Controls.Add(this.nud_colfadedriver3);
            this.groupBox_AnotherShadow.Controls.Add(this.nud_colfadedriver2);
            this.groupBox_AnotherShadow.Controls.Add(this.nud_colfadedriver1);
            this.groupBox_AnotherShadow.Controls.Add(this.lb_colfadedriver);
            this.groupBox_AnotherShadow.Controls.Add(this.comboBoxWithTooltip_EliminateModleB);
            this.groupBox_AnotherShadow.Controls.Add(this.comboBoxWithTooltip_EliminateModleG);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 176);
           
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
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModleG, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModleB, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.lb_colfadedriver, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.nud_colfadedriver1, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.nud_colfadedriver2, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.nud_colfadedriver3, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_colfadedriver, 0);

            // 
            // comboBoxWithTooltip_EliminateModle
            // 
            this.comboBoxWithTooltip_EliminateModle.Size = new System.Drawing.Size(61,20);
            this.comboBoxWithTooltip_EliminateModle.SelectedIndexChanged +=new System.EventHandler(comboBoxWithTooltip_EliminateModle9928_SelectedIndexChanged);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.nud_ResistanceB);
            this.groupBox_AnotherConfig.Controls.Add(this.nud_ResistanceG);
            this.groupBox_AnotherConfig.Controls.Add(this.label4);
            this.groupBox_AnotherConfig.Controls.Add(this.nud_ResistanceR);
            this.groupBox_AnotherConfig.Controls.Add(this.label5);
            this.groupBox_AnotherConfig.Controls.Add(this.label_predownelecrange);
            this.groupBox_AnotherConfig.Controls.Add(this.nud_prodownI3);
            this.groupBox_AnotherConfig.Controls.Add(this.nud_prodownI2);
            this.groupBox_AnotherConfig.Controls.Add(this.nud_prodownI1);
            this.groupBox_AnotherConfig.Controls.Add(this.label_predownelec);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3dRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_GreenDataPhaseLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GreenDataPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RedDataPhaseLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_RedDataPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_DataPhase);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 535);
        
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
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_DataPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_RedDataPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_RedDataPhaseLimit, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GreenDataPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_GreenDataPhaseLimit, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_3DParam, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3dRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_LowPower, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_predownelec, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_prodownI1, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_prodownI2, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_prodownI3, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_predownelecrange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label5, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_ResistanceR, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label4, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_ResistanceG, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.nud_ResistanceB, 0);
       
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(13, 473);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(150, 20);
            this.checkBox_32Port9929.Location = new System.Drawing.Point(173, 448);
            this.checkBox_32Port9929.Size = new System.Drawing.Size(167, 20);
            this.checkBox_PassThrough.Location = new System.Drawing.Point(13, 448);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(150, 20);

            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumberRange);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
           
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 200);    
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 353);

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
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(239, 113);
            // 
            // label_LineOutPutDalayLimit
            // 
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(182, 175);
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(82, 20);
            // 
            // label_LineOutPutDalay
            // 
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 174);
            // 
            // label_LineDutyCycleLimit
            // 
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(182, 144);
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(71, 20);
            // 
            // label_LineDutyCycle
            // 
            this.label_LineDutyCycle.Location = new System.Drawing.Point(6, 143);
            // 
            // label_LineClockPhaseLimit
            // 
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(182, 113);
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(63, 20);
            // 
            // label_LineClockPhase
            // 
            this.label_LineClockPhase.Location = new System.Drawing.Point(6, 113);
            // 
            // label_RowMergeModeLimit
            // 
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(182, 84);
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(63, 20);
            // 
            // label_RowMergeMode
            // 
            this.label_RowMergeMode.Location = new System.Drawing.Point(6, 83);
            // 
            // label_StartScan
            // 
            this.label_StartScan.Location = new System.Drawing.Point(6, 53);
            // 
            // label_StartColor
            // 
            this.label_StartColor.Location = new System.Drawing.Point(6, 22);
            // 
            // checkBox_RowJiangPing
            // 
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(6, 236);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Location = new System.Drawing.Point(625, 597);
            // 
            // numericUpDown_blueOpenTest
            // 
            this.numericUpDown_blueOpenTest.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_greenOpenTest
            // 
            this.numericUpDown_greenOpenTest.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_redOpenTest
            // 
            this.numericUpDown_redOpenTest.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label_TotalNumberRange
            // 
            this.label_TotalNumberRange.AutoEllipsis = true;
            this.label_TotalNumberRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TotalNumberRange.Location = new System.Drawing.Point(182, 204);
            this.label_TotalNumberRange.Name = "label_TotalNumberRange";
            this.label_TotalNumberRange.Size = new System.Drawing.Size(106, 20);
            this.label_TotalNumberRange.TabIndex = 316;
            this.label_TotalNumberRange.Text = "(0~3)";
            this.label_TotalNumberRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_TotalNumber
            // 
            this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(117, 204);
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
            // label_GreenDataPhaseLimit
            // 
            this.label_GreenDataPhaseLimit.AutoEllipsis = true;
            this.label_GreenDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GreenDataPhaseLimit.Location = new System.Drawing.Point(284, 316);
            this.label_GreenDataPhaseLimit.Name = "label_GreenDataPhaseLimit";
            this.label_GreenDataPhaseLimit.Size = new System.Drawing.Size(54, 20);
            this.label_GreenDataPhaseLimit.TabIndex = 413;
            this.label_GreenDataPhaseLimit.Text = "(0~1)";
            this.label_GreenDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GreenDataPhase
            // 
            this.numericUpDown_GreenDataPhase.Location = new System.Drawing.Point(232, 315);
            this.numericUpDown_GreenDataPhase.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GreenDataPhase.Name = "numericUpDown_GreenDataPhase";
            this.numericUpDown_GreenDataPhase.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_GreenDataPhase.TabIndex = 412;
            this.numericUpDown_GreenDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_RedDataPhase_ValueChanged);
            // 
            // label_RedDataPhaseLimit
            // 
            this.label_RedDataPhaseLimit.AutoEllipsis = true;
            this.label_RedDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedDataPhaseLimit.Location = new System.Drawing.Point(177, 315);
            this.label_RedDataPhaseLimit.Name = "label_RedDataPhaseLimit";
            this.label_RedDataPhaseLimit.Size = new System.Drawing.Size(50, 20);
            this.label_RedDataPhaseLimit.TabIndex = 410;
            this.label_RedDataPhaseLimit.Text = "(0~3)";
            this.label_RedDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RedDataPhase
            // 
            this.numericUpDown_RedDataPhase.Location = new System.Drawing.Point(125, 315);
            this.numericUpDown_RedDataPhase.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RedDataPhase.Name = "numericUpDown_RedDataPhase";
            this.numericUpDown_RedDataPhase.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_RedDataPhase.TabIndex = 409;
            this.numericUpDown_RedDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_RedDataPhase_ValueChanged);
            // 
            // label_DataPhase
            // 
            this.label_DataPhase.AutoEllipsis = true;
            this.label_DataPhase.Location = new System.Drawing.Point(10, 314);
            this.label_DataPhase.Name = "label_DataPhase";
            this.label_DataPhase.Size = new System.Drawing.Size(109, 20);
            this.label_DataPhase.TabIndex = 411;
            this.label_DataPhase.Text = "数据相位";
            this.label_DataPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_3dRange
            // 
            this.label_3dRange.AutoEllipsis = true;
            this.label_3dRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Location = new System.Drawing.Point(176, 343);
            this.label_3dRange.Name = "label_3dRange";
            this.label_3dRange.Size = new System.Drawing.Size(97, 20);
            this.label_3dRange.TabIndex = 416;
            this.label_3dRange.Text = "(0~5000)";
            this.label_3dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(125, 342);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_3DParam.TabIndex = 415;
            this.numericUpDown_3DParam.ValueChanged += new System.EventHandler(this.numericUpDown_3DParam_ValueChanged);
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoEllipsis = true;
            this.label_3DParam.Location = new System.Drawing.Point(10, 342);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(109, 20);
            this.label_3DParam.TabIndex = 414;
            this.label_3DParam.Text = "3D参数";
            this.label_3DParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(173, 473);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(167, 20);
            this.checkBox_LowPower.TabIndex = 422;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // comboBoxWithTooltip_EliminateModleG
            // 
            this.comboBoxWithTooltip_EliminateModleG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_EliminateModleG.FormattingEnabled = true;
            this.comboBoxWithTooltip_EliminateModleG.Items.AddRange(new object[] {
            "增强",
            "默认"});
            this.comboBoxWithTooltip_EliminateModleG.Location = new System.Drawing.Point(184, 22);
            this.comboBoxWithTooltip_EliminateModleG.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_EliminateModleG.Name = "comboBoxWithTooltip_EliminateModleG";
            this.comboBoxWithTooltip_EliminateModleG.Size = new System.Drawing.Size(61, 20);
            this.comboBoxWithTooltip_EliminateModleG.TabIndex = 327;
            this.comboBoxWithTooltip_EliminateModleG.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_EliminateModle9928_SelectedIndexChanged);
            // 
            // comboBoxWithTooltip_EliminateModleB
            // 
            this.comboBoxWithTooltip_EliminateModleB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_EliminateModleB.FormattingEnabled = true;
            this.comboBoxWithTooltip_EliminateModleB.Items.AddRange(new object[] {
            "增强",
            "默认"});
            this.comboBoxWithTooltip_EliminateModleB.Location = new System.Drawing.Point(251, 22);
            this.comboBoxWithTooltip_EliminateModleB.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_EliminateModleB.Name = "comboBoxWithTooltip_EliminateModleB";
            this.comboBoxWithTooltip_EliminateModleB.Size = new System.Drawing.Size(61, 20);
            this.comboBoxWithTooltip_EliminateModleB.TabIndex = 328;
            this.comboBoxWithTooltip_EliminateModleB.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_EliminateModle9928_SelectedIndexChanged);

            // 
            // label_colfadedriver
            // 
            this.label_colfadedriver.AutoSize = true;
            this.label_colfadedriver.Location = new System.Drawing.Point(268, 142);
            this.label_colfadedriver.Name = "label_colfadedriver";
            this.label_colfadedriver.Size = new System.Drawing.Size(41, 12);
            this.label_colfadedriver.TabIndex = 340;
            this.label_colfadedriver.Text = "(0~15)";
            // 
            // nud_colfadedriver3
            // 
            this.nud_colfadedriver3.Location = new System.Drawing.Point(215, 137);
            this.nud_colfadedriver3.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_colfadedriver3.Name = "nud_colfadedriver3";
            this.nud_colfadedriver3.Size = new System.Drawing.Size(46, 21);
            this.nud_colfadedriver3.TabIndex = 339;
            this.nud_colfadedriver3.ValueChanged += new System.EventHandler(this.NumericUpDown_ColFadeDriver_ValueChanged);
            // 
            // nud_colfadedriver2
            // 
            this.nud_colfadedriver2.Location = new System.Drawing.Point(165, 137);
            this.nud_colfadedriver2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_colfadedriver2.Name = "nud_colfadedriver2";
            this.nud_colfadedriver2.Size = new System.Drawing.Size(46, 21);
            this.nud_colfadedriver2.TabIndex = 338;
            this.nud_colfadedriver2.ValueChanged += new System.EventHandler(this.NumericUpDown_ColFadeDriver_ValueChanged);
            // 
            // nud_colfadedriver1
            // 
            this.nud_colfadedriver1.Location = new System.Drawing.Point(117, 137);
            this.nud_colfadedriver1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_colfadedriver1.Name = "nud_colfadedriver1";
            this.nud_colfadedriver1.Size = new System.Drawing.Size(44, 21);
            this.nud_colfadedriver1.TabIndex = 337;
            this.nud_colfadedriver1.ValueChanged += new System.EventHandler(this.NumericUpDown_ColFadeDriver_ValueChanged);
            // 
            // lb_colfadedriver
            // 
            this.lb_colfadedriver.AutoSize = true;
            this.lb_colfadedriver.Location = new System.Drawing.Point(9, 143);
            this.lb_colfadedriver.Name = "lb_colfadedriver";
            this.lb_colfadedriver.Size = new System.Drawing.Size(65, 12);
            this.lb_colfadedriver.TabIndex = 336;
            this.lb_colfadedriver.Text = "列消影驱动";

            // 
            // label_predownelecrange
            // 
            this.label_predownelecrange.AutoSize = true;
            this.label_predownelecrange.Location = new System.Drawing.Point(276, 376);
            this.label_predownelecrange.Name = "label_predownelecrange";
            this.label_predownelecrange.Size = new System.Drawing.Size(59, 12);
            this.label_predownelecrange.TabIndex = 431;
            this.label_predownelecrange.Text = "(0%~100%)";
            // 
            // nud_prodownI3
            // 
            this.nud_prodownI3.Location = new System.Drawing.Point(223, 371);
            this.nud_prodownI3.Name = "nud_prodownI3";
            this.nud_prodownI3.Size = new System.Drawing.Size(46, 21);
            this.nud_prodownI3.TabIndex = 430;
            this.nud_prodownI3.ValueChanged += new System.EventHandler(this.NumericUpDown_PreDownI_ValueChanged);
            // 
            // nud_prodownI2
            // 
            this.nud_prodownI2.Location = new System.Drawing.Point(173, 371);
            this.nud_prodownI2.Name = "nud_prodownI2";
            this.nud_prodownI2.Size = new System.Drawing.Size(46, 21);
            this.nud_prodownI2.TabIndex = 429;
            this.nud_prodownI2.ValueChanged += new System.EventHandler(this.NumericUpDown_PreDownI_ValueChanged);
            // 
            // nud_prodownI1
            // 
            this.nud_prodownI1.Location = new System.Drawing.Point(125, 371);
            this.nud_prodownI1.Name = "nud_prodownI1";
            this.nud_prodownI1.Size = new System.Drawing.Size(44, 21);
            this.nud_prodownI1.TabIndex = 428;
            this.nud_prodownI1.ValueChanged += new System.EventHandler(this.NumericUpDown_PreDownI_ValueChanged);
            // 
            // label_predownelec
            // 
            this.label_predownelec.AutoSize = true;
            this.label_predownelec.Location = new System.Drawing.Point(10, 374);
            this.label_predownelec.Name = "label_predownelec";
            this.label_predownelec.Size = new System.Drawing.Size(65, 12);
            this.label_predownelec.TabIndex = 427;
            this.label_predownelec.Text = "预下拉电流";
            // 
            // nud_ResistanceB
            // 
            this.nud_ResistanceB.Location = new System.Drawing.Point(255, 400);
            this.nud_ResistanceB.Maximum = new decimal(new int[] {
            320000,
            0,
            0,
            0});
            this.nud_ResistanceB.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceB.Name = "nud_ResistanceB";
            this.nud_ResistanceB.Size = new System.Drawing.Size(59, 21);
            this.nud_ResistanceB.TabIndex = 438;
            this.nud_ResistanceB.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceB.ValueChanged += new System.EventHandler(this.NumericUpDown_Resistance_ValueChanged);
            // 
            // nud_ResistanceG
            // 
            this.nud_ResistanceG.Location = new System.Drawing.Point(190, 400);
            this.nud_ResistanceG.Maximum = new decimal(new int[] {
            320000,
            0,
            0,
            0});
            this.nud_ResistanceG.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceG.Name = "nud_ResistanceG";
            this.nud_ResistanceG.Size = new System.Drawing.Size(59, 21);
            this.nud_ResistanceG.TabIndex = 437;
            this.nud_ResistanceG.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceG.ValueChanged += new System.EventHandler(this.NumericUpDown_Resistance_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(126, 433);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 436;
            this.label4.Text = "(1000~320000)Ω";
            // 
            // nud_ResistanceR
            // 
            this.nud_ResistanceR.Location = new System.Drawing.Point(125, 400);
            this.nud_ResistanceR.Maximum = new decimal(new int[] {
            320000,
            0,
            0,
            0});
            this.nud_ResistanceR.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceR.Name = "nud_ResistanceR";
            this.nud_ResistanceR.Size = new System.Drawing.Size(59, 21);
            this.nud_ResistanceR.TabIndex = 435;
            this.nud_ResistanceR.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_ResistanceR.ValueChanged += new System.EventHandler(this.NumericUpDown_Resistance_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 402);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 434;
            this.label5.Text = "低灰均匀性";

            // 
            // UC_LS9928Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_LS9928Extend";
            this.Size = new System.Drawing.Size(730, 637);
            this.Load += new System.EventHandler(this.UC_LS9928Extend_Load);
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
            this.groupBox_AnotherShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenDataPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedDataPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_colfadedriver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prodownI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResistanceR)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label label_TotalNumberRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.Label label_GreenDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenDataPhase;
        private System.Windows.Forms.Label label_RedDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedDataPhase;
        private System.Windows.Forms.Label label_DataPhase;
        private System.Windows.Forms.Label label_3dRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        public Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EliminateModleB;
        public Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EliminateModleG;
        private System.Windows.Forms.Label label_colfadedriver;
        private System.Windows.Forms.NumericUpDown nud_colfadedriver3;
        private System.Windows.Forms.NumericUpDown nud_colfadedriver2;
        private System.Windows.Forms.NumericUpDown nud_colfadedriver1;
        private System.Windows.Forms.Label lb_colfadedriver;
        private System.Windows.Forms.Label label_predownelecrange;
        private System.Windows.Forms.NumericUpDown nud_prodownI3;
        private System.Windows.Forms.NumericUpDown nud_prodownI2;
        private System.Windows.Forms.NumericUpDown nud_prodownI1;
        private System.Windows.Forms.Label label_predownelec;
        private System.Windows.Forms.NumericUpDown nud_ResistanceB;
        private System.Windows.Forms.NumericUpDown nud_ResistanceG;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nud_ResistanceR;
        private System.Windows.Forms.Label label5;
    }
}
