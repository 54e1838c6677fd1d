/*
 * Maps the controls of the LS9928 extension panel to a ChipLS9928ExtendProperty and is exported
 * through MEF as a UC_ChipExtendBase. The constructor prepares the eliminate-mode labels and the
 * property object. Load translates those labels and sets which total-line controls are shown for
 * the module's decode type. Initilize copies stored values into the controls while _isChangeValue
 * is true, so the ValueChanged handlers do not write them back. Each handler pushes a user edit
 * into _extendProperty. Some handlers then set _isChangeValue again while they rewrite dependent
 * controls from values the property recalculated.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9928Extend : UC_LSExtend
    {
        public UC_LS9928Extend()
        {
            // These two entries are only a starting set: Translate overwrites them in place, and
            // Initilize refills all three eliminate-mode combos from this array.
            _eliminateModle = new string[] { "增强", "默认" };
            ChipType = ChipType.Chip_LS9928;
            _extendProperty = new ChipLS9928ExtendProperty();
            InitializeComponent();
            
        }

        /// <summary>
        /// _isIntial is checked only by the total-line handler. It keeps that handler idle while
        /// UpdateUcVisible changes the control's Minimum and Maximum, which can clamp Value and
        /// raise ValueChanged.
        /// </summary>
        private void UC_LS9928Extend_Load(object sender, EventArgs e)
        {

            this._isIntial = true;
            this.Translate();
            // The designer attaches the 9928 handler, which reads all three colour combos, to the
            // main combo, so removing the inherited handler here leaves that one to react to it.
            this.comboBoxWithTooltip_EliminateModle.SelectedIndexChanged -= new System.EventHandler(this.comboBoxWithTooltip_EliminateModle_SelectedIndexChanged);

            if (this.ScanBdProp != null)
            {
                UpdateUcVisible(ScanBdProp.StandardLedModuleProp.DecType);
               
            }
            this._isIntial = false;
        }

        public override void Translate()
        {
            this._hsTable = LanguageTable;
            // Each entry is passed as the third argument, so if a key is missing the entry can
            // stay as it is. Labels are read again only when Initilize next fills the combos.
            _eliminateModle[0] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Default", _eliminateModle[1]);
        }

        /// <summary>
        /// Runs the base initialisation first and then sets the guard, so the LS9928-only controls
        /// can be filled without their handlers sending values back to the property. If ScanBdProp
        /// is null, none of these controls are touched.
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);
            this._isChangeValue = true;

            if (this.ScanBdProp != null)
            {
                SetNumericUpDownControlValue(this.numericUpDown_TotalNumber, extendProp.TotalNumber);
                SetNumericUpDownControlValue(this.numericUpDown_RedDataPhase, extendProp.RDataPhase);
                SetNumericUpDownControlValue(this.numericUpDown_GreenDataPhase, extendProp.GDataPhase);
                SetNumericUpDownControlValue(this.numericUpDown_3DParam, extendProp.Value3D);
                // PassThroughMode counts as on for any non-zero value, but Select32Port only for
                // exactly 1; a value of 2, for example, leaves the 32-port box unchecked.
                this.checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                this.checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;
                this.checkBox_LowPower.Checked = extendProp.IsLowPower;
                //扫描模式
                this.checkBox_IsNewPcbVersion.Visible = false;
                // The new-PCB checkbox is hidden for all other decode types and is shown and
                // filled only for these four.
                if (this.ScanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_155 ||
                    this.ScanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_166||
                    this.ScanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_267||
                    this.ScanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_199)
                {
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }


                // The combos are cleared before refilling so repeated Initilize calls don't add
                // duplicate entries. With the two standard entries, index 0 is the enhanced mode
                // and 1 the default.
                this.comboBoxWithTooltip_EliminateModle.Items.Clear();
                this.comboBoxWithTooltip_EliminateModleG.Items.Clear();
                this.comboBoxWithTooltip_EliminateModleB.Items.Clear();
                for (int i = 0; i < this._eliminateModle.Length; i++)
                {
                    this.comboBoxWithTooltip_EliminateModle.Items.Add(this._eliminateModle[i]);
                    this.comboBoxWithTooltip_EliminateModleG.Items.Add(this._eliminateModle[i]);
                    this.comboBoxWithTooltip_EliminateModleB.Items.Add(this._eliminateModle[i]);
                }

                if (this.comboBoxWithTooltip_EliminateModle.Items.Count > 0)
                {
                    // SelectRowSwitch, SelectRowSwitchG and SelectRowSwitchB are used directly as
                    // indexes, so each must lie within the entries just added (0 or 1 with the
                    // standard array); a ComboBox rejects any other index except -1.
                    this.comboBoxWithTooltip_EliminateModle.SelectedIndex = extendProp.SelectRowSwitch;
                    this.comboBoxWithTooltip_EliminateModleG.SelectedIndex = extendProp.SelectRowSwitchG;
                    this.comboBoxWithTooltip_EliminateModleB.SelectedIndex = extendProp.SelectRowSwitchB;
                }
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_colfadedriver1,extendProp.ColUpDriveOne);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_colfadedriver2,extendProp.ColUpDriveTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_colfadedriver3,extendProp.ColUpDriveThree);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_prodownI1,extendProp.RedPresentGain);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_prodownI2,extendProp.GreenPresentGain);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_prodownI3, extendProp.BluePresentGain);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_ResistanceR, extendProp.RedResistance);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_ResistanceG, extendProp.GreenResistance);
                ExtendFunction.SetNumericUpDownControlValueEx(this.nud_ResistanceB, extendProp.BlueResistance);
            }

            this._isChangeValue = false;
        }

        /// <summary>
        /// Range index 29 replaces the designer's fixed red data phase limit (0~3) on both the
        /// label and the control. The green phase keeps its designer maximum of 1.
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            string[] labelLimit = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] numericUpDownLimit = SDKRange.GetMinMaxValueArr();

            this.label_RedDataPhaseLimit.Text = labelLimit[29];
            ExtendFunction.SetRange(numericUpDown_RedDataPhase, numericUpDownLimit[29]);
        }

        #region -- esponse to the event --
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (this._extendProperty == null || this._isChangeValue)
                return;
                
            this._extendProperty.UpdateLowPower(this.checkBox_LowPower.Checked);
          
        }

        /// <summary>
        /// The designer attaches this handler to both the red and the green data-phase controls, so
        /// either edit sends both values together.
        /// </summary>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty == null || this._isChangeValue)
                return;

            UpdateRGBPhase();
        }

        /// <summary>
        /// 更新芯片RGB相位
        /// </summary>
        private void UpdateRGBPhase()
        {
            if (this._extendProperty == null || this._isChangeValue)
                return;

            int odataPhase = (int)this.numericUpDown_RedDataPhase.Value;
            int efrefreshPhase = (int)this.numericUpDown_GreenDataPhase.Value;
            // Both phases are sent in one call with 0 as the third argument; the green value goes
            // in the second position.
            this._extendProperty.UpdateDataPhase(odataPhase, efrefreshPhase, 0);
        }

        /// <summary>
        /// Hides the total-line label, range and input for every decode type except DECODE_TYPE_247
        /// and the six types in the second group. Unlisted types reach default and also leave the
        /// controls hidden, keeping their previous limits.
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            bool visible = false;
            switch (decodeType)
            {
                case DecodeType.NoDecode:
                case DecodeType.DECODE_TYPE_138:
                case DecodeType.DECODE_TYPE_139:
                case DecodeType.StandardScan_138:
                case DecodeType.StandardScan_139:
                case DecodeType.StandardScan_149:
                case DecodeType.StandardScan_155:
                case DecodeType.StandardScan_166:
                case DecodeType.StandardScan_199:
                case DecodeType.DECODE_TYPE_213:
                case DecodeType.NoModule_DECODE_TYPE_74:
                case DecodeType.NoModule_DECODE_TYPE_63SPECIAL:
                    visible = false;
                    break;

                case DecodeType.DECODE_TYPE_247:
                    visible = true;
                    // For type 247 the control accepts 1 to 512, and its range label is written to
                    // match.
                    this.numericUpDown_TotalNumber.Minimum = 1;
                    this.numericUpDown_TotalNumber.Maximum = 512;
                    this.label_TotalNumberRange.Text = "(1~512)";
                    break;
                case DecodeType.NewDecode_155:
                case DecodeType.StandardScan_267:
                case DecodeType.NewDecode_166:
                case DecodeType.NewDecode_199:
                case DecodeType.StandardScan_222:
                case DecodeType.StandardScan_163:

                    visible = true;
                   
                    // For these types the bounds go back to the designer's 0 to 65535. The label
                    // shows a translated "multiple of scan" note rather than numbers, with the
                    // Chinese text used if the language key is missing.
                    this.numericUpDown_TotalNumber.Minimum = 0;
                    this.numericUpDown_TotalNumber.Maximum = 65535;
                    string unitstr;
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out unitstr))
                    {
                        unitstr = "扫描的倍数";
                    }
                    this.label_TotalNumberRange.Text = "(" + unitstr + ")";
                    break;
                default:
                    break;
            }
            this.label_TotalNumber.Visible = this.label_TotalNumberRange.Visible = this.numericUpDown_TotalNumber.Visible = visible;
            
          
        }

        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty == null || this._isChangeValue)
                return;

            int value = (int)this.numericUpDown_3DParam.Value;
            this._extendProperty.UpDate3DParam(value);
            // The guard goes up after the property update, so rewriting the compensation control
            // does not run that control's own handler. The 3D label's upper bound is taken from
            // Get3DValue for the value just entered.
            this._isChangeValue = true;
            int maxVal = this._extendProperty.Get3DValue(value);

            this.label_3dRange.Text = string.Format("(0~{0})", maxVal);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this._extendProperty.CompensateValue);
            this._extendProperty.GetBrightUtilization6619Self();
            _isChangeValue = false;
        }

        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty == null || this._isChangeValue||this._isIntial)
                return;

         
           

            // The previous count is kept so that a rejected value can be put back in both the
            // property and the control. For example, with type 247, if UpdateTotalLine returns
            // non-zero for 300, both go back to the old count and an error box is shown.
            int tempTotalLine = this._extendProperty.TotalNumber;
            int totalLine = (int)numericUpDown_TotalNumber.Value;
            // Any non-zero return is treated as a rejection; only 0 counts as success.
            int updateret = this._extendProperty.UpdateTotalLine(totalLine);
            if (updateret!=0)
            {
                this._extendProperty.TotalNumber = tempTotalLine;
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_TotalNumber,tempTotalLine);
                string unitstr;
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out unitstr))
                {
                    unitstr = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, unitstr, "",
                                              MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                this._isChangeValue = true;
                // On success the property's compensation value may have changed, so the
                // compensation control is refreshed under the guard.
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this._extendProperty.CompensateValue);
                this._isChangeValue = false;
            }
        }

        private void comboBoxWithTooltip_EliminateModle9928_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._extendProperty == null || this._isChangeValue)
                return;
            // The main combo supplies the red index. All three indexes are always sent together,
            // whichever combo raised the event.
            int R = this.comboBoxWithTooltip_EliminateModle.SelectedIndex;
            int G = this.comboBoxWithTooltip_EliminateModleG.SelectedIndex;
            int B = this.comboBoxWithTooltip_EliminateModleB.SelectedIndex;
            this._extendProperty.UpdateIsRowSwitchNew(R,G,B);
            this._isChangeValue = true;
            // SetRange runs before the dependent values are written back, so each control has its
            // limits for the newly chosen mode when its new value arrives.
            SetRange();
            //扫描行切换用于调整 行充电时间  列消影点 一 二 三  列消影电压 一 二 三 
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_LineCharge, this._extendProperty.LineCharge);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointOne, this._extendProperty.ColEliminateUpPointOne);
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointTwo, this._extendProperty.ColEliminateUpPointTwo); ;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColEliminateUpPointThree, this._extendProperty.ColEliminateUpPointThree); ;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColUpVoltateOne, this._extendProperty.ColUpVoltageOne); ;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColUpVoltateTwo, this._extendProperty.ColUpVoltageTwo); ;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_ColUpVoltateThree, this._extendProperty.ColUpVoltageThree); ;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this._extendProperty.CompensateValue); ;
            this._isChangeValue = false;
        }

        private void NumericUpDown_ColFadeDriver_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The three drive values each lie in 0 to 15, the designer maximum, and are sent to
            // the property together.
            int colfade1 = (int)nud_colfadedriver1.Value;
            int colfade2 = (int)nud_colfadedriver2.Value;
            int colfade3 = (int)nud_colfadedriver3.Value;

            this._extendProperty.UpdateColUpDrive(colfade1, colfade2, colfade3);

            _isChangeValue = true;


            _isChangeValue = false;
        }

        private void NumericUpDown_PreDownI_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The three pre-pull-down current values use the NumericUpDown default range of 0 to
            // 100, which the label shows as a percentage.
            int preDownR = (int)nud_prodownI1.Value; // 预下拉地址降低电阻R；
            int preDwonG = (int)nud_prodownI2.Value; // 预下拉地址降低电阻G；
            int preDwonB = (int)nud_prodownI3.Value; // 预下拉地址降低电阻B；

            this._extendProperty.UpdatePreCurrent(preDownR, preDwonG, preDwonB);

            _isChangeValue = true;


            _isChangeValue = false;
        }

        private void NumericUpDown_Resistance_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Each resistance control is limited by the designer to 1000 to 320000 ohms and starts
            // at 1000, so the property never receives a value below that from this panel.
            int R = (int)nud_ResistanceR.Value; // 低灰均匀性电阻R；
            int G = (int)nud_ResistanceG.Value; // 低灰均匀性电阻G；
            int B = (int)nud_ResistanceB.Value; // 低灰均匀性电阻B；

            this._extendProperty.UpdateResistance(R, G, B);

            _isChangeValue = true;


            _isChangeValue = false;
        }
        #endregion
    }
}
