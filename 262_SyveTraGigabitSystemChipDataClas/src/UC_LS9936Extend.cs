/*
 * A WinForms settings panel for the LS9936 chip family that adds chip-specific controls to the
 * inherited extension panel and keeps them in step with a ChipLS9936ExtendProperty. Initilize
 * copies property values into the controls while _isChangeValue is raised, so the ValueChanged
 * handlers stay silent. Once it is lowered, each handler reads its whole red/green/blue or
 * one/two/three group and passes it to one Update* call on _extendProperty. The Load handler
 * translates the preset and mode text tables and shows or hides the total-line row by decode type.
 * SetRange applies range labels and numeric limits from SDKRange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the UC_ChipExtendBase contract, so a composition container can
    /// find this panel by that base type without referring to this class directly.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public class UC_LS9936Extend : UC_LSExtend
    {
        /// <summary>
        /// Controls added on top of those inherited from UC_LSExtend; InitializeComponent places
        /// them in the inherited group boxes and in panel1.
        /// </summary>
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
        private System.Windows.Forms.Label label_NoColUpVoltateUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoColUpVoltateB;
        private System.Windows.Forms.Label label_NoColUpVoltate;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoColUpVoltateG;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoColUpVoltateR;
        /// <summary>
        /// Designer component container; it is released in Dispose only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 构造函数

        public UC_LS9936Extend()
        {
            // Both arrays are filled before InitializeComponent and later rewritten slot by slot
            // in Translate. Their lengths (9 and 7) and their order must match the indices
            // Translate writes, or it will throw or mislabel entries.
            _eliminateModle = new string[] { "最强", "关闭", "增强", "减弱", "最弱", "默认", "模式4", "模式5", "模式6" };
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
            // ChipType is set here because SetRange passes it to SDKRange.GetRangeStrArr to choose
            // this chip's range strings.
            this.ChipType = ChipType.Chip_LS9936;
            _extendProperty = new ChipLS9936ExtendProperty();
            InitializeComponent();
        }
        #endregion

        #region [Event handles]

        /// <summary>
        /// Runs once when the control is first shown. At that point the language table and
        /// scan-board properties are expected to be in place.
        /// </summary>
        private void UC_LS9936Extend_Load(object sender, EventArgs e)
        {
            // _isIntial stays true while UpdateUcVisible changes the total-line limits. Moving
            // Minimum above the current Value makes NumericUpDown move Value up as well, which
            // raises ValueChanged. For example, a value of 0 becomes 1 under DEC_LS9936B, and the
            // guard in numericUpDown_TotalNumber_ValueChanged keeps that adjustment from being
            // sent as a user edit.
            _isIntial = true;
            Translate();
            // 根据显控类型更新界面的显隐
            if (_scanBdProp != null)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }

            //初始化加载完毕标志位
            _isIntial = false;
        }

        /// <summary>
        /// Replaces each default text with its entry in the language table, keyed by a fixed name.
        /// The third argument is the current text, so a missing key leaves the existing entry as it
        /// is. Index 6, for example, is looked up under "Module4".
        /// </summary>
        public override void Translate()
        {
            _hsTable = base.LanguageTable;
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

        #endregion
        #region 显示

        /// <summary>
        /// Base initialization runs first so the inherited controls are filled before the
        /// chip-specific ones. All of them depend on the same _isChangeValue guard.
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);

            // Each ValueChanged handler checks this flag and returns at once. Without it, setting
            // the red resistor would send UpdateResistance the new red value alongside stale green
            // and blue values before those controls were filled.
            _isChangeValue = true;
            // With no scan-board properties, none of the chip-specific controls are filled and
            // they keep their designer defaults.
            if (this.ScanBdProp != null)
            {
                this.SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                this.SetNumericUpDownControlValue(numericUpDown_redReSistor, extendProp.RedResistance);
                this.SetNumericUpDownControlValue(numericUpDown_greenReSistor, extendProp.GreenResistance);
                this.SetNumericUpDownControlValue(numericUpDown_blueReSistor, extendProp.BlueResistance);
                this.SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
                this.SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                this.SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                this.SetNumericUpDownControlValue(numericUpDown_redFirstLineLowGray, extendProp.RedLowGrayFirstLine);
                this.SetNumericUpDownControlValue(numericUpDown_greenFirstLineLowGray, extendProp.GreenLowGrayFirstLine);
                this.SetNumericUpDownControlValue(numericUpDown_blueFirstLineLowGray, extendProp.BlueLowGrayFirstLine);
                this.SetNumericUpDownControlValue(numericUpDown_NoColUpVoltateR, extendProp.NoColUpVoltateR);
                this.SetNumericUpDownControlValue(numericUpDown_NoColUpVoltateG, extendProp.NoColUpVoltateG);
                this.SetNumericUpDownControlValue(numericUpDown_NoColUpVoltateB, extendProp.NoColUpVoltateB);
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                // The integer fields are read as flags: any nonzero PassThroughMode checks the
                // box, while Select32Port checks it only when it equals 1 exactly.
                this.checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                this.checkBox_32Port9929.Checked = 1 == extendProp.Select32Port ? true : false;

                this.checkBox_LowPower.Checked = extendProp.IsLowPower;
                // The new-PCB-version box is hidden first and shown again only for the four decode
                // types tested below. Any other type leaves it hidden, and its Checked state is
                // then left as it was.
                this.checkBox_IsNewPcbVersion.Visible = false;
                if (this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_LS9909 
                 || this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_LS9936_128 
                 || this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_LS9936 
                 || this._scanBdProp.StandardLedModuleProp.DecType == DecodeType.DEC_LST9332_150)
                {
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }

            // Lowered only after every control is set, so edits the user makes afterwards reach
            // _extendProperty again.
            _isChangeValue = false;

        }

        /// <summary>
        /// The base ranges are applied first, then three control groups receive their limits. Each
        /// group uses the same index into both arrays: the string array supplies the visible range
        /// label and the ValueRange array supplies the numeric bounds.
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            string[] rangeStrArr = SDKRange.GetRangeStrArr(this.ChipType);
            ValueRange[] minMaxArr = SDKRange.GetMinMaxValueArr();

            // Slot 36 gives both the label text and the bounds for all three resistor controls, so
            // the displayed range and the enforced range come from one entry and cannot drift
            // apart.
            this.label_ReSistorRange.Text = rangeStrArr[36];
            ExtendFunction.SetRange(this.numericUpDown_redReSistor, minMaxArr[36]);
            ExtendFunction.SetRange(this.numericUpDown_greenReSistor, minMaxArr[36]);
            ExtendFunction.SetRange(this.numericUpDown_blueReSistor, minMaxArr[36]);

            // Slot 8 drives the first-line low-gray label and controls, and slot 19 below drives
            // the column drive group. These values replace the designer defaults such as (0~15)
            // and (0~3).
            this.label_LowGrayFirstLine.Text = rangeStrArr[8];
            ExtendFunction.SetRange(this.numericUpDown_redFirstLineLowGray, minMaxArr[8]);
            ExtendFunction.SetRange(this.numericUpDown_greenFirstLineLowGray, minMaxArr[8]);
            ExtendFunction.SetRange(this.numericUpDown_blueFirstLineLowGray, minMaxArr[8]);

            this.label_ColUpDriveLimit.Text = rangeStrArr[19];
            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveOne, minMaxArr[19]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveTwo, minMaxArr[19]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpDriveThree, minMaxArr[19]);


        }
        /// <summary>
        /// 低功耗
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            // The same guard pattern used by every handler in this class: no property object, or a
            // programmatic change in progress, means nothing is forwarded.
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            _extendProperty.UpdateLowPower(this.checkBox_LowPower.Checked);
        }

        /// <summary>
        /// 电阻设置
        /// </summary>
        private void numericUpDown_redReSistor_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // All three resistor controls share this handler, so a change to any one of them sends
            // the complete red/green/blue triple. The decimal values are truncated to int, which
            // is exact here because the designer sets whole-number steps of 1000.
            int valueR = (int)this.numericUpDown_redReSistor.Value;
            int valueG = (int)this.numericUpDown_greenReSistor.Value;
            int valueB = (int)this.numericUpDown_blueReSistor.Value;
            _extendProperty.UpdateResistance(valueR, valueG, valueB);
        }

        /// <summary>
        /// Decides whether the total-line label, field and range note are shown, and sets the
        /// field's limits to suit the decode type.
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            bool bVisible = false;
            string languageStr = null;
            // Decode types not listed, and the group under DEC_NONE, reach default, which breaks
            // with bVisible still false. They therefore hide the row exactly as the first group
            // does.
            switch (decodeType)
            {
                case DecodeType.DEC_LS9909:
                case DecodeType.DEC_LS9932:
                case DecodeType.DEC_LS9935:
                case DecodeType.DEC_LS9636:
                case DecodeType.DEC_LS9968:
                case DecodeType.DEC_LS9929:
                case DecodeType.DEC_LS9936:
                case DecodeType.DEC_LS9936_128:
                case DecodeType.DEC_LS9909B:
                case DecodeType.DEC_LST9332_150:
                case DecodeType.DEC_LS9929_3:
                case DecodeType.DEC_LS9929B:
                case DecodeType.DEC_LS9929CB:
                    bVisible = false;
                    break;
                case DecodeType.DEC_LS9936B:
                    bVisible = true;
                    // DEC_LS9936B limits the total line count to 1 through 512 and shows that
                    // range as a literal string.
                    this.numericUpDown_TotalNumber.Minimum = 1;
                    this.numericUpDown_TotalNumber.Maximum = 512;
                    this.label_TotalNumberRange.Text = "(1~512)";
                    break;
                case DecodeType.DEC_LS9936XG1:
                case DecodeType.DEC_LS9936XG2:
                case DecodeType.DEC_LS9936XG4:
                case DecodeType.DEC_LS9936XG5:
                case DecodeType.DEC_LS9936XG6:
                case DecodeType.DEC_LST9332:
                    bVisible = true;
                    // The extended types accept 0 through 65535. Instead of numbers, the range
                    // note shows the translated "MultipleOfScan" text in parentheses, or the
                    // built-in Chinese text when the key is absent.
                    this.numericUpDown_TotalNumber.Minimum = 0;
                    this.numericUpDown_TotalNumber.Maximum = 65535;
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", base.LanguageTable, out languageStr))
                    {
                        languageStr = "扫描的倍数"; ;
                    }
                    this.label_TotalNumberRange.Text = "(" + languageStr + ")";
                    break;
                case DecodeType.DEC_NONE:
                case DecodeType.DEC_LS9919:
                case DecodeType.DEC_LS9962:
                case DecodeType.DEC_LS9968_B:
                case DecodeType.DEC_LS15291:
                case DecodeType.DEC_LS9236_9982:
                case DecodeType.DEC_LST_9992_LTX:
                case DecodeType.DEC_LS9968_108:
                case DecodeType.DEC_LS9968_120:
                case DecodeType.DEC_LS9968_144:
                case DecodeType.DEC_LS9968_160:
                case DecodeType.DEC_LS9968_168:
                default:
                    break;
            }

            // The chained assignment applies one visibility value to all three row controls so
            // they appear and disappear together.
            this.label_TotalNumberRange.Visible = this.numericUpDown_TotalNumber.Visible = this.label_TotalNumber.Visible = bVisible;
        }

        /// <summary>
        /// 总行数
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // This handler also checks _isIntial, because UpdateUcVisible can change the value
            // through Minimum/Maximum while the panel is loading.
            if ((_extendProperty == null) || _isChangeValue || _isIntial)
            {
                return;
            }
            // The previous count is saved before the update so it can be restored if the property
            // rejects the new value.
            int lastValue = _extendProperty.TotalNumber;
            int value = (int)this.numericUpDown_TotalNumber.Value;
            int rst = _extendProperty.UpdateTotalLine(value);
            // Any nonzero result from UpdateTotalLine counts as rejection. The property's
            // TotalNumber and the control are both put back to the saved value, and a warning is
            // shown, using a built-in fallback text when the language key is missing.
            if (rst != 0)
            {
                _extendProperty.TotalNumber = lastValue;
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_TotalNumber, lastValue);
                string str;
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", base.LanguageTable, out str))
                {
                    str = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                // On success, CompensateValue is copied into the inherited compensation control.
                // The guard is raised around the copy so handlers that check _isChangeValue ignore
                // this programmatic write.
                _isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }

        /// <summary>
        /// Shared by the three first-line low-gray controls; the guard check lives in
        /// SetFirstLineLowGray itself.
        /// </summary>
        private void numericUpDown_FirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            SetFirstLineLowGray();
        }

        private void SetFirstLineLowGray()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Reads all three channels so UpdateLowGrayFirstLine always receives a consistent
            // triple, whichever channel changed.
            int valueR = (int)this.numericUpDown_redFirstLineLowGray.Value;
            int valueG = (int)this.numericUpDown_greenFirstLineLowGray.Value;
            int valueB = (int)this.numericUpDown_blueFirstLineLowGray.Value;
            _extendProperty.UpdateLowGrayFirstLine(valueR, valueG, valueB);
        }

        /// <summary>
        /// Shared by the three column drive controls, which the designer limits to 0 through 3
        /// until SetRange replaces the bounds.
        /// </summary>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
        }

        private void SetColUpDrive()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // The three drive values are passed in control order one, two, three.
            int valueOne = (int)this.numericUpDown_ColUpDriveOne.Value;
            int valueTwo = (int)this.numericUpDown_ColUpDriveTwo.Value;
            int valueThree = (int)this.numericUpDown_ColUpDriveThree.Value;
            _extendProperty.UpdateColUpDrive(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// Although named for red, the designer attaches this handler to the green and blue
        /// pre-current controls as well.
        /// </summary>
        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        private void SetPreCurrent()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Sends the complete RGB pre-current triple on each change.
            int valueR = (int)this.numericUpDown_redPersentGain.Value;
            int valueG = (int)this.numericUpDown_greenPersentGain.Value;
            int valueB = (int)this.numericUpDown_bluePersentGain.Value;
            _extendProperty.UpdatePreCurrent(valueR, valueG, valueB);
        }
        private void numericUpDown_PreParamValue_ValueChanged(object sender, EventArgs e)
        {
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
                return;
            }
        }

        /// <summary>
        /// Asks the user for a .txt file and passes its path to LoadTestMode. Cancelling the dialog
        /// returns without any change, and the using block disposes the dialog on both paths.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // 1. 打开txt文档
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {

                string title = "";
                openFileDialog.Filter = title + "(*.txt)|*.txt";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return ;
                }
                string path = openFileDialog.FileName;
                _extendProperty.LoadTestMode(path);
            }
        }

        /// <summary>
        /// Shared by the three non-lit column voltage controls; each one has a designer maximum of
        /// 15.
        /// </summary>
        private void numericUpDown_NoColUpVoltate_ValueChanged(object sender, EventArgs e)
        {
            SetNoColUpVoltate();
        }

        private void SetNoColUpVoltate()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }

            // Reads R, G and B together so UpdateNoColUpVoltate gets all three channels every time
            // any one of them changes.
            int valueR = (int)this.numericUpDown_NoColUpVoltateR.Value;
            int valueG = (int)this.numericUpDown_NoColUpVoltateG.Value;
            int valueB = (int)this.numericUpDown_NoColUpVoltateB.Value;
            _extendProperty.UpdateNoColUpVoltate(valueR, valueG, valueB);
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal; base.Dispose then
            // frees the inherited controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.label_NoColUpVoltateUnit = new System.Windows.Forms.Label();
            this.numericUpDown_NoColUpVoltateB = new System.Windows.Forms.NumericUpDown();
            this.label_NoColUpVoltate = new System.Windows.Forms.Label();
            this.numericUpDown_NoColUpVoltateG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoColUpVoltateR = new System.Windows.Forms.NumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redReSistor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateR)).BeginInit();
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
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 323);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(395, 106);
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(484, 72);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(537, 72);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.Location = new System.Drawing.Point(395, 69);
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(7, 79);
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.Location = new System.Drawing.Point(395, 134);
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(180, 78);
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 78);
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(130, 78);
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(230, 78);
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 47);
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(130, 47);
            // 
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 47);
            // 
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(230, 47);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(180, 47);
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
            this.groupBox_AnotherShadow.Controls.Add(this.label_NoColUpVoltateUnit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_NoColUpVoltateB);
            this.groupBox_AnotherShadow.Controls.Add(this.label_NoColUpVoltate);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_NoColUpVoltateG);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_NoColUpVoltateR);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 189);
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
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_NoColUpVoltateR, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_NoColUpVoltateG, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_NoColUpVoltate, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_NoColUpVoltateB, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_NoColUpVoltateUnit, 0);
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
            this.groupBox_AnotherConfig.Controls.Add(this.label_ReSistorRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redReSistor);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Resistance);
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
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Resistance, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_redReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_greenReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_blueReSistor, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ReSistorRange, 0);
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
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 397);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 372);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 372);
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
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 211);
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
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numericUpDown_redFirstLineLowGray);
            this.panel1.Controls.Add(this.numericUpDown_greenFirstLineLowGray);
            this.panel1.Controls.Add(this.label_FirstLineGreySweepOffset);
            this.panel1.Controls.Add(this.numericUpDown_blueFirstLineLowGray);
            this.panel1.Controls.Add(this.label_LowGrayFirstLine);
            this.panel1.Location = new System.Drawing.Point(7, 220);
            this.panel1.Size = new System.Drawing.Size(376, 88);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayFirstLine, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.label_FirstLineGreySweepOffset, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redFirstLineLowGray, 0);
            this.panel1.Controls.SetChildIndex(this.label_HighGrayCompsention, 0);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayCompsention, 0);
            this.panel1.Controls.SetChildIndex(this.label_LowGrayCompsentionRange, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueJumpFour, 0);
            this.panel1.Controls.SetChildIndex(this.label_HighGrayCompsentionRange, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_redJumpFive, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_greenJumpFive, 0);
            this.panel1.Controls.SetChildIndex(this.numericUpDown_blueJumpFive, 0);
            // 
            // numericUpDown_blueJumpFive
            // 
            this.numericUpDown_blueJumpFive.Location = new System.Drawing.Point(226, 62);
            // 
            // numericUpDown_greenJumpFive
            // 
            this.numericUpDown_greenJumpFive.Location = new System.Drawing.Point(177, 62);
            // 
            // numericUpDown_redJumpFive
            // 
            this.numericUpDown_redJumpFive.Location = new System.Drawing.Point(127, 62);
            // 
            // label_HighGrayCompsentionRange
            // 
            this.label_HighGrayCompsentionRange.Location = new System.Drawing.Point(278, 62);
            // 
            // numericUpDown_blueJumpFour
            // 
            this.numericUpDown_blueJumpFour.Location = new System.Drawing.Point(226, 33);
            // 
            // numericUpDown_greenJumpFour
            // 
            this.numericUpDown_greenJumpFour.Location = new System.Drawing.Point(177, 33);
            // 
            // numericUpDown_redJumpFour
            // 
            this.numericUpDown_redJumpFour.Location = new System.Drawing.Point(127, 33);
            // 
            // label_LowGrayCompsentionRange
            // 
            this.label_LowGrayCompsentionRange.Location = new System.Drawing.Point(278, 33);
            // 
            // label_LowGrayCompsention
            // 
            this.label_LowGrayCompsention.Location = new System.Drawing.Point(2, 33);
            // 
            // label_HighGrayCompsention
            // 
            this.label_HighGrayCompsention.Location = new System.Drawing.Point(2, 62);
            // 
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(7, 132);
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
            this.checkBox_LowPower.Location = new System.Drawing.Point(198, 397);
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
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(216, 137);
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
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(165, 137);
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
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(117, 137);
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
            this.label_LowGrayFirstLine.Location = new System.Drawing.Point(273, 8);
            this.label_LowGrayFirstLine.Name = "label_LowGrayFirstLine";
            this.label_LowGrayFirstLine.Size = new System.Drawing.Size(41, 12);
            this.label_LowGrayFirstLine.TabIndex = 435;
            this.label_LowGrayFirstLine.Text = "(0~15)";
            this.label_LowGrayFirstLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueFirstLineLowGray
            // 
            this.numericUpDown_blueFirstLineLowGray.Location = new System.Drawing.Point(223, 3);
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
            this.label_FirstLineGreySweepOffset.Location = new System.Drawing.Point(-2, 4);
            this.label_FirstLineGreySweepOffset.Name = "label_FirstLineGreySweepOffset";
            this.label_FirstLineGreySweepOffset.Size = new System.Drawing.Size(119, 20);
            this.label_FirstLineGreySweepOffset.TabIndex = 434;
            this.label_FirstLineGreySweepOffset.Text = "第一扫起灰偏暗补偿";
            this.label_FirstLineGreySweepOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_greenFirstLineLowGray
            // 
            this.numericUpDown_greenFirstLineLowGray.Location = new System.Drawing.Point(174, 3);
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
            this.numericUpDown_redFirstLineLowGray.Location = new System.Drawing.Point(123, 3);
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
            this.label_presentGainRange.Location = new System.Drawing.Point(280, 348);
            this.label_presentGainRange.Name = "label_presentGainRange";
            this.label_presentGainRange.Size = new System.Drawing.Size(47, 12);
            this.label_presentGainRange.TabIndex = 430;
            this.label_presentGainRange.Text = "(0~100)";
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(10, 343);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(103, 20);
            this.label_presentGain.TabIndex = 429;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(229, 343);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 428;
            this.numericUpDown_bluePersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(177, 343);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 427;
            this.numericUpDown_greenPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(125, 343);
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
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(272, 423);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(85, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // label_NoColUpVoltateUnit
            // 
            this.label_NoColUpVoltateUnit.AutoSize = true;
            this.label_NoColUpVoltateUnit.Location = new System.Drawing.Point(266, 170);
            this.label_NoColUpVoltateUnit.Name = "label_NoColUpVoltateUnit";
            this.label_NoColUpVoltateUnit.Size = new System.Drawing.Size(41, 12);
            this.label_NoColUpVoltateUnit.TabIndex = 445;
            this.label_NoColUpVoltateUnit.Text = "(0~15)";
            this.label_NoColUpVoltateUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_NoColUpVoltateB
            // 
            this.numericUpDown_NoColUpVoltateB.Location = new System.Drawing.Point(214, 164);
            this.numericUpDown_NoColUpVoltateB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_NoColUpVoltateB.Name = "numericUpDown_NoColUpVoltateB";
            this.numericUpDown_NoColUpVoltateB.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_NoColUpVoltateB.TabIndex = 443;
            this.numericUpDown_NoColUpVoltateB.ValueChanged += new System.EventHandler(this.numericUpDown_NoColUpVoltate_ValueChanged);
            // 
            // label_NoColUpVoltate
            // 
            this.label_NoColUpVoltate.AutoEllipsis = true;
            this.label_NoColUpVoltate.Location = new System.Drawing.Point(9, 166);
            this.label_NoColUpVoltate.Name = "label_NoColUpVoltate";
            this.label_NoColUpVoltate.Size = new System.Drawing.Size(103, 20);
            this.label_NoColUpVoltate.TabIndex = 444;
            this.label_NoColUpVoltate.Text = "非点亮列消影电压";
            this.label_NoColUpVoltate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_NoColUpVoltateG
            // 
            this.numericUpDown_NoColUpVoltateG.Location = new System.Drawing.Point(164, 164);
            this.numericUpDown_NoColUpVoltateG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_NoColUpVoltateG.Name = "numericUpDown_NoColUpVoltateG";
            this.numericUpDown_NoColUpVoltateG.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_NoColUpVoltateG.TabIndex = 442;
            this.numericUpDown_NoColUpVoltateG.ValueChanged += new System.EventHandler(this.numericUpDown_NoColUpVoltate_ValueChanged);
            // 
            // numericUpDown_NoColUpVoltateR
            // 
            this.numericUpDown_NoColUpVoltateR.Location = new System.Drawing.Point(117, 164);
            this.numericUpDown_NoColUpVoltateR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_NoColUpVoltateR.Name = "numericUpDown_NoColUpVoltateR";
            this.numericUpDown_NoColUpVoltateR.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_NoColUpVoltateR.TabIndex = 441;
            this.numericUpDown_NoColUpVoltateR.ValueChanged += new System.EventHandler(this.numericUpDown_NoColUpVoltate_ValueChanged);
            // 
            // UC_LS9936Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9936Extend";
            this.Size = new System.Drawing.Size(730, 592);
            this.Load += new System.EventHandler(this.UC_LS9936Extend_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redReSistor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoColUpVoltateR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
