/*
 * Extension panel for the LS9956 chip, exported through MEF as a UC_ChipExtendBase. Initilize
 * copies a ChipLSExtendProperty into the controls while _isChangeValue is set. Each control's
 * change handler then writes its values back through an update method on _extendProperty. Most
 * R/G/B triples share one handler that re-reads all three controls and sends them together. Load
 * translates the option texts, adjusts visibility for the decode type, hides inherited controls
 * that do not apply to this chip, and pushes the current gains once. A few handlers mirror values
 * into hidden inherited controls, reload the whole panel, or refresh ranges after an update.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Drawing;
using System.ComponentModel.Composition;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9956专用
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_LS9956Extend : UC_LSExtend
    {
        /// <summary>
        /// 列消影模式
        /// </summary>
        string[] _columnBlankingMode;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public UC_LS9956Extend()
        {
            //eliminateModle、_bankPreset两个数组的赋值要放在InitializeComponent()之前，不然会报错
            _eliminateModle = new string[] { "关闭", "开启" };
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };
            // Two-entry text table for column blanking; the combos are filled from _eliminateModle
            // instead, so its texts are what the user sees.
            _columnBlankingMode = new string[] { "关闭", "开启" };

            // The chip type is set before anything else so that range lookups keyed on ChipType,
            // such as SetRange, resolve to this chip.
            ChipType = ChipType.LS9956;

            // The LS9956 property object exists before InitializeComponent builds the controls, so
            // every change handler has a target as soon as it is wired.
            _extendProperty = new ChipLS9956ExtendProperty();

            InitializeComponent();
        }

        /// <summary>
        /// 加载控件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_LS9956Extend_Load(object sender, EventArgs e)
        {
            // _isIntial stays true until the end of Load. The total-line handler checks it, so
            // range changes made by UpdateUcVisible, which can clamp that control's value, do not
            // send anything.
            _isIntial = true;
            Translate();

            // Visibility depends on the scan board's decode type, so without scan board properties
            // the total-line row keeps its designer state and SetVisible is not run.
            if (_scanBdProp != null)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }

            //注销控件失去焦点时事件
            floatNumberTextbox_RCurrentGain.LostFocus -= new System.EventHandler(this.floatNumberTextbox_RCurrentGain_LostFocus);
            // Each LostFocus handler is removed before it is added, so a second Load does not
            // attach it twice and a lost focus sends once.
            floatNumberTextbox_GCurrentGain.LostFocus -= new System.EventHandler(this.floatNumberTextbox_GCurrentGain_LostFocus);
            floatNumberTextbox_BCurrentGain.LostFocus -= new System.EventHandler(this.floatNumberTextbox_BCurrentGain_LostFocus);

            //注册控件失去焦点时事件
            floatNumberTextbox_RCurrentGain.LostFocus += new System.EventHandler(this.floatNumberTextbox_RCurrentGain_LostFocus);
            floatNumberTextbox_GCurrentGain.LostFocus += new System.EventHandler(this.floatNumberTextbox_GCurrentGain_LostFocus);
            floatNumberTextbox_BCurrentGain.LostFocus += new System.EventHandler(this.floatNumberTextbox_BCurrentGain_LostFocus);

            //在设计语言界面时，会报错
            if (!DesignMode)
            {
                //加载显示电流增益值
                hScrollBar_RCurrentGain_Scroll(null, null);
                // Calling the three scroll handlers with null arguments pushes the current bar
                // values through UpdateCurrent. They check only _isChangeValue, not _isIntial, so
                // this send happens during Load. If the sync box is already ticked, the red call
                // copies the red value onto green and blue first.
                hScrollBar_GCurrentGain_Scroll(null, null);
                hScrollBar_BCurrentGain_Scroll(null, null);
            }

            // From here on the total-line handler acts on user edits again.
            _isIntial = false;
        }

        /// <summary>
        /// 翻译
        /// </summary>
        public override void Translate()
        {
            // Translations are written into the shared arrays in place, so later InitCombobox
            // calls pick up the translated texts.
            _hsTable = LanguageTable;

            // Each lookup falls back to the text currently in the slot. A missing key therefore
            // keeps the Chinese default, or a text translated by an earlier call.
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Open", _eliminateModle[1]);

            // The seven bank preset slots are translated by index; index 6 is the custom entry.
            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="extendProp"></param>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // The base class fills the inherited controls first; the LS9956 fields below are
            // loaded on top of that.
            base.Initilize(extendProp);

            // While this flag is true every change handler returns at once, so filling the
            // controls does not echo the values back into the property object.
            _isChangeValue = true;

            // All LS9956 fields are loaded only when scan board properties exist; otherwise the
            // controls keep their previous values.
            if (ScanBdProp != null)
            {
                this.SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                this.SetNumericUpDownControlValue(numericUpDown_PictureOptimization, extendProp.TakePicturesOptimization);
                this.SetNumericUpDownControlValue(numericUpDown_RTimeDivisionOpen, extendProp.TimeDivisionOpenOne);
                this.SetNumericUpDownControlValue(numericUpDown_GTimeDivisionOpen, extendProp.TimeDivisionOpenTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BTimeDivisionOpen, extendProp.TimeDivisionOpenThree);
                this.SetNumericUpDownControlValue(numericUpDown_RCaterpillarOptimization, extendProp.CaterpillarOptimizationOne);
                this.SetNumericUpDownControlValue(numericUpDown_GCaterpillarOptimization, extendProp.CaterpillarOptimizationTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BCaterpillarOptimization, extendProp.CaterpillarOptimizationThree);
                this.SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, extendProp.CouplingOptimizationOneOne);
                this.SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, extendProp.CouplingOptimizationOneTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, extendProp.CouplingOptimizationOneThree);
                this.SetNumericUpDownControlValue(numericUpDown_RBlankingLevel, extendProp.BlankingLevelOne);
                this.SetNumericUpDownControlValue(numericUpDown_GBlankingLevel, extendProp.BlankingLevelTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BBlankingLevel, extendProp.BlankingLevelThree);
                this.SetNumericUpDownControlValue(numericUpDown_RVC1, extendProp.VC1One);
                this.SetNumericUpDownControlValue(numericUpDown_GVC1, extendProp.VC1Two);
                this.SetNumericUpDownControlValue(numericUpDown_BVC1, extendProp.VC1Three);
                this.SetNumericUpDownControlValue(numericUpDown_BrightnessMaximum, extendProp.MaxBrightness);
                this.SetNumericUpDownControlValue(numericUpDown_RTheFirstScanDarkCompensation, extendProp.FirstLineRed);
                this.SetNumericUpDownControlValue(numericUpDown_GTheFirstScanDarkCompensation, extendProp.FirstLineGreen);
                this.SetNumericUpDownControlValue(numericUpDown_BTheFirstScanDarkCompensation, extendProp.FirstLineBlue);
                this.SetNumericUpDownControlValue(numericUpDown_RLowGrayColorCompensation, extendProp.LowGrayColorCompensationOne);
                this.SetNumericUpDownControlValue(numericUpDown_GLowGrayColorCompensation, extendProp.LowGrayColorCompensationTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BLowGrayColorCompensation, extendProp.LowGrayColorCompensationThree);
                // The jump-gray values are converted to decimal for controls that show one decimal
                // place, step 0.1, and range -8 to 8.
                this.SetNumericUpDownControlValue(numericUpDown_JumpGrayCompensationOne, Convert.ToDecimal(extendProp.JumpGrayCompensationOne));
                this.SetNumericUpDownControlValue(numericUpDown_JumpGrayCompensationTwo, Convert.ToDecimal(extendProp.JumpGrayCompensationTwo));
                this.SetNumericUpDownControlValue(numericUpDown_RMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationOne);
                this.SetNumericUpDownControlValue(numericUpDown_GMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BMiddleGrayColorCompensation, extendProp.MidGrayColorCompensationThree);
                this.SetNumericUpDownControlValue(numericUpDown_RHighGraySacleCompensation, extendProp.HighGraySacleCompensationOne);
                this.SetNumericUpDownControlValue(numericUpDown_GHighGraySacleCompensation, extendProp.HighGraySacleCompensationTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BHighGraySacleCompensation, extendProp.HighGraySacleCompensationThree);
                this.SetNumericUpDownControlValue(numericUpDown_RColumnClampSwitch, extendProp.ColumnClampSwitchOne);
                this.SetNumericUpDownControlValue(numericUpDown_GColumnClampSwitch, extendProp.ColumnClampSwitchTwo);
                this.SetNumericUpDownControlValue(numericUpDown_BColumnClampSwitch, extendProp.ColumnClampSwitchThree);
                // Each column blanking combo is rebuilt from the two-entry option table and
                // selected by the stored byte.
                InitCombobox(comboBox_RColumnBlankingMode, extendProp.ColumnBlankingModeOne);
                InitCombobox(comboBox_GColumnBlankingMode, extendProp.ColumnBlankingModeTwo);
                InitCombobox(comboBox_BColumnBlankingMode, extendProp.ColumnBlankingModeThree);
                // The field frequency control accepts 24 to 960.
                this.SetNumericUpDownControlValue(numericUpDown_Fieldfreqency, extendProp.FriedFreuquance);
                // The scroll bars run from 0 to 200, and setting Value outside that range throws
                // ArgumentOutOfRangeException. A programmatic Value change does not raise Scroll,
                // so no gain is sent here.
                hScrollBar_RCurrentGain.Value = extendProp.CurrentRed;
                hScrollBar_GCurrentGain.Value = extendProp.CurrentGreen;
                hScrollBar_BCurrentGain.Value = extendProp.CurrentBlue;
                // The text boxes are set separately because only the scroll handlers copy bar
                // values into them.
                floatNumberTextbox_RCurrentGain.Text = extendProp.CurrentRed.ToString();
                floatNumberTextbox_GCurrentGain.Text = extendProp.CurrentGreen.ToString();
                floatNumberTextbox_BCurrentGain.Text = extendProp.CurrentBlue.ToString();

                this.SetNumericUpDownControlValue(numericUpDown_MinPWM, extendProp.MinWidth);
                this.SetNumericUpDownControlValue(numericUpDown_CommunicationPWMHigh, extendProp.OEHiLevel);
                this.SetNumericUpDownControlValue(numericUpDown_CommunicationPWMLow, extendProp.OELoLevel);
                // Pass-through is ticked for any nonzero mode, while 32-port and high frequency
                // are ticked only for exactly 1. A stored 2 shows pass-through checked but leaves
                // the other two unchecked.
                checkBox_PassThrough.Checked = extendProp.PassThroughMode != 0 ? true : false;
                checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;
                checkBox1.Checked = extendProp.HighFrequenceStatus == 1 ? true : false;
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                // The PCB version box is hidden by default and shown only for the four decode
                // types below. SetVisible hides it again, so whichever of the two runs last
                // decides its visibility.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLine16
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLine57
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLine96
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLine59)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }

            // Handlers resume reacting to user edits once the load finishes.
            _isChangeValue = false;
        }

        /// <summary>
        /// 列消影模式 InitCombobox
        /// </summary>
        /// <param name="combobox"></param>
        /// <param name="val"></param>
        private void InitCombobox(ComboBox combobox, byte val)
        {
            // Clearing and re-adding the items makes the combo show the option texts as they are
            // at this moment. Selection changes raised here are ignored only when the caller has
            // set _isChangeValue, as Initilize does.
            combobox.Items.Clear();
            combobox.Items.Add(_eliminateModle[0]);
            combobox.Items.Add(_eliminateModle[1]);
            // Only indexes 0 and 1 exist, so a stored value of 2 or more makes the SelectedIndex
            // setter throw ArgumentOutOfRangeException.
            combobox.SelectedIndex = val;
        }

        /// <summary>
        /// 设置range提示
        /// </summary>
        public override void SetRange()
        {
            // The inherited range labels are refreshed first; the range tables for ChipType are
            // then read from SDKRange.
            base.SetRange();
            string[] ranges = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] numValues = SDKRange.GetMinMaxValueArr();
        }

        #region 控件函数
        /// <summary>
        /// 低功耗
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while Initilize is loading, so only user clicks change the low-power
            // setting.
            if (_extendProperty == null || _isChangeValue) return;

            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked ? true : false);
        }
        #endregion

        /// <summary>
        /// 扩展界面，更改显示
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            // The row starts hidden, so any decode type not listed falls through to default and
            // keeps the total-line controls hidden.
            bool isUcVisible = false;
            string strLangTemp;
            switch (decodeType)
            {
				#region 通用类型
                case DecodeType.DecTraditional:
                case DecodeType.DecSAnLianTong:
                case DecodeType.DecGeGang:
                case DecodeType.DecTaiShi:
                case DecodeType.DecResearchInstitute :
                case DecodeType.DecSAn595E :
                case DecodeType.DecFiveNineFive:
                case DecodeType.DecLine16:
                case DecodeType.DecLine595E:
                    isUcVisible = false;
                    break;
				#endregion

                // DecLine96B takes an absolute line count from 1 to 512, shown with a fixed range
                // text instead of the translated scan-multiple hint.
                case DecodeType.DecLine96B:
                    isUcVisible = true;
                    // Changing Minimum or Maximum clamps the current value, which can raise
                    // ValueChanged. For example, a value of 0 becomes 1 here, and 600 becomes 512.
                    // During Load the _isIntial guard keeps that from being sent.
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 512;
                    label_ScanTimes.Text = "(1~512)";;
                    break;

                case DecodeType.DecLine16B:
                case DecodeType.DecLine96:
                case DecodeType.DecLine57:
                case DecodeType.DecLine59:
                case DecodeType.DecLine_0805:
                case DecodeType.Dec985H:
                    isUcVisible = true;
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 65535;
                    // This group accepts 0 to 65535, and the hint text comes from the language
                    // table, with a Chinese fallback.
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out strLangTemp))
                    {
                        strLangTemp = "扫描的倍数";
                    }
                    label_ScanTimes.Text = "(" + strLangTemp + ")";
                    break;

                case DecodeType.DecTaiShi2:
                case DecodeType.DecLine28:
                case DecodeType.DecLine197B:
                case DecodeType.DecLine100:
                case DecodeType.FM6363B:
                    isUcVisible = false;
                    break;

                default:
                    break;
            }
            // One assignment sets the label, the number box and the hint to the same visibility.
            label_TotalNumber.Visible = numericUpDown_TotalNumber.Visible = label_ScanTimes.Visible = isUcVisible;

            // The inherited controls that do not apply are hidden after every decode-type update.
            SetVisible();
        }


        /// <summary>
        /// SetVisible
        /// </summary>
        private void SetVisible()
        {
            //以下参数不需要设置
            label_FirstCompsation.Visible = false;
            // These first-line controls stay hidden but are still written by
            // UpdateTheFirstScanDarkCompensation, which mirrors the visible dark-compensation
            // values into them.
            numericUpDown_FirstLineRed.Visible = false;
            numericUpDown_FirstLineGreen.Visible = false;
            numericUpDown_FirstLineBlue.Visible = false;
            label_FirstLineRedL.Visible = false;
            label_UnderEliminateGhosting.Visible = false;
            numericUpDown_ColUpVoltateOne.Visible = false;
            numericUpDown_ColUpVoltateTwo.Visible = false;
            numericUpDown_ColUpVoltateThree.Visible = false;
            label__ColUpVoltateLimit.Visible = false;
            label_EliminateTheWordGhost.Visible = false;
            numericUpDown_ColEliminateUpPointOne.Visible = false;
            numericUpDown_ColEliminateUpPointTwo.Visible = false;
            numericUpDown_ColEliminateUpPointThree.Visible = false;
            label_ColEliminateUpPointLimit.Visible = false;
            label_maxBrightValue.Visible = false;
            // The hidden maxBrightValue box is kept in step by the brightness-maximum handler.
            numericUpDown_maxBrightValue.Visible = false;
            label14.Visible = false;
            panel1.Visible = false;
            label_ROScale.Visible = false;
            numericUpDown_ROScale.Visible = false;
            label_ROScaleRange.Visible = false;
            label_PrePullParameter.Visible = false;
            numericUpDownVal0.Visible = false;
            numericUpDownVal1.Visible = false;
            numericUpDownVal2.Visible = false;
            label_PrePullParameterArange.Visible = false;
            label_16To16.Visible = false;
            comboBox_16To16.Visible = false;

            checkBox_32Port9929.Visible = false;
            // This undoes the version box that Initilize shows for some decode types whenever this
            // method runs after it.
            checkBox_IsNewPcbVersion.Visible = false;
            label_LineDutyCycle.Visible = false;
            comboBoxWithTooltip_LineDutyCycle.Visible = false;
            label_LineDutyCycleLimit.Visible = false;
            // The inherited gain group is hidden; current gain is edited through groupBox1 and its
            // scroll bars instead.
            groupBox_Gain.Visible = false;
        }

        /// <summary>
        /// numericUpDown_TotalNumber_ValueChanged
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Unlike most handlers, this one also waits for Load to finish, because
            // UpdateUcVisible changes this control's range.
            if (_extendProperty == null || _isChangeValue || _isIntial) return;

            // The previous line count is captured before the update so that a rejected value can
            // be rolled back.
            int oldValue = _extendProperty.TotalNumber;
            int newValue = (int)numericUpDown_TotalNumber.Value;
            // A nonzero result from UpdateTotalLine means the count was rejected. The old value is
            // then written back to both the property and the control, and an error box is shown.
            if (_extendProperty.UpdateTotalLine(newValue) != 0)
            {
                //恢复原值
                _extendProperty.TotalNumber = oldValue;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, oldValue);
                string strLangTemp;
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out strLangTemp))
                {
                    strLangTemp = "总行数超出范围！";
                }
                // The message falls back to a Chinese text when the language table has no entry
                // for this key.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strLangTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            //计算补偿出来供程序使用
            _isChangeValue = true;
            // The flag stops the compensation control's own handler from sending the value
            // straight back while it shows the recomputed CompensateValue.
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        /// <summary>
        /// 加载测试文件
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Ignored during Initilize; loading a test file needs the property object.
            if (_extendProperty == null || _isChangeValue) return;

            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
            string filterStr = "";
            // Only .txt files are offered in the dialog.
            filterStr += "(*.txt)|*.txt";
            openFileDialog1.Filter = filterStr;
            // Cancelling the dialog leaves the property untouched.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            string path = openFileDialog1.FileName;

            // The chosen path is passed as is; reading and parsing the file is left to
            // LoadTestMode.
            _extendProperty.LoadTestMode(path);
            }
        }

        /// <summary>
        /// numericUpDown_PictureOptimization_ValueChanged
        /// </summary>
        private void numericUpDown_PictureOptimization_ValueChanged(object sender, EventArgs e)
        {
            SetTakePicturesOptimization();
        }

        /// <summary>
        /// SetTakePicturesOptimization
        /// </summary>
        private void SetTakePicturesOptimization()
        {
            // The control limits this value to 2 to 63, so the int cast never truncates a
            // fraction.
            if (_extendProperty == null || _isChangeValue) return;
            _extendProperty.SetTakePicturesOptimization((int)numericUpDown_PictureOptimization.Value);
        }

        /// <summary>
        /// numericUpDown_RTimeDivisionOpen_ValueChanged
        /// </summary>
        private void numericUpDown_RTimeDivisionOpen_ValueChanged(object sender, EventArgs e)
        {
            SetTimeDivisionOpen();
        }

        /// <summary>
        /// SetTimeDivisionOpen
        /// </summary>
        private void SetTimeDivisionOpen()
        {
            if (_extendProperty == null || _isChangeValue) return;

            // All three time-division controls share this path, so a change to any one sends the
            // full R, G, B triple, each from 0 to 32.
            int r = (int)numericUpDown_RTimeDivisionOpen.Value;
            int g = (int)numericUpDown_GTimeDivisionOpen.Value;
            int b = (int)numericUpDown_BTimeDivisionOpen.Value;
            _extendProperty.SetTimeDivisionOpen(r, g, b);
        }

        /// <summary>
        /// numericUpDown_RCaterpillarOptimization_ValueChanged
        /// </summary>
        private void numericUpDown_RCaterpillarOptimization_ValueChanged(object sender, EventArgs e)
        {
            SetCaterpillarOptimization();
        }

        /// <summary>
        /// SetCaterpillarOptimization
        /// </summary>
        private void SetCaterpillarOptimization()
        {
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RCaterpillarOptimization.Value;
            int g = (int)numericUpDown_GCaterpillarOptimization.Value;
            int b = (int)numericUpDown_BCaterpillarOptimization.Value;
            // SetParamByIndex selects the parameter group by its first argument: 0 for
            // caterpillar, 1 for coupling, 2 for blanking level and 3 for VC1. Each is sent as an
            // R, G, B triple.
            _extendProperty.SetParamByIndex(0, r, g, b);
        }

        /// <summary>
        /// numericUpDown_RCouplingOptimizationOne_ValueChanged
        /// </summary>
        private void numericUpDown_RCouplingOptimizationOne_ValueChanged(object sender, EventArgs e)
        {
            SetCouplingOptimizationOne();
        }

        /// <summary>
        /// SetCouplingOptimizationOne
        /// </summary>
        private void SetCouplingOptimizationOne()
        {
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RCouplingOptimizationOne.Value;
            int g = (int)numericUpDown_GCouplingOptimizationOne.Value;
            int b = (int)numericUpDown_BCouplingOptimizationOne.Value;
            // Index 1 sends the coupling triple, each value from 0 to 63.
            _extendProperty.SetParamByIndex(1, r, g, b);
        }

        /// <summary>
        /// numericUpDown_RBlankingLevel_ValueChanged
        /// </summary>
        private void numericUpDown_RBlankingLevel_ValueChanged(object sender, EventArgs e)
        {
            SetBlankingLevel();
        }

        /// <summary>
        /// SetBlankingLevel
        /// </summary>
        private void SetBlankingLevel()
        {
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RBlankingLevel.Value;
            int g = (int)numericUpDown_GBlankingLevel.Value;
            int b = (int)numericUpDown_BBlankingLevel.Value;
            // Index 2 sends the blanking level triple, each value from 0 to 63.
            _extendProperty.SetParamByIndex(2, r, g, b);
        }

        /// <summary>
        /// numericUpDown_RVC1_ValueChanged
        /// </summary>
        private void numericUpDown_RVC1_ValueChanged(object sender, EventArgs e)
        {
            SetVC1();
        }

        /// <summary>
        /// SetVC1
        /// </summary>
        private void SetVC1()
        {
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RVC1.Value;
            int g = (int)numericUpDown_GVC1.Value;
            int b = (int)numericUpDown_BVC1.Value;
            // Index 3 sends the VC1 triple; these controls start at 1, so 0 is never sent.
            _extendProperty.SetParamByIndex(3, r, g, b);
        }

        #region 电流增益
        /// <summary>
        /// 滚动条滑动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only _isChangeValue is checked here, so the null-argument calls from Load and from
            // the text boxes do send.
            if (this._isChangeValue || this._extendProperty == null) return;
            CaculatorShowAndSendGainInfo(this.hScrollBar_RCurrentGain.Value);
        }

        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (this._isChangeValue || this._extendProperty == null) return;
            CaculatorShowAndSendGainInfo(this.hScrollBar_GCurrentGain.Value);
        }

        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (this._isChangeValue || this._extendProperty == null) return;

            CaculatorShowAndSendGainInfo(hScrollBar_BCurrentGain.Value);
        }

        /// <summary>
        /// 显示电流增益值并下发
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            // With sync ticked, the bar that was moved sets all three. For example, dragging green
            // to 150 sets red, green and blue all to 150 before anything is sent.
            if (checkBox_Synchronization.Checked)
            {
                hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }

            // The text boxes always show whole numbers, because the bars hold integers from 0 to
            // 200.
            floatNumberTextbox_RCurrentGain.Text = hScrollBar_RCurrentGain.Value.ToString();
            floatNumberTextbox_GCurrentGain.Text = hScrollBar_GCurrentGain.Value.ToString();
            floatNumberTextbox_BCurrentGain.Text = hScrollBar_BCurrentGain.Value.ToString();
            // All three values are always sent together, even when only one bar moved.
            int current_r_value = hScrollBar_RCurrentGain.Value;
            int current_g_value = hScrollBar_GCurrentGain.Value;
            int current_b_value = hScrollBar_BCurrentGain.Value;

            if (null != _extendProperty)
            {
                _extendProperty.UpdateCurrent(current_r_value, current_g_value, current_b_value);
            }
        }

        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Setting Value does not raise Scroll, so the handler is called directly to refresh
            // the texts and send the gain.
            hScrollBar_RCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_RCurrentGain);
            hScrollBar_RCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_GCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_GCurrentGain);
            hScrollBar_GCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_BCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_BCurrentGain);
            hScrollBar_BCurrentGain_Scroll(null, null);
        }

        //更新控件中的值到电流增益
        private int UpdateCurrentGain(Nova.Control.FloatNumberTextbox textbox)
        {
            // double.TryParse uses the current culture, so the decimal separator accepted depends
            // on system settings.
            double parsed;
            if (!double.TryParse(textbox.Text, out parsed))
            {
                // Text that does not parse yields the bar's current value, so the box is rewritten
                // with it and the unchanged gain is sent again.
                return textbox == floatNumberTextbox_RCurrentGain ? hScrollBar_RCurrentGain.Value
                    : textbox == floatNumberTextbox_GCurrentGain ? hScrollBar_GCurrentGain.Value
                    : hScrollBar_BCurrentGain.Value;
            }
            // The parsed number is clamped to 0 to 200 and then truncated. For example, "250.7"
            // gives 200, "-5" gives 0 and "99.9" gives 99.
            int value = (int)Math.Max(0, Math.Min(200, parsed));
            value = (value < 0 ? 0 : value);
            value = (value > 200 ? 200 : value);
            return value;
        }

        /// <summary>
        /// 对redTb失去焦点事件进行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box applies the typed value exactly as Enter would.
            floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(null, null);
        }

        /// <summary>
        /// 对greenTb失去焦点事件进行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(null, null);
        }

        /// <summary>
        /// 对blueTb失去焦点事件进行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(null, null);
        }
        #endregion

        /// <summary>
        /// numericUpDown_RLowGrayColorCompensation_ValueChanged
        /// </summary>
        private void numericUpDown_RLowGrayColorCompensation_ValueChanged(object sender, EventArgs e)
        {
            SetLowGrayColorCompensation();
        }

        /// <summary>
        /// SetLowGrayColorCompensation
        /// </summary>
        private void SetLowGrayColorCompensation()
        {
            // Sends the three low-gray percentages, each from 0 to 100, as one triple.
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RLowGrayColorCompensation.Value;
            int g = (int)numericUpDown_GLowGrayColorCompensation.Value;
            int b = (int)numericUpDown_BLowGrayColorCompensation.Value;
            _extendProperty.SetLowGrayColorCompensation(r, g, b);
        }

		#region 跳灰补偿
        /// <summary>
        /// numericUpDown_JumpGrayCompensationOne_ValueChanged
        /// </summary>
        private void numericUpDown_JumpGrayCompensationOne_ValueChanged(object sender, EventArgs e)
        {
            // The designer wires jump-gray 1, red error pulse width and red data delay to this
            // handler. Index 0 therefore sends those three values together.
            SetParamAboutGray(0);
            // UpdataGamma runs even when SetParamAboutGray returned early because of its guard.
            UpdataGamma();
        }

        /// <summary>
        /// numericUpDown_GMiddleGrayColorCompensation_ValueChanged
        /// </summary>
        private void numericUpDown_GMiddleGrayColorCompensation_ValueChanged(object sender, EventArgs e)
        {
            // Green error pulse width and green data delay share index 1, which has no jump-gray
            // value.
            SetParamAboutGray(1);
        }

        /// <summary>
        /// numericUpDown_JumpGrayCompensationTwo_ValueChanged
        /// </summary>
        private void numericUpDown_JumpGrayCompensationTwo_ValueChanged(object sender, EventArgs e)
        {
            // Jump-gray 2, blue error pulse width and blue data delay share index 2.
            SetParamAboutGray(2);
        }
        #endregion 

        /// <summary>
        /// SetParamAboutGray;三个通道的不同的参数的
        /// </summary>
        private void SetParamAboutGray(int index)
        {
            if (_extendProperty == null || _isChangeValue) return;

            // These values start at 0, so index 1 always sends a jump-gray of 0. e2pwmDc is never
            // assigned, so it is always 0, and an unknown index sends all zeros.
            float jumpGray = 0;
            int rGrey = 0;
            int rDataDelay = 0;
            int e2pwmDc = 0;

            switch (index)
            {
                case 0:
                    jumpGray = Convert.ToSingle(numericUpDown_JumpGrayCompensationOne.Value);
                    rGrey = (int)numericUpDown_RMiddleGrayColorCompensation.Value;
                    rDataDelay = (int)numericUpDown_RHighGraySacleCompensation.Value;
                    break;
                case 1:
                    rGrey = (int)numericUpDown_GMiddleGrayColorCompensation.Value;
                    rDataDelay = (int)numericUpDown_GHighGraySacleCompensation.Value;
                    break;
                case 2:
                    jumpGray = Convert.ToSingle(numericUpDown_JumpGrayCompensationTwo.Value);
                    rGrey = (int)numericUpDown_BMiddleGrayColorCompensation.Value;
                    rDataDelay = (int)numericUpDown_BHighGraySacleCompensation.Value;
                    break;
                default:
                    break;
            }
            // The index tells SetParamAboutGray which channel the four values belong to.
            _extendProperty.SetParamAboutGray(index, jumpGray, rGrey, rDataDelay, e2pwmDc);
        }

        #region 逐点校正参数,原先说明：第一扫黑线补偿
        private void numericUpDown_RTheFirstScanDarkCompensation_ValueChanged(object sender, EventArgs e)
        {
            UpdateTheFirstScanDarkCompensation();
        }

        private void UpdateTheFirstScanDarkCompensation()
        {
            // The hidden inherited first-line controls are updated before the guard, so they
            // follow these values even while Initilize is loading.
            numericUpDown_FirstLineRed.Value = numericUpDown_RTheFirstScanDarkCompensation.Value;
            numericUpDown_FirstLineGreen.Value = numericUpDown_GTheFirstScanDarkCompensation.Value;
            numericUpDown_FirstLineBlue.Value = numericUpDown_BTheFirstScanDarkCompensation.Value;
            if (_extendProperty == null || _isChangeValue) return;

            int r = (int)numericUpDown_RTheFirstScanDarkCompensation.Value;
            int g = (int)numericUpDown_GTheFirstScanDarkCompensation.Value;
            int b = (int)numericUpDown_BTheFirstScanDarkCompensation.Value;

            // After the first-line values are stored, compensation and gamma are recomputed from
            // the updated property object.
            _extendProperty.UpdateFirstLine(r, g, b);
            UpdateCompsentionAndGamma(_extendProperty);
        }
        #endregion

        /// <summary>
        /// 预下拉开关
        /// </summary>
        private void numericUpDown_RColumnClampSwitch_ValueChanged(object sender, EventArgs e)
        {
            SetColumnClampSwitch();
        }

        /// <summary>
        /// SetColumnClampSwitch，预下拉开关
        /// </summary>
        private void SetColumnClampSwitch()
        {
            if (_extendProperty == null || _isChangeValue) return;

            // Each clamp switch is 0 or 1, so the triple acts as three per-channel on/off flags.
            int r = (int)numericUpDown_RColumnClampSwitch.Value;
            int g = (int)numericUpDown_GColumnClampSwitch.Value;
            int b = (int)numericUpDown_BColumnClampSwitch.Value;
            _extendProperty.SetColumnClampSwitch(r, g, b);
        }

        /// <summary>
        /// 列消影模式
        /// </summary>
        private void comboBox_RColumnBlankingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColumnBlankingMode();
        }

        /// <summary>
        /// SetColumnBlankingMode, 列消影模式
        /// </summary>
        private void SetColumnBlankingMode()
        {
            if (_extendProperty == null || _isChangeValue) return;

            // SelectedIndex is 0 or 1 after InitCombobox. It is -1 while the items are cleared,
            // which happens only under the _isChangeValue guard in Initilize.
            int r = comboBox_RColumnBlankingMode.SelectedIndex;
            int g = comboBox_GColumnBlankingMode.SelectedIndex;
            int b = comboBox_BColumnBlankingMode.SelectedIndex;
            _extendProperty.SetColumnBlankingMode(r, g, b);
        }

        /// <summary>
        /// 最小脉宽
        /// </summary>
        private void numericUpDown_MinPWM_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            // The control limits the minimum pulse width to 1 to 8.
            int nValue = (int)numericUpDown_MinPWM.Value;
            _extendProperty.UpdateMinPlus(nValue);
        }

        /// <summary>
        /// 通讯脉宽高 nud
        /// </summary>
        private void numericUpDown_CommunicationPWMHigh_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            // The high level ranges from 3 to 31. After it is stored, SetRange refreshes the range
            // texts, which may depend on the new level.
            int nValue = (int)numericUpDown_CommunicationPWMHigh.Value;
            _extendProperty.UpdateOEHiLevel(nValue);

            SetRange();
        }

        /// <summary>
        /// 通讯脉宽低 nud
        /// </summary>
        private void numericUpDown_CommunicationPWMLow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            int nValue = (int)numericUpDown_CommunicationPWMLow.Value;
            // Same as the high level: store a value from 3 to 31, then refresh the ranges.
            _extendProperty.UpdateOELoLevel(nValue);

            SetRange();
        }

        /// <summary>
        /// BrightnessMaximum
        /// </summary>
        private void numericUpDown_BrightnessMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null) return;

            // The hidden inherited brightness box is kept equal to this one. Unlike the first-line
            // mirror, this copy happens only for user edits, after the guard.
            numericUpDown_maxBrightValue.Value = numericUpDown_BrightnessMaximum.Value;
            _extendProperty.UpdateMaxBright((int)numericUpDown_BrightnessMaximum.Value);
        }

        /// <summary>
        /// 场频率
        /// </summary>
        private void numericUpDown_Fieldfreqency_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int fieldfreqency = (int)numericUpDown_Fieldfreqency.Value;

            // The update is skipped when the value matches the stored one, so reloading the panel
            // does not trigger a second update.
            if (fieldfreqency != _extendProperty.FriedFreuquance)
            {
                _extendProperty.UpdateFieldFrequency(fieldfreqency);
                // The whole panel is reloaded, because a new field frequency changes other stored
                // values, such as frame and clock. The reload runs under _isChangeValue, so
                // setting this control again does not recurse.
                Initilize(_extendProperty); ;//更新帧,时钟频率
            }
        }

        /// <summary>
        /// 校正离散度、校正修正参数
        /// </summary>
        private void numericUpDown_RCorrectionDispersion_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the three dispersion controls, which range from 0.05 to 0.5, and the three
            // calibration controls, which range from 0.33 to 3.0. All six are read as floats.
            if (_extendProperty == null || _isChangeValue) return;

            float Reliability = (float)numericUpDown_RCorrectionDispersion.Value;
            float Recovery = (float)numericUpDown_GCorrectionDispersion.Value;
            float MappingTime = (float)numericUpDown_BCorrectionDispersion.Value;
            float MappingThreshold = (float)numericUpDown_RCalibrationcorrectionparameters.Value;
            float LineFeedTime = (float)numericUpDown_GCalibrationcorrectionparameters.Value;
            float DataTime = (float)numericUpDown_BCalibrationcorrectionparameters.Value;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int nValue = checkBox1.Checked ? 1 : 0;
            // The stored status is whatever UpdateHighFrequenceStatus returns, not simply the
            // checkbox state. Initilize ticks the box only when that status is exactly 1.
            _extendProperty.HighFrequenceStatus = _extendProperty.UpdateHighFrequenceStatus(nValue);
        }
    }
}
