/*
 * Holds the chip-specific settings panel, exported through MEF as a UC_ChipExtendBase, which adds
 * column drive, error start value and test-data loading on top of UC_LSExtend. The constructor
 * fills the mode and preset name lists and creates the property object before building the
 * controls. The Load handler then translates those lists. Initilize copies a property object into
 * the controls while _isChangeValue is set, so the ValueChanged handlers that guard on it skip
 * writing back. After that, user edits flow from the handlers into _extendProperty, and each
 * three-box group is kept mirrored so its boxes show one value.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 消隐芯片特别属性 -- LS9961
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9961Extend : UC_LSExtend
    {
        public UC_LS9961Extend()
        {
            // Translate rewrites this array by fixed index 0 to 8, so its order and length of nine
            // must stay in step with that method.
            _eliminateModle = new string[] { "增强", "关闭", "默认", "减弱", "最弱", "模式2", "模式4", "模式5", "模式6" };

            // Translate uses fixed indexes 0 to 6 here, so entries must not be reordered or
            // removed without changing it too.
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };

            // ChipType and _extendProperty are set before InitializeComponent. SetRange reads
            // ChipType, and the handlers test _extendProperty for null.
            ChipType = Common.ChipType.Chip_LS9961;
            _extendProperty = new ChipLS9961ExtendProperty();
            InitializeComponent();
        }

        /// <summary>
        /// _isIntial is raised only around the setup steps, so code that checks it can tell startup
        /// work from user edits.
        /// </summary>
        private void UC_LS9961Extend_Load(object sender, EventArgs e)
        {
            _isIntial = true;
            numericUpDownVal0.Enabled = false;
            numericUpDownVal1.Enabled = false;
            numericUpDownVal2.Enabled = false;

            Translate();
            _isIntial = false;
        }

        /// <summary>
        /// Each call looks up a key in the language table and passes the current entry as the third
        /// argument. The array stays as it is when the table has no match, as far as the stored
        /// result shows.
        /// </summary>
        public override void Translate()
        {
            _hsTable = LanguageTable;

            _eliminateModle[0] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Default", _eliminateModle[2]);
            _eliminateModle[3] = GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = GetLangControlText(_hsTable, "Module2", _eliminateModle[5]);
            _eliminateModle[6] = GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            _bankPreset[0] = GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// The base class fills the common controls first. The fields below are then written with
        /// _isChangeValue set, so guarded handlers such as numericUpDown_ErrorBegin_ValueChanged do
        /// not push these loaded values back into the property object.
        /// </summary>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            base.Initilize(extendProp);

            _isChangeValue = true;

            if (this.ScanBdProp != null)
            {
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                this.SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);

                // Any non-zero PassThroughMode checks the box, while Select32Port must be exactly
                // 1. For example, a value of 2 checks PassThrough but leaves 32Port unchecked.
                checkBox_PassThrough.Checked = (extendProp.PassThroughMode == 0) ? false : true;
                checkBox_32Port9929.Checked = (extendProp.Select32Port == 1) ? true : false;
                // The PCB-version box is hidden by default and shown, with its stored value, only
                // for the four decode types listed below.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_1805
                   || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_1829
                   || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_1926
                   || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_1704E)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }

                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ErrorBegin, extendProp.ErrorBegin);
            }

            _isChangeValue = false;
        }

        /// <summary>
        /// Index 19 and index 39 of the shared range tables serve both the label text and the
        /// numeric limits, so each label always states the range its boxes enforce. The three
        /// column-drive boxes share one range.
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            string[] rangeStrArr = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] valueRangeArr = SDKRange.GetMinMaxValueArr();

            label_ColUpDriveLimit.Text = rangeStrArr[19];
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, valueRangeArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, valueRangeArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, valueRangeArr[19]);

            label_ErrorBegin.Text = rangeStrArr[39];
            ExtendFunction.SetRange(numericUpDown_ErrorBegin, valueRangeArr[39]);
        }

        /// <summary>
        /// Whichever of the three boxes changed, its value is copied to all of them, so the chip
        /// always gets one common drive level. The guarded SetColUpDrive then stores them. The
        /// null-conditional on sender turns a non-NumericUpDown sender into a null cast, which
        /// throws rather than yielding a default.
        /// </summary>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            int value = (int)((sender as NumericUpDown)?.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveOne, value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveTwo, value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveThree, value);

            SetColUpDrive();
        }

        /// <summary>
        /// The handler returns early while controls are being filled from a property object, or
        /// before a property object exists. In both cases no partial values are written.
        /// </summary>
        private void SetColUpDrive()
        {
            if (_extendProperty == null || _isChangeValue)
                return;

            int colUpOne = (int)numericUpDown_ColUpDriveOne.Value;
            int colUpTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int colUpThree = (int)numericUpDown_ColUpDriveThree.Value;

            _extendProperty.UpdateColUpDrive(colUpOne, colUpTwo, colUpThree);
        }

        /// <summary>
        /// The dialog is disposed on both the cancel path and the OK path, and the path is read
        /// before disposal. Only .txt files are offered, and the chosen path is handed straight to
        /// LoadTestMode.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;

            OpenFileDialog ofd = new OpenFileDialog();
            string strFilter = "";
            ofd.Filter = strFilter + "(*.txt)|*.txt";

            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                ofd.Dispose();
                return;
            }

            string filepath = ofd.FileName;
            ofd.Dispose();
            _extendProperty.LoadTestMode(filepath);
        }

        /// <summary>
        /// The value is both assigned and passed to UpdateErrorBegin. Afterwards the compensation
        /// box is reloaded from CompensateValue, so it shows whatever that property holds once the
        /// update has run.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;

            int errerBegin = (int)numericUpDown_ErrorBegin.Value;
            _extendProperty.ErrorBegin = errerBegin;

            _extendProperty.UpdateErrorBegin(errerBegin);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
        }

        /// <summary>
        /// _isChangeValue is raised for the whole refresh, so the ValueChanged events fired by
        /// these writes do not send values back into the property object. SetRange runs first so
        /// each box has its current limits before its value is set.
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;

            _isChangeValue = true;

            SetRange();
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveOne, _extendProperty.ColUpDriveOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveTwo, _extendProperty.ColUpDriveTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpDriveThree, _extendProperty.ColUpDriveThree);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageOne, _extendProperty.CurrentThresholdVoltateOne);

            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageTwo, _extendProperty.CurrentThresholdVoltateTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageThree, _extendProperty.CurrentThresholdVoltateThree);
            this.SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            this.SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);

            this.SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);
            this.SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            this.SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            this.SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);

            this.SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);

            // The mode list index is taken directly from SelectRowSwitch, so that value must fall
            // within the list's item range.
            comboBoxWithTooltip_EliminateModle.SelectedIndex = _extendProperty.SelectRowSwitch;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        /// <summary>
        /// The three column-eliminate boxes mirror each other: changing one copies its value to the
        /// other two. These handlers have no _isChangeValue check, so they also mirror during
        /// loading.
        /// </summary>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointTwo, (int)numericUpDown_ColEliminateUpPointOne.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointThree, (int)numericUpDown_ColEliminateUpPointOne.Value);
        }

        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointOne, (int)numericUpDown_ColEliminateUpPointTwo.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointThree, (int)numericUpDown_ColEliminateUpPointTwo.Value);
        }

        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointOne, (int)numericUpDown_ColEliminateUpPointThree.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointTwo, (int)numericUpDown_ColEliminateUpPointThree.Value);
        }

        /// <summary>
        /// The three current-threshold boxes mirror each other the same way. A load that sets them
        /// to different values ends with all three holding the last value written.
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageTwo, (int)numericUpDown_CourrentThresholdVoltageOne.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageThree, (int)numericUpDown_CourrentThresholdVoltageOne.Value);
        }

        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageOne, (int)numericUpDown_CourrentThresholdVoltageTwo.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageThree, (int)numericUpDown_CourrentThresholdVoltageTwo.Value);
        }

        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageOne, (int)numericUpDown_CourrentThresholdVoltageThree.Value);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageTwo, (int)numericUpDown_CourrentThresholdVoltageThree.Value);
        }
    }
}
