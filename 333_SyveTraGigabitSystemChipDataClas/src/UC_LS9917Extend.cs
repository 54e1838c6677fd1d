/*
 * Provides the extended settings panel for the LS9917 chip, adding a total-line field, three
 * column drive fields and a test-data loader to the common LS panel it inherits. The host calls
 * Initilize to push a ChipLSExtendProperty into the controls, and SetRange to apply the SDK limits
 * for this chip type. The Load handler shows or hides the total-line row and picks its limits from
 * the scan board's decode type. User edits go back into _extendProperty through the ValueChanged
 * handlers. The _isChangeValue and _isIntial flags are raised while the code itself writes to
 * controls, so those writes are not treated as user edits.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;

    [Export(typeof(UC_ChipExtendBase))]
    public class UC_LS9917Extend : UC_LSExtend
    {
        private Label label_TotalNumberRange;
        /// <summary>
        /// Its limits and visibility depend on the decode type and are set in UpdateUcVisible; the
        /// designer default allows 0 to 65535.
        /// </summary>
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private Label label_ColUpDriveLimit;
        /// <summary>
        /// The three column drive fields start disabled with a designer maximum of 3; SetRange
        /// replaces their limits with SDK range entry 19.
        /// </summary>
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private IContainer components = null;

        public UC_LS9917Extend()
        {
            // ChipType and the property object are set before the controls are built, so the
            // controls already have them to work with.
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_LS9917;
            this._extendProperty = new ChipLS9917ExtendProperty();
            this.InitializeComponent();
        }

        private void UC_LS9917Extend_Load(object sender, EventArgs e)
        {
            // While this flag is set, the total-line handler ignores the value changes caused by
            // UpdateUcVisible altering Minimum and Maximum.
            this._isIntial = true;

            // With no scan board properties the total-line row keeps its designer visibility.
            if (null != this._scanBdProp)
            {
                this.UpdateUcVisible(this._scanBdProp.StandardLedModuleProp.DecType);
            }

            this._isIntial = false;
        }

        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);

            // Held for the whole block so that the values written below are not sent back to the
            // property as edits.
            this._isChangeValue = true;

            if (null != this.ScanBdProp)
            {
                this.SetNumericUpDownControlValue(this.numericUpDown_TotalNumber, extendProp.TotalNumber);

                this.SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);

                this.SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);

                this.SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);

                // Any nonzero PassThroughMode checks the box, but only a Select32Port of exactly 1
                // checks the next one, so a value of 2 leaves it unchecked.
                this.checkBox_PassThrough.Checked = 0 != extendProp.PassThroughMode;

                this.checkBox_32Port9929.Checked = (1 == extendProp.Select32Port) ? true : false;

                // Hidden by default and shown only for decode types 9, 15, 18 and 38, the only
                // ones where its stored value is loaded.
                this.checkBox_IsNewPcbVersion.Visible = false;

                if (this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType9 ||
                    this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType15 ||
                    this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType38 ||
                    this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecType18)
                {
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }

            this._isChangeValue = false;
        }

        public override void SetRange()
        {
            // The base ranges are applied first, and then this chip's column drive entry is added
            // on top of them.
            base.SetRange();

            string[] strArr = SDKRange.GetRangeStrArr(base.ChipType);
            ValueRange[] rangeArr = SDKRange.GetMinMaxValueArr();

            // Index 19 selects the column drive entry; the same index is used for both the label
            // text and the numeric limits, so the two stay matched.
            this.label_ColUpDriveLimit.Text = strArr[19];

            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveOne, rangeArr[19]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveTwo, rangeArr[19]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveThree, rangeArr[19]);
        }

        /// <summary>
        /// Update UC visible with decodetype.
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            // Decode types the switch does not list, and those in the first and last groups, leave
            // the total-line row hidden; the last group does not change the limits either.
            bool visible = false;

            switch (decodeType)
            {
                case DecodeType.DecType1:
                case DecodeType.DecType2:
                case DecodeType.DecType3:

                case DecodeType.DecType6:
                case DecodeType.DecType7:  // 1/16配反扫(此解码方式不取消，只是隐藏)
                case DecodeType.DecType8:  // 1/8 SUB3
                case DecodeType.DecType9:
                case DecodeType.DecType10:
                case DecodeType.DecType11: // 1/4 B SUB
                case DecodeType.DecType23: // DecType7下的1/16
                case DecodeType.DecType29: //1/1 Trans
                case DecodeType.DecType30: //1/2 Trans
                    visible = false;
                    break;
                case DecodeType.DecType19:
                    visible = true;

                    // Raising Minimum to 1 clamps a current value of 0 up to 1, which raises
                    // ValueChanged; the guards in the handler suppress that event during Load.
                    this.numericUpDown_TotalNumber.Minimum = 1;
                    this.numericUpDown_TotalNumber.Maximum = 512;

                    ////   the total number is range from 1~512

                    this.label_TotalNumberRange.Text = "(1~512)";
                    break;

                case DecodeType.DecType12:    //Ch.1
                case DecodeType.DecType15:    //Ch.17
                case DecodeType.DecType16:    //Ch.19
                case DecodeType.DecType18:    //Ch.20
                case DecodeType.DecType21:    //Ch.22
                case DecodeType.DecType38:    //Ch.37
                    visible = true;

                    this.numericUpDown_TotalNumber.Minimum = 0;
                    this.numericUpDown_TotalNumber.Maximum = 65535;

                    // The localized text comes from the language table, and the literal is used
                    // when the key is missing.
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", this.LanguageTable, out string multipleOfScanRangeString))
                    {
                        multipleOfScanRangeString = "扫描的倍数";
                    }

                    this.label_TotalNumberRange.Text = "(" + multipleOfScanRangeString + ")";
                    break;

                case DecodeType.DecType4:
                case DecodeType.DecType5:
                case DecodeType.DecType13:
                case DecodeType.DecType14:
                case DecodeType.DecType17:
                case DecodeType.DecType20:
                case DecodeType.DecType22:
                case DecodeType.DecType24:
                case DecodeType.DecType25:
                case DecodeType.DecType26:
                case DecodeType.DecType27:
                case DecodeType.DecType28:
                    break;
            }

            this.label_TotalNumber.Visible =
            this.label_TotalNumberRange.Visible =
            this.numericUpDown_TotalNumber.Visible = visible;
        }

        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Changes made by the code itself, during Initilize or Load, are ignored, so only user
            // edits reach UpdateTotalLine.
            if (null == this._extendProperty || this._isChangeValue || this._isIntial)
            {
                return;
            }

            int oldValue = this._extendProperty.TotalNumber;
            int newValue = (int)this.numericUpDown_TotalNumber.Value;

            // A nonzero result means the property rejected the value. For example, with 64 stored
            // and 70 entered and rejected, both the property and the control go back to 64 and a
            // message is shown.
            int res = this._extendProperty.UpdateTotalLine(newValue);

            if (0 != res)
            {
                this._extendProperty.TotalNumber = oldValue;
                // The flag stops the write-back below from re-entering this handler and calling
                // UpdateTotalLine again with the old value.
                this._isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_TotalNumber, oldValue);
                this._isChangeValue = false;


                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", this.LanguageTable, out string message))
                {
                    message = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK);
            }
            else
            {

                // On success the compensate field is refreshed from CompensateValue as it stands
                // after UpdateTotalLine, without treating that write as a user edit.
                this._isChangeValue = true;

                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this._extendProperty.CompensateValue);

                this._isChangeValue = false;
            }
        }

        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpDrive();
        }

        private void SetColUpDrive()
        {
            // This checks only _isChangeValue, not _isIntial.
            if (null == this._extendProperty || this._isChangeValue)
            {
                return;
            }

            // All three fields are read and sent on every change, so editing one field also
            // re-sends the other two as they currently are.
            int value0 = (int)this.numericUpDown_ColUpDriveOne.Value;
            int value1 = (int)this.numericUpDown_ColUpDriveTwo.Value;
            int value2 = (int)this.numericUpDown_ColUpDriveThree.Value;

            this._extendProperty.UpdateColUpDrive(value0, value1, value2);
        }

        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (null == this._extendProperty || this._isChangeValue)
            {
                return;
            }

            OpenFileDialog fileDialog = new OpenFileDialog();
            string filter = "";

            fileDialog.Filter = filter + "(*.txt)|*.txt";

            // On cancel the dialog is disposed and the property is left untouched; on OK the path
            // is read before disposing, then passed to LoadTestMode.
            if (DialogResult.OK != fileDialog.ShowDialog())
            {
                fileDialog.Dispose();
                return;
            }

            string fileName = fileDialog.FileName;
            fileDialog.Dispose();
            this._extendProperty.LoadTestMode(fileName);
        }

        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == this._extendProperty || this._isChangeValue)
            {
                return;
            }

            // Held across SetRange and all the writes, so that clamping or new values do not start
            // other handlers.
            this._isChangeValue = true;

            // Ranges are reapplied before any value is written, so each value is set against the
            // new preset's limits.
            this.SetRange();

            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_CourrentThresholdVoltageOne, this._extendProperty.CurrentThresholdVoltateOne);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_CourrentThresholdVoltageTwo, this._extendProperty.CurrentThresholdVoltateTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_CourrentThresholdVoltageThree, this._extendProperty.CurrentThresholdVoltateThree);

            this.SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateOne, this._extendProperty.ColUpVoltageOne);
            this.SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateTwo, this._extendProperty.ColUpVoltageTwo);
            this.SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateThree, this._extendProperty.ColUpVoltageThree);

            this.SetNumericUpDownControlValue(this.numericUpDown_LineCharge, this._extendProperty.LineCharge);

            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this._extendProperty.CompensateValue);

            this._isChangeValue = false;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the base class handles the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 469);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 443);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 27);
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 303);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(133, 88);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(183, 89);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.Location = new System.Drawing.Point(9, 88);
            // 
            // numericUpDown_FirstLineBlue
            //           
            this.numericUpDown_FirstLineBlue.Location = new System.Drawing.Point(233, 24);
            // 
            // numericUpDown_FirstLineGreen
            // 
            this.numericUpDown_FirstLineGreen.Location = new System.Drawing.Point(183, 24);
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(9, 88);
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(183, 88);
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(283, 88);
            this.label_FirstLineRedL.Location = new System.Drawing.Point(282, 24);
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(133, 88);
            this.numericUpDown_FirstLineRed.Location = new System.Drawing.Point(133, 24);
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(233, 88);
            this.label_FirstCompsation.Location = new System.Drawing.Point(9, 24);
            // 
            // label_UnderEliminateGhosting 
            // 
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(9, 57);
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(133, 57);
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(283, 57);
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(233, 57);
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(183, 57);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Location = new System.Drawing.Point(8, 336);
            this.floatNumberTextbox_BlueGain.Text = "0.0";
            this.floatNumberTextbox_GreenGain.Text = "0.0";
            this.floatNumberTextbox_RedGain.Text = "0.0";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 443);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 149);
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
            // numericUpDown_LineCharge
            // 
            this.numericUpDown_LineCharge.Location = new System.Drawing.Point(117, 22);
            // 
            // label_LineChargeval
            // 
            this.label_LineChargeval.Location = new System.Drawing.Point(9, 23);
            // 
            // label_LineCharge9929
            // 
            this.label_LineCharge9929.Location = new System.Drawing.Point(197, 23);
            // 
            // label_ModePinControlRange
            // 
            this.label_ModePinControlRange.Location = new System.Drawing.Point(267, 81);
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(216, 80);
            // 
            // numericUpDown_ModePinControlTwo
            // 
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(165, 80);
            // 
            // numericUpDown_ModePinControlOne
            // 
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(117, 80);
            // 
            // label_ModePinControl
            // 
            this.label_ModePinControl.Location = new System.Drawing.Point(9, 81);
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(267, 52);
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(216, 51);
            // 
            // numericUpDown_CourrentThresholdVoltageTwo
            // 
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(165, 51);
            // 
            // label_CourrentThresholdVoltage
            // 
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(9, 52);
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(117, 51);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 421);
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
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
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
            this.label_RGBSort.Location = new System.Drawing.Point(10, 256);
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
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 347);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 322);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 322);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(125, 24);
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
            this.groupBox_RowConfig.Location = new System.Drawing.Point(3, 173);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(615, 481);
            // 
            // label_16To16
            // 
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 127);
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
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(269, 347);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(77, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // label_ColUpDriveLimit
            // 
            this.label_ColUpDriveLimit.AutoEllipsis = true;
            this.label_ColUpDriveLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColUpDriveLimit.Location = new System.Drawing.Point(266, 112);
            this.label_ColUpDriveLimit.Name = "label_ColUpDriveLimit";
            this.label_ColUpDriveLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColUpDriveLimit.TabIndex = 347;
            this.label_ColUpDriveLimit.Text = "(0~3)";
            this.label_ColUpDriveLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpDriveThree
            // 
            this.numericUpDown_ColUpDriveThree.Enabled = false;
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(216, 110);
            this.numericUpDown_ColUpDriveThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveThree.Name = "numericUpDown_ColUpDriveThree";
            this.numericUpDown_ColUpDriveThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveThree.TabIndex = 346;
            this.numericUpDown_ColUpDriveThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveTwo
            // 
            this.numericUpDown_ColUpDriveTwo.Enabled = false;
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(165, 110);
            this.numericUpDown_ColUpDriveTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveTwo.Name = "numericUpDown_ColUpDriveTwo";
            this.numericUpDown_ColUpDriveTwo.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveTwo.TabIndex = 345;
            this.numericUpDown_ColUpDriveTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveOne
            // 
            this.numericUpDown_ColUpDriveOne.Enabled = false;
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(117, 110);
            this.numericUpDown_ColUpDriveOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveOne.Name = "numericUpDown_ColUpDriveOne";
            this.numericUpDown_ColUpDriveOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpDriveOne.TabIndex = 344;
            this.numericUpDown_ColUpDriveOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // label_ColUpDrive
            // 
            this.label_ColUpDrive.AutoEllipsis = true;
            this.label_ColUpDrive.Location = new System.Drawing.Point(9, 110);
            this.label_ColUpDrive.Name = "label_ColUpDrive";
            this.label_ColUpDrive.Size = new System.Drawing.Size(103, 20);
            this.label_ColUpDrive.TabIndex = 343;
            this.label_ColUpDrive.Text = "列消影驱动";
            this.label_ColUpDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9917Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9917Extend";
            this.Size = new System.Drawing.Size(730, 527);
            this.Load += new System.EventHandler(this.UC_LS9917Extend_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
