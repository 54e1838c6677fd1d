/*
 * A user control for extended LS9930 chip settings, exported through MEF as a UC_ChipExtendBase
 * and built on UC_LSExtend. The constructor fills the localisable label arrays and creates the
 * ChipLS9930ExtendProperty that every handler writes to. Initilize copies property values into the
 * controls, and SetRange applies limits from the SDK range tables. Each change handler pushes the
 * edited value into _extendProperty and then reloads the controls that depend on it, such as the
 * compensate value. The shared _isChangeValue flag is raised whenever code, not the user, writes
 * to a control, so the handlers that fire as a result do not send the value back to the property.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_LS9930Extend : UC_LSExtend
    {
        public UC_LS9930Extend()
        {
            // Translate overwrites indexes 0 to 8 in place, so this array must keep at least nine
            // entries in this order.
            _eliminateModle = new string[]{
                "最强","关闭","增强","减弱","最弱","默认","模式4","模式5","模式6"
            };

            // Translate overwrites indexes 0 to 6, so this array must keep at least seven entries.
            _bankPreset = new string[] 
                {"其他","预设0","预设1","预设2","预设3","预设4","自定义"};
            ChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_LS9930;
            // Every handler returns early while _extendProperty is null, so it must exist before
            // any user edit can reach them.
            _extendProperty = new ChipLS9930ExtendProperty();
            InitializeComponent();
        }

        /// <summary>
        /// _isIntial stays true while visibility and ranges are adjusted.
        /// numericUpDown_TotalNumber_ValueChanged checks it, so a Value clamped by a new Minimum or
        /// Maximum in UpdateUcVisible is not sent to UpdateTotalLine.
        /// </summary>
        private void UC_LS9930Extend_Load(object sender, EventArgs e)
        {
            _isIntial = true;
            this.Translate();
            // With no scan board property there is no decode type to act on, so the total-row
            // controls keep their designer visibility.
            if (null != _scanBdProp)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }
            _isIntial = false;
        }

        /// <summary>
        /// Each entry is replaced by the text found under its key in the language table. The
        /// current entry is passed as the default, so the Chinese text stays if a key is missing.
        /// </summary>
        public override void Translate()
        {
            _hsTable = this.LanguageTable;
                      _eliminateModle[0] = this.GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = this.GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = this.GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = this.GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);
            
            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]) ;
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]) ;
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]) ;
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]) ;
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]) ;
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]) ;
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]) ;
        }

        /// <summary>
        /// The base class loads the shared controls first. This override then sets the LS9930-only
        /// controls while _isChangeValue is true, so their handlers do not write back the values
        /// being loaded. The flag is cleared at the end whatever state the base left it in.
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);
            _isChangeValue = true;
            if (null != ScanBdProp)
            {
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                SetNumericUpDownControlValue(numericUpDown_redReSistor, extendProp.RedResistance);
                SetNumericUpDownControlValue(numericUpDown_greenReSistor, extendProp.GreenResistance);
                SetNumericUpDownControlValue(numericUpDown_blueReSistor, extendProp.BlueResistance);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                // Any nonzero PassThroughMode checks the box, but Select32Port checks only when it
                // is exactly 1. For example, a value of 2 checks pass-through and leaves the
                // 32-port box clear.
                checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // This box is hidden by default and shown only for the three named 6618 decode
                // types and the raw decode value 18.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.DEC_6618_3IN1
                    || _scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.DEC_6618_3IN1_4P
                    || _scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.DEC_6618_4IN1
                    || _scanBdProp.StandardLedModuleProp.DecType == (Common.DecodeType)18)  //异形6618--2015-12-24，异形18
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
                numericUpDown_ErrorBegin.SetNumericUpDownControlValueEx(extendProp.ErrorBegin);
                // The designer's RGB items are replaced by generated names. With CurLeakageTotal 3
                // the list becomes Del0, Del1, Del2. CurLeakageIndex must then lie in 0..2, or be
                // -1 when the list is empty, because ComboBox rejects any other index.
                comboBox_LeakageTotal.Items.Clear();
                if (extendProp.CurLeakageTotal > 0)
                {
                    for (int i = 0; i < extendProp.CurLeakageTotal; i++)
                    {
                        comboBox_LeakageTotal.Items.Add( "Del"+ i);
                    }
                }
                comboBox_LeakageTotal.SelectedIndex = extendProp.CurLeakageIndex;

                // The same rebuild is done for gray levels: CurGrayTotal 2 gives Gray0 and Gray1.
                // CurGrayIndex must be a valid index, or -1 for an empty list.
                comboBox_GraySelect.Items.Clear();
                for (int i = 0; i < extendProp.CurGrayTotal; i++)
                {
                    comboBox_GraySelect.Items.Add("Gray" + i);
                }
                comboBox_GraySelect.SelectedIndex = extendProp.CurGrayIndex;

                // Maximum is set before Value, so a stored value outside 0..Value3DMax is shown as
                // the maximum. For example, with Value3DMax 4000 and Value3D 4500 the control
                // shows 4000. The property itself is not changed here.
                numericUpDown_3DParam.Minimum = 0;
                numericUpDown_3DParam.Maximum = extendProp.Value3DMax;
                if (extendProp.Value3D < numericUpDown_3DParam.Minimum
                    || extendProp.Value3D > numericUpDown_3DParam.Maximum)
                {
                    numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
                }
                else
                {
                    numericUpDown_3DParam.Value = extendProp.Value3D;
                }
            }
            _isChangeValue = false;
        }

        /// <summary>
        /// The base ranges are applied first. Slot 36 of the chip's range tables then sets the
        /// limits for all three resistor spinners, slot 19 for the three column drive spinners, and
        /// slot 39 for the error start value. Each label text comes from the same slot as its
        /// limits.
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            string[] strArr = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] valueArr = SDKRange.GetMinMaxValueArr();
            label_ReSistorRange.Text = strArr[36];
            ExtendFunction.SetRange(numericUpDown_redReSistor, valueArr[36]);
            ExtendFunction.SetRange(numericUpDown_greenReSistor, valueArr[36]);
            ExtendFunction.SetRange(numericUpDown_blueReSistor, valueArr[36]);

            label_ColUpDriveLimit.Text = strArr[19];
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, valueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, valueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, valueArr[19]);

            label_ErrorBegin.Text = strArr[39];
            ExtendFunction.SetRange(numericUpDown_ErrorBegin, valueArr[39]);
        }
        /// <summary>
        /// Sends the checkbox state straight to the property; loads made by Initilize are ignored
        /// through _isChangeValue.
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }

        /// <summary>
        /// All three resistor spinners share this handler. It reads every channel, so editing any
        /// one of them sends the full red, green, blue triple.
        /// </summary>
        private void numericUpDown_redReSistor_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            int r = (int)numericUpDown_redReSistor.Value;
            int g = (int)numericUpDown_greenReSistor.Value;
            int b = (int)numericUpDown_blueReSistor.Value;
            _extendProperty.UpdateResistance(r, g, b);
        }

        /// <summary>
        /// 不同解码芯片显示界面
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateUcVisible(Common.DecodeType decodeType)
        {
            // The total-row controls stay hidden unless a case below turns them on. Each case that
            // shows them also sets the spinner's limits and the range label text.
            bool showTotalRows = false;
            string multiRowsStr;
            switch (decodeType)
            {
                case Common.DecodeType.DEC_6618:
                case Common.DecodeType.DEC_6618_16:
                case Common.DecodeType.DEC_6618_2IN1:
                case Common.DecodeType.DEC_6618_3IN1:
                case Common.DecodeType.DEC_6618_3IN1SPECIAL:
                case Common.DecodeType.DEC_6618_3IN1_P7P10P16:
                case Common.DecodeType.DEC_6618_3IN1_6:
                case Common.DecodeType.DEC_6618_3IN1_4P:
                case Common.DecodeType.DEC_6618_4IN1:
                case Common.DecodeType.DEC_6618_3IN1_6S:
                case Common.DecodeType.DEC_6618_3IN1SPECIALNEW:
				case Common.DecodeType.DEC_9924_3IN1:
				case Common.DecodeType.DEC_9924_3IN1SPECIAL:
                    showTotalRows = false;
                    break;
                case Common.DecodeType.DEC_6619:
                    showTotalRows = true;
                    // For DEC_6619 the range is 1..512, which is 64 * 8.
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 64 * 8;
                    label_TotalNumberRange.Text = "(1~512)";
                    break;
                case Common.DecodeType.DEC_6618_WY:
                case Common.DecodeType.DEC_6618_3IN1SPECIALNEW_OLD:
                case Common.DecodeType.DEC_6618_BIGSMALL:
                case Common.DecodeType.DEC_6618_LINE_RGB:
                case Common.DecodeType.DEC_MBI5018GC:
                case (Common.DecodeType)38://6618 2015-12-18异形标准化
                    showTotalRows = true;
                    // For this group the range is 0..65535, which is 16 * 4096 - 1. The label
                    // shows a translated hint instead of numbers.
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 16 * 4096 - 1;
                    if (!Common.CustomTransform.GetLanguageString("MultipleOfScan", this.LanguageTable, out multiRowsStr))
                    {
                        // Fallback used when the language table has no MultipleOfScan entry.
                        multiRowsStr = "扫描的倍数";
                    }
                    label_TotalNumberRange.Text = "("+multiRowsStr+")";
                    break;
                case Common.DecodeType.DEC_6863_A:
                case Common.DecodeType.DEC_6863_AS:
                case Common.DecodeType.DEC_6863_A_10BIT:
                case Common.DecodeType.DEC_6866_4IN1:
                case Common.DecodeType.DEC_6866_3IN1:
                case Common.DecodeType.DEC_6866_2IN1:
                case Common.DecodeType.DEC_6866:
                case Common.DecodeType.DEC_6866_16SCAN:
                case Common.DecodeType.DEC_MBI6251:
                case Common.DecodeType.DEC_DP20:
                case Common.DecodeType.DEC_MBI5038Y1:
                case Common.DecodeType.DEC_MBI50313:
                case Common.DecodeType.DEC_BOL6046_P105:
                case Common.DecodeType.DEC_BOL6034_P105:
                case Common.DecodeType.DEC_BOL6034_2_P105:
                case Common.DecodeType.DEC_BOL6034_P105_POS:
                case Common.DecodeType.DEC_6258_Y1:
                case Common.DecodeType.DEC_TLC5951G:
                case Common.DecodeType.DEC_BOL6037_P127:
                case Common.DecodeType.DEC_DP40:
                case Common.DecodeType.DEC_BOL6038_P98:
                case Common.DecodeType.DEC_BOL6037_P14:
                case Common.DecodeType.DEC_BOL6059_P127:
                case Common.DecodeType.DEC_MBI6050GC:
                case Common.DecodeType.DEC_Y2621:
                case Common.DecodeType.DEC_NSE2017:
				case Common.DecodeType.DEC_6866_2IN1_4P:
                // These decoders, and any type not listed, leave showTotalRows false, so the
                // controls are hidden.
                case Common.DecodeType.DEC_6618_WY_OLD:
                    break;
                default:
                    break;
            }
            label_TotalNumber.Visible = label_TotalNumberRange.Visible = numericUpDown_TotalNumber.Visible = showTotalRows;
        }
        /// <summary>
        /// 总行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one also ignores changes made while _isIntial is set
            // during Load.
            if (null == _extendProperty || _isChangeValue || _isIntial)
                return;
            // The old value is saved so that a rejected change can be undone. A nonzero result
            // from UpdateTotalLine means rejection: the property and the spinner are reset to the
            // old value, and an alert is shown.
            int lastValue = _extendProperty.TotalNumber;
            int totalNub = (int)numericUpDown_TotalNumber.Value;
            if (_extendProperty.UpdateTotalLine(totalNub) != 0)
            {
                _extendProperty.TotalNumber = lastValue;
                numericUpDown_TotalNumber.SetNumericUpDownControlValueEx(lastValue);
                string prompt;
                if (!Common.CustomTransform.GetLanguageString("TotalLineOutOfRange", this.LanguageTable, out prompt))
                {
                    prompt = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
            else
            {
                // On success the compensate value may have been recalculated, so it is shown again
                // with the guard raised.
                _isChangeValue = true;
                numericUpDown_Conpensate.SetNumericUpDownControlValueEx(_extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }

        /// <summary>
        /// All three column drive spinners route here. SetColUpDrive reads every spinner and sends
        /// the full triple.
        /// </summary>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
        }

        private void SetColUpDrive()
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            int one = (int)numericUpDown_ColUpDriveOne.Value;
            int two = (int)numericUpDown_ColUpDriveTwo.Value;
            int three = (int)numericUpDown_ColUpDriveThree.Value;
            _extendProperty.UpdateColUpDrive(one, two, three);
        }

        /// <summary>
        /// Ignored while controls are being loaded by code. Cancelling the dialog leaves the
        /// property untouched, and the dialog is disposed by the using block.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string content = "";
                // content is empty, so the filter is just "(*.txt)|*.txt" and only .txt files are
                // listed.
                ofd.Filter = content + "(*.txt)|*.txt";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return ;
                }
                string loadTestFile = ofd.FileName;
                // The chosen path is passed as is; reading and applying the file is left to
                // LoadTestMode.
                _extendProperty.LoadTestMode(loadTestFile);
            }
        }

        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            // The value is sent first, because the label, compensate and brightness refreshes
            // below read state recomputed by UpDate3DParam. For example, if Get3DValue returns
            // 1200, the label becomes "(0~1200)". The return value of GetBrightUtilization6619Self
            // is discarded.
            int value = (int)numericUpDown_3DParam.Value;
            _extendProperty.UpDate3DParam(value);
            _isChangeValue = true;
            int num = _extendProperty.Get3DValue(value);
            label_3dRange.Text = string.Format("(0~{0})", num);
            numericUpDown_Conpensate.SetNumericUpDownControlValueEx(_extendProperty.CompensateValue);
            _extendProperty.GetBrightUtilization6619Self();
            _isChangeValue = false;
        }

        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            // The index is both stored and applied through SetCurGrayIndex before any control is
            // refreshed. The refreshes read per-gray values the property has just switched to.
            int value = comboBox_GraySelect.SelectedIndex;
            _extendProperty.CurGrayIndex = value;
            _extendProperty.SetCurGrayIndex(value);
            _isChangeValue = true;
            SetErrorValue();
            numericUpDown_Conpensate.SetNumericUpDownControlValueEx( _extendProperty.CompensateValue);
            // MaxBrightness must already lie within this control's range, because
            // NumericUpDown.Value rejects values outside Minimum..Maximum.
            numericUpDown_maxBrightValue.Value = _extendProperty.MaxBrightness;
            textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            // GammaShift is applied only when it fits the step control's range; otherwise the
            // control keeps its previous value.
            if (_extendProperty.GammaShift >= textBox_GammaStep.Minimum
                && _extendProperty.GammaShift <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = _extendProperty.GammaShift;
            }
            // Reuses the default-gamma button handler with null arguments, while the guard is
            // still raised, so the gamma panel is rebuilt for the new gray selection.
            crystalButton_DefaultGamma_Click(null, null);
            _isChangeValue = false;
        }

        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            // Choosing a leakage entry switches the property to that entry's set. The column
            // voltage, eliminate-point, line charge and compensate controls are then reloaded from
            // it under the guard.
            int value = comboBox_LeakageTotal.SelectedIndex;
            _extendProperty.CurLeakageIndex = value;
            _extendProperty.SetCurLeakageIndex(value);
            _isChangeValue = true;
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne,_extendProperty.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);
            SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);
            numericUpDown_Conpensate.SetNumericUpDownControlValueEx( _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            // The value is stored and applied, and then the compensate control is refreshed, since
            // UpdateErrorBegin can change CompensateValue. The guard is not raised around that
            // refresh here.
            int value = (int)numericUpDown_ErrorBegin.Value;
            _extendProperty.ErrorBegin = value;
            _extendProperty.UpdateErrorBegin(value);
            numericUpDown_Conpensate.SetNumericUpDownControlValueEx(_extendProperty.CompensateValue);
        }

        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            // Ranges are reapplied before any value is loaded, so the preset values are checked
            // against the current limits. Every drive, threshold, eliminate-point, voltage, line
            // charge and eliminate-mode control is then reloaded from the property.
            _isChangeValue = true;
            SetRange();
            numericUpDown_ColUpDriveOne.SetNumericUpDownControlValueEx(_extendProperty.ColUpDriveOne);
            numericUpDown_ColUpDriveTwo.SetNumericUpDownControlValueEx(_extendProperty.ColUpDriveTwo);
            numericUpDown_ColUpDriveThree.SetNumericUpDownControlValueEx(_extendProperty.ColUpDriveThree);

            numericUpDown_CourrentThresholdVoltageOne.SetNumericUpDownControlValueEx(_extendProperty.CurrentThresholdVoltateOne);
            numericUpDown_CourrentThresholdVoltageTwo.SetNumericUpDownControlValueEx(_extendProperty.CurrentThresholdVoltateTwo);
            numericUpDown_CourrentThresholdVoltageThree.SetNumericUpDownControlValueEx(_extendProperty.CurrentThresholdVoltateThree);

            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);

            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);
            SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);
            // SelectRowSwitch is used as an index into the eliminate mode list, so it must fall
            // within that combo box's items.
            comboBoxWithTooltip_EliminateModle.SelectedIndex = _extendProperty.SelectRowSwitch;
            numericUpDown_Conpensate.SetNumericUpDownControlValueEx(_extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        /// <summary>
        /// Whenever the frame text changes, the 3D spinner is reloaded from the property's Value3D
        /// with the guard raised. This keeps the 3D handler from sending that reload back to the
        /// property.
        /// </summary>
        private void numericUpDown_Frame_TextChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
                return;
            _isChangeValue = true;
            numericUpDown_3DParam.SetNumericUpDownControlValueEx(_extendProperty.Value3D);
            _isChangeValue = false;
        }
    }
}
