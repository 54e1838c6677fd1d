/*
 * Edits the LS9935-specific settings on top of the shared UC_LSExtend panel. The constructor
 * prepares label arrays and a property object, Load translates text and shows or hides the
 * total-line row by decode type, Initilize copies a property object into the extra controls, and
 * SetRange applies limits fetched from SDKRange. Each change handler reads its controls and hands
 * the values to an Update method on _extendProperty. The shared flag _isChangeValue is raised
 * while code writes control values, so those writes are not echoed back into the property;
 * _isIntial plays the same role during Load for the total-line box.
 */
using System;
using System.Windows.Forms;
using static SyveTra.GigabitSystem.ChipDataClass.ExtendFunction;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Control;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.ChipDataClass{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9935Extend : UC_LSExtend
    {

        #region 继承自基类的方法和属性

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_LS9935Extend()
        {
            // Default wording for the nine elimination modes and seven bank presets; Translate
            // overwrites each slot in place by index, so the order here must match the lookup keys
            // used there.
            _eliminateModle = new string[] { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6" };
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
            // SetRange passes ChipType to SDKRange.GetRangeStrArr, so this value decides which
            // range strings the extra controls receive.
            ChipType = ChipType.Chip_LS9935;
            _extendProperty = new ChipLS9935ExtendProperty();
            InitializeComponent();
        }

        /// <summary>
        /// 界面加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_LS9935Extend_Load(object sender, EventArgs e)
        {
            // Raised while Load runs because UpdateUcVisible changes Minimum and Maximum of the
            // total-line box; a NumericUpDown clamps its Value to a new Minimum (for example 0
            // becomes 1), which raises ValueChanged, and the flag makes that handler return
            // instead of calling UpdateTotalLine.
            _isIntial = true;
            Translate();
            // Without a scan board property, the total-line row keeps the visibility it already
            // has.
            if (_scanBdProp != null)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }
            _isIntial = false;
        }

        /// <summary>
        /// 语言翻译
        /// </summary>
        public override void Translate()
        {
            // Each lookup falls back to the slot's current text, so a missing key leaves that
            // entry as it was rather than blanking it.
            _hsTable = LanguageTable;

            _eliminateModle[0] = this.GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = this.GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = this.GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = this.GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="extendProp">芯片控件属性</param>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // The base call runs first; _isChangeValue is then raised so every value and Checked
            // assignment below triggers handlers that return early instead of writing back into
            // the property.
            base.Initilize(extendProp);
            _isChangeValue = true;
            if (ScanBdProp != null)
            {
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                SetNumericUpDownControlValue(numericUpDown_redFirstLineLowGray, extendProp.RedLowGrayFirstLine);
                SetNumericUpDownControlValue(numericUpDown_greenFirstLineLowGray, extendProp.GreenLowGrayFirstLine);
                SetNumericUpDownControlValue(numericUpDown_blueFirstLineLowGray, extendProp.BlueLowGrayFirstLine);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                // Any nonzero PassThroughMode ticks the box, while Select32Port ticks its box only
                // when it is exactly 1; a stored value of 2 would tick the first and leave the
                // second clear.
                checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // Hidden by default and shown, with its stored state, only for the four decode
                // types tested just below.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_ChipLS9935_9625E ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_UCD ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_ChipLS9935_0000VB1P ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_ChipLS9935_9312B1P)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }



            // Lowered again so later user edits reach the property object.
            _isChangeValue = false;
        }

        /// <summary>
        /// 初始化值域范围
        /// </summary>
        public override void SetRange()
        {
            // strArr and rangeValArr are indexed in parallel: slot 8 gives the range text and
            // limits for the three first-line low-gray boxes, slot 19 those for the three column
            // drive boxes, replacing the designer's "(0~15)" and "(0~3)" labels.
            base.SetRange();
            string[] strArr = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] rangeValArr = SDKRange.GetMinMaxValueArr();

            //行扫
            label_LowGrayFirstLine.Text = strArr[8];
            ExtendFunction.SetRange(numericUpDown_redFirstLineLowGray, rangeValArr[8]);
            ExtendFunction.SetRange(numericUpDown_greenFirstLineLowGray, rangeValArr[8]);
            ExtendFunction.SetRange(numericUpDown_blueFirstLineLowGray, rangeValArr[8]);

            label_ColUpDriveLimit.Text = strArr[19];
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, rangeValArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, rangeValArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, rangeValArr[19]);
        }

        #endregion

        #region 控件事件方法

        private void checkBox_LowPower_CheckedChanged(Object sender, EventArgs e)
        {
            // Skipped while code is setting control values, so only a user toggle calls
            // UpdateLowPower.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }


        #endregion


        #region Local Function

        /// <summary>
        /// 及时更新界面控件的值
        /// </summary>
        private void UpdateUcVisible(SyveTra.GigabitSystem.Common.DecodeType decodeType)
        {
            // The row stays hidden unless the decode type matches a case below; the twelve listed
            // LS9935 types and the default branch both leave it hidden.
            bool visible = false;
            string strChinese;
            switch (decodeType)
            {
                case DecodeType.Decode_ChipLS9935_9312:
                case DecodeType.Decode_ChipLS9935_9513:
                case DecodeType.Decode_ChipLS9935_9622:
                case DecodeType.Decode_ChipLS9935_9513E:
                case DecodeType.Decode_ChipLS9935_9622E:
                case DecodeType.Decode_ChipLS9935_9928E:
                case DecodeType.Decode_ChipLS9935_9625E:
                case DecodeType.Decode_ChipLS9935_9711E:
                case DecodeType.Decode_ChipLS9935_9629E:
                case DecodeType.Decode_ChipLS9935_9629L:
                case DecodeType.Decode_ChipLS9935_9525E:
                case DecodeType.Decode_ChipLS9935_9826E:
                    visible = false;
                    break;
                // Only this decode type limits the total to 1..512 with a fixed range label;
                // Minimum is set before Maximum, so a current value above 512 is clamped down when
                // Maximum drops.
                case DecodeType.Decode_ChipLS99XX_1:
                    visible = true;
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 512;
                    label_TotalNumberRange.Text = "(1~512)";
                    break;
                // These six decode types accept 0..65535 and show a localized "multiple of scan"
                // hint, falling back to the built-in Chinese text when the key is missing.
                case DecodeType.Decode_ChipLS99XX_3:
                case DecodeType.Decode_UCD:
                case DecodeType.Decode_General28Scan:
                case DecodeType.Decode_ChipLS9935_9312B1P:
                case DecodeType.Decode_ChipLS9935_9312B1P_NEW:
                case DecodeType.Decode_ChipLS9935_0000VB1P:
                    visible = true;
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 65535;
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out strChinese))
                        strChinese = "扫描的倍数";
                    label_TotalNumberRange.Text = "(" + strChinese + ")";
                    break;
                default:
                    break;
            }
            // The chained assignment gives the label, range label and input box the same
            // visibility.
            label_TotalNumber.Visible = label_TotalNumberRange.Visible = numericUpDown_TotalNumber.Visible = visible;
        }


        /// <summary>
        /// 总数量控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Guarded by both flags because this box is rewritten both by Initilize and by
            // UpdateUcVisible during Load.
            if (_extendProperty == null || _isChangeValue || _isIntial)
                return;
            int oldData = _extendProperty.TotalNumber;
            int dataVal = (int)numericUpDown_TotalNumber.Value;
            // A nonzero result from UpdateTotalLine means the value was rejected: the old total is
            // put back into both the property and the box, and the user is shown an out-of-range
            // message.
            if (_extendProperty.UpdateTotalLine(dataVal) != 0)
            {
                _extendProperty.TotalNumber = oldData;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, oldData);
                string strChinese;
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out strChinese))
                    strChinese = "总行数超出范围！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strChinese, "", MessageBoxButtons.OK, MessageBoxIconType.None);
            }
            else
            {
                // On success the compensation box is refreshed from CompensateValue after the
                // update, with _isChangeValue raised so that box's own handler does not write the
                // value back again.
                _isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }
        /// <summary>
        /// BJ7行扫
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_FirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the red, green and blue boxes; any one change sends the whole triple, e.g.
            // green set to 5 while red is 2 and blue 0 sends (2, 5, 0).
            SetFirstLineLowGray();
        }

        /// <summary>
        /// 设置第一扫起灰偏暗补偿
        /// </summary>
        private void SetFirstLineLowGray()
        {
            // Returns while Initilize is filling the three boxes, so a half-filled triple is never
            // sent.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int rVal = (int)numericUpDown_redFirstLineLowGray.Value;
            int gVal = (int)numericUpDown_greenFirstLineLowGray.Value;
            int bVal = (int)numericUpDown_blueFirstLineLowGray.Value;

            _extendProperty.UpdateLowGrayFirstLine(rVal, gVal, bVal);
        }

        /// <summary>
        /// 列消影驱动控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all three column drive boxes, each edit resending all three values.
            SetColUpDrive();
        }

        private void SetColUpDrive()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // Values are whole numbers within the limits that SetRange applies from slot 19.
            int driveOne = (int)numericUpDown_ColUpDriveOne.Value;
            int driveTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int driveThree = (int)numericUpDown_ColUpDriveThree.Value;

            _extendProperty.UpdateColUpDrive(driveOne, driveTwo, driveThree);
        }

        /// <summary>
        /// 预下拉电流控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            // Despite its name, this handler is wired to the red, green and blue pre-current boxes
            // alike.
            SetPreCurrent();
        }

        private void SetPreCurrent()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The designer sets no range for these boxes, so they keep the NumericUpDown defaults
            // of 0 to 100, matching the "(0~100)" label.
            int currentR = (int)numericUpDown_redPersentGain.Value;
            int currentG = (int)numericUpDown_greenPersentGain.Value;
            int currentB = (int)numericUpDown_bluePersentGain.Value;

            // All three channel values go out together, so one edit resends the unchanged channels
            // as well.
            _extendProperty.UpdatePreCurrent(currentR, currentG, currentB);
        }

        /// <summary>
        /// 预下拉开关的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PreParamValue_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same guard as the other handlers before handing off to
            // SetPreSwitchAndParam.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            SetPreSwitchAndParam();
        }

        private void SetPreSwitchAndParam()
        {
            if (_extendProperty == null || _isChangeValue)
            {
 
            }
         
        }

        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Clicks are ignored when no property object exists or while values are being set from
            // code.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The using block disposes the dialog on every path, including cancel.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string strMsg = "";
                ofd.Filter = strMsg + "(*.txt)|*.txt";
                // Cancelling the dialog returns without touching the property object.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string strFilePath = ofd.FileName;
                // The chosen text file's full path is handed to LoadTestMode on the property
                // object.
                _extendProperty.LoadTestMode(strFilePath);
            }
        }
        #endregion
    }
}
