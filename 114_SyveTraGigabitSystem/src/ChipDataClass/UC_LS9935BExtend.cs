/*
 * Marking the control with Export(typeof(UC_ChipExtendBase)) lets MEF composition find it as a
 * UC_ChipExtendBase. This part creates the chip-specific inputs and places them inside groups and
 * panels inherited from the base layout. It wires their ValueChanged, CheckedChanged, Click and
 * Load events to handlers in the other part and gives the inputs starting maximums. The gain
 * inputs have no Maximum set, so they keep the NumericUpDown default of 100, which matches the
 * "(0~100)" label.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9935BExtend : UC_LSExtend
    {
        #region 窗体程序相关的设计

        private System.Windows.Forms.Label label_TotalNumberRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.Label label_ColUpDriveLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveOne;
        private System.Windows.Forms.Label label_ColUpDrive;
        private System.Windows.Forms.Label label_LowGrayFirstLine;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstLineLowGray;
        private System.Windows.Forms.Label label_FirstLineGreySweepOffset;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstLineLowGray;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstLineLowGray;
        private System.Windows.Forms.Label label_presentGainRange;
        private System.Windows.Forms.Label label_presentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_bluePersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenPersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_redPersentGain;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;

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
            // Only the components container is disposed here. The child controls are released when
            // base.Dispose disposes the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
            this.label_LowGrayFirstLine = new System.Windows.Forms.Label();
            this.numericUpDown_blueFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineGreySweepOffset = new System.Windows.Forms.Label();
            this.numericUpDown_greenFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.label_presentGainRange = new System.Windows.Forms.Label();
            this.label_presentGain = new System.Windows.Forms.Label();
            this.numericUpDown_bluePersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenPersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redPersentGain = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 523);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 497);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 321);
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
            this.label14.Location = new System.Drawing.Point(180, 106);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.Location = new System.Drawing.Point(6, 104);
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(6, 74);
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(180, 74);
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 74);
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(130, 74);
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(230, 74);
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 43);
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(130, 43);
            // 
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 43);
            // 
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(230, 43);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(180, 43);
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
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 497);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 181);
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
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGainRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_bluePersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 466);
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
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_LowPower, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_redPersentGain, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_greenPersentGain, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_bluePersentGain, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_presentGain, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_presentGainRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
            // 
            // label_FixValue
            // 
            this.label_FixValue.Size = new System.Drawing.Size(103, 21);
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.Size = new System.Drawing.Size(103, 21);
            // 
            // label_highNumber
            // 
            this.label_highNumber.Size = new System.Drawing.Size(103, 21);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Size = new System.Drawing.Size(103, 21);
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.Size = new System.Drawing.Size(103, 21);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 21);
            // 
            // label_Frame
            // 
            this.label_Frame.Size = new System.Drawing.Size(103, 21);
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 384);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 359);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 359);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 21);
            // 
            // label_ROScale
            // 
            this.label_ROScale.Size = new System.Drawing.Size(103, 21);
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumberRange);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 205);
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 279);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(618, 546);
            // 
            // label_16To16
            // 
            this.label_16To16.Size = new System.Drawing.Size(103, 21);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_LowGrayFirstLine);
            this.panel1.Controls.Add(this.numericUpDown_blueFirstLineLowGray);
            this.panel1.Controls.Add(this.label_FirstLineGreySweepOffset);
            this.panel1.Controls.Add(this.numericUpDown_greenFirstLineLowGray);
            this.panel1.Controls.Add(this.numericUpDown_redFirstLineLowGray);
            this.panel1.Location = new System.Drawing.Point(6, 220);
            this.panel1.Size = new System.Drawing.Size(376, 88);
            this.panel1.Controls.SetChildIndex(this.label_HighGrayCompsention, 0);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayCompsention, 0);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayCompsentionRange, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.label_HighGrayCompsentionRange, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redJumpFive, 0);
            this.panel1.Controls.SetChildIndex(this.label_FirstLineGreySweepOffset, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenJumpFive, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueJumpFive, 0);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayFirstLine, 0);
            // 
            // numericUpDown_blueJumpFive
            // 
            this.numericUpDown_blueJumpFive.Location = new System.Drawing.Point(225, 63);
            // 
            // numericUpDown_greenJumpFive
            // 
            this.numericUpDown_greenJumpFive.Location = new System.Drawing.Point(176, 63);
            // 
            // numericUpDown_redJumpFive
            // 
            this.numericUpDown_redJumpFive.Location = new System.Drawing.Point(126, 63);
            // 
            // label_HighGrayCompsentionRange
            // 
            this.label_HighGrayCompsentionRange.Location = new System.Drawing.Point(277, 63);
            // 
            // numericUpDown_blueJumpFour
            // 
            this.numericUpDown_blueJumpFour.Location = new System.Drawing.Point(225, 34);
            // 
            // numericUpDown_greenJumpFour
            // 
            this.numericUpDown_greenJumpFour.Location = new System.Drawing.Point(176, 34);
            // 
            // numericUpDown_redJumpFour
            // 
            this.numericUpDown_redJumpFour.Location = new System.Drawing.Point(126, 34);
            // 
            // label_LowGrayCompsentionRange
            // 
            this.label_LowGrayCompsentionRange.Location = new System.Drawing.Point(277, 34);
            // 
            // label_LowGrayCompsention
            // 
            this.label_LowGrayCompsention.Location = new System.Drawing.Point(1, 34);
            // 
            // label_HighGrayCompsention
            // 
            this.label_HighGrayCompsention.Location = new System.Drawing.Point(1, 63);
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
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(198, 384);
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
            // label_LowGrayFirstLine
            // 
            this.label_LowGrayFirstLine.AutoSize = true;
            this.label_LowGrayFirstLine.Location = new System.Drawing.Point(274, 12);
            this.label_LowGrayFirstLine.Name = "label_LowGrayFirstLine";
            this.label_LowGrayFirstLine.Size = new System.Drawing.Size(41, 12);
            this.label_LowGrayFirstLine.TabIndex = 435;
            this.label_LowGrayFirstLine.Text = "(0~15)";
            this.label_LowGrayFirstLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueFirstLineLowGray
            // 
            this.numericUpDown_blueFirstLineLowGray.Location = new System.Drawing.Point(224, 7);
            this.numericUpDown_blueFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_blueFirstLineLowGray.Name = "numericUpDown_blueFirstLineLowGray";
            this.numericUpDown_blueFirstLineLowGray.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_blueFirstLineLowGray.TabIndex = 433;
            this.numericUpDown_blueFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineLowGray_ValueChanged);
            // 
            // label_FirstLineGreySweepOffset
            // 
            this.label_FirstLineGreySweepOffset.AutoEllipsis = true;
            this.label_FirstLineGreySweepOffset.Location = new System.Drawing.Point(-1, 8);
            this.label_FirstLineGreySweepOffset.Name = "label_FirstLineGreySweepOffset";
            this.label_FirstLineGreySweepOffset.Size = new System.Drawing.Size(119, 20);
            this.label_FirstLineGreySweepOffset.TabIndex = 434;
            this.label_FirstLineGreySweepOffset.Text = "第一扫起灰偏暗补偿";
            this.label_FirstLineGreySweepOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_greenFirstLineLowGray
            // 
            this.numericUpDown_greenFirstLineLowGray.Location = new System.Drawing.Point(175, 7);
            this.numericUpDown_greenFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_greenFirstLineLowGray.Name = "numericUpDown_greenFirstLineLowGray";
            this.numericUpDown_greenFirstLineLowGray.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_greenFirstLineLowGray.TabIndex = 432;
            this.numericUpDown_greenFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineLowGray_ValueChanged);
            // 
            // numericUpDown_redFirstLineLowGray
            // 
            this.numericUpDown_redFirstLineLowGray.Location = new System.Drawing.Point(124, 7);
            this.numericUpDown_redFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_redFirstLineLowGray.Name = "numericUpDown_redFirstLineLowGray";
            this.numericUpDown_redFirstLineLowGray.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_redFirstLineLowGray.TabIndex = 431;
            this.numericUpDown_redFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineLowGray_ValueChanged);
            // 
            // label_presentGainRange
            // 
            this.label_presentGainRange.AutoSize = true;
            this.label_presentGainRange.Location = new System.Drawing.Point(280, 325);
            this.label_presentGainRange.Name = "label_presentGainRange";
            this.label_presentGainRange.Size = new System.Drawing.Size(47, 12);
            this.label_presentGainRange.TabIndex = 430;
            this.label_presentGainRange.Text = "(0~100)";
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(10, 320);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(103, 21);
            this.label_presentGain.TabIndex = 429;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(229, 320);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 428;
            this.numericUpDown_bluePersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(177, 320);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 427;
            this.numericUpDown_greenPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(125, 320);
            this.numericUpDown_redPersentGain.Name = "numericUpDown_redPersentGain";
            this.numericUpDown_redPersentGain.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redPersentGain.TabIndex = 426;
            this.numericUpDown_redPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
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
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(272, 410);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(85, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // UC_LS9935BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9935BExtend";
            this.Size = new System.Drawing.Size(730, 592);
            this.Load += new System.EventHandler(this.UC_LS9935BExtend_Load);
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
            this.panel1.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            this.ResumeLayout(false);

        }

       #endregion


    }
}
