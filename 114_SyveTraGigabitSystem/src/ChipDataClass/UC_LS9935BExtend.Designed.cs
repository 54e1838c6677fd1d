/*
 * Shows and edits the extra settings of one chip type, and writes each edit into a shared
 * extend-property object. The constructor fills two arrays of default texts, sets the chip type
 * and creates _extendProperty before the controls are built. On Load the texts are translated and
 * the total-line row is shown or hidden according to the scan board's decode type. Initilize
 * copies values from the property object into the controls while _isChangeValue is true. That flag
 * makes each change handler return at once, so loading the controls never writes back into the
 * property. When the user edits a control, its handler reads the current control values and passes
 * them to the matching Update method on _extendProperty.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9935BExtend : UC_LSExtend
    {
        /// <summary>
        /// _extendProperty is assigned before InitializeComponent, so it already exists when the
        /// handlers wired there can first run.
        /// </summary>
        public UC_LS9935BExtend() : base()
        {
            // Translate rewrites this array by position, indices 0 to 8, so the count and order of
            // entries must match the keys used there.
            _eliminateModle = new string[] {"最强","关闭","增强","减弱","最弱","默认","模式4","模式5","模式6"};

            // Translate rewrites these seven entries by index, 0 to 6, in the same order.
            _bankPreset = new string[] { "其他", "预设0", "预设1", "预设2", "预设3", "预设4", "自定义" };


            // 芯片类型赋值
            this.ChipType = Common.ChipType.Chip_LS9935B;


            // 芯片扩展信息实例,用来描述芯片扩展信息
            _extendProperty = new ChipLS9935BExtendProperty();
            // 初始化逻辑
            InitializeComponent();
        }

        /// <summary>
        /// 回显
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_LS9935BExtend_Load(object sender, EventArgs e)
        {
            // 是初始化开始
            _isIntial = true;

            // 设置国际化
            this.Translate();

            // 判断扫描板属性不为空时才用来设置UI显示
            if (null != _scanBdProp)
            {
                // _isIntial is true around this call because UpdateUcVisible sets Minimum and
                // Maximum on the total-line control. A NumericUpDown clamps its Value to a new
                // range and raises ValueChanged when that happens, and the total-line handler
                // ignores the change while _isIntial is set.
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }

            // 表示初始化结束
            _isIntial = false;
        }

        #region 国际化设置

        /// <summary>
        /// Each entry is looked up by its key, and the entry's current text is passed as the third
        /// argument. The key order must match the order of the arrays filled in the constructor.
        /// </summary>
        public override void Translate()
        {
            _hsTable = this.LanguageTable;
            //芯片消隐模式
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = this.GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = this.GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = this.GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            //预设的国际化
            _bankPreset[0] = this.GetLangControlText(_hsTable, "Others",_bankPreset[0]);
            _bankPreset[1] = this.GetLangControlText(_hsTable, "Preset0",_bankPreset[1]);
            _bankPreset[2] = this.GetLangControlText(_hsTable, "Preset1",_bankPreset[2]);
            _bankPreset[3] = this.GetLangControlText(_hsTable, "Preset2",_bankPreset[3]);
            _bankPreset[4] = this.GetLangControlText(_hsTable, "Preset3",_bankPreset[4]);
            _bankPreset[5] = this.GetLangControlText(_hsTable, "Preset4",_bankPreset[5]);
            _bankPreset[6] = this.GetLangControlText(_hsTable, "Custom",_bankPreset[6]);                      
        }
        #endregion


        #region 初始化扩展界面

        /// <summary>
        /// 初始化扩展界面信息
        /// </summary>
        /// <param name="extendProp">芯片扩展信息实例</param>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // 芯片具体界面的赋值
            base.Initilize(extendProp);

            // 表示正在初始化扩展界面
            _isChangeValue = true;

            // 如果扫描板属性不为空的时候表示需要选择扫描板界面刷新
            if (null != this.ScanBdProp)
            {
                // 总行数
                this.SetNumericUpDownControlValue(this.numericUpDown_TotalNumber, extendProp.TotalNumber);
                // 预下偏置电流占比
                this.SetNumericUpDownControlValue(this.numericUpDown_redPersentGain, extendProp.RedPresentGain);
                // _isChangeValue is already true here, so SetPreCurrent returns early for each of
                // the three colour controls and does not write the values back.
                this.SetNumericUpDownControlValue(this.numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                this.SetNumericUpDownControlValue(this.numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                // 第1扫起灰偏暗补偿
                this.SetNumericUpDownControlValue(this.numericUpDown_redFirstLineLowGray, extendProp.RedLowGrayFirstLine);
                // The red, green and blue values each go to their own control, and
                // SetFirstLineLowGray ignores these changes for the same reason.
                this.SetNumericUpDownControlValue(this.numericUpDown_greenFirstLineLowGray, extendProp.GreenLowGrayFirstLine);
                this.SetNumericUpDownControlValue(this.numericUpDown_blueFirstLineLowGray, extendProp.BlueLowGrayFirstLine);
                // 列消影驱动
                this.SetNumericUpDownControlValue( this.numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                // These three controls share one handler. It is muted here, so loading them one by
                // one never sends a half-updated set to UpdateColUpDrive.
                this.SetNumericUpDownControlValue( this.numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                this.SetNumericUpDownControlValue( this.numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                // 直通模式
                this.checkBox_PassThrough.Checked = extendProp.PassThroughMode == 0 ? false : true;
                // 9929 32端口模式
                this.checkBox_32Port9929.Checked = extendProp.Select32Port == 1 ? true : false;
                // 低功耗
                this.checkBox_LowPower.Checked = extendProp.IsLowPower;
                // 是否隐藏新老PCB
                this.checkBox_IsNewPcbVersion.Visible = false;

                // 为指定解码IC时显示“新老PCB板”选择项
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_ICND9929 ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_SM5168 ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_SCN2029S ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Decode_ICND5256_DS5)
                {
                    // “新老PCB板”控件显示
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    // 配置“新老PCB板”状态
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
            }

            // 结束进
                _isChangeValue = false;
        }

        #endregion


        /// <summary>
        /// After the base ranges are set, the label text and the min/max pair for each group are
        /// read from the same index. That keeps the range shown on the label in step with the
        /// limits actually enforced.
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            // The range strings depend on ChipType, which the constructor sets before this can
            // run.
            string[] rangeStrArr = SDKRange.GetRangeStrArr(this.ChipType);
            ValueRange[] minMaxValueArr = SDKRange.GetMinMaxValueArr();

            //第一扫起灰偏暗补偿
            label_LowGrayFirstLine.Text = rangeStrArr[8];
            // The red, green and blue controls all get the one range from index 8.
            ExtendFunction.SetRange(numericUpDown_redFirstLineLowGray, minMaxValueArr[8]);
            ExtendFunction.SetRange(numericUpDown_greenFirstLineLowGray, minMaxValueArr[8]);
            ExtendFunction.SetRange(numericUpDown_blueFirstLineLowGray, minMaxValueArr[8]);

            //列消影驱动
            label_ColUpDriveLimit.Text = rangeStrArr[19];
            // All three column-drive controls share the range from index 19. This replaces the
            // designer default of 0 to 3.
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, minMaxValueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, minMaxValueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, minMaxValueArr[19]);
        }


        /// <summary>
        /// 是否开启低功耗模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            // This skips the update while Initilize sets the checkbox from stored data, so only a
            // user click reaches UpdateLowPower.
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }

            _extendProperty.UpdateLowPower(this.checkBox_LowPower.Checked);
        }


        /// <summary>
        /// The total-line row starts hidden and is shown only for two groups of decode types, each
        /// with its own range. For Decode_MBI5124_5135 the range is 1 to 512 and the label reads
        /// "(1~512)". For Decode_SM5168 the range is 0 to 65535 and the label shows a translated
        /// hint in brackets. Every other listed decode type, and the default case, leaves the row
        /// hidden and the range unchanged.
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            bool bvisibility = false;

            switch (decodeType)
            {
                case DecodeType.Decode_OTHER:
                case DecodeType.Decode_16Scan:
                case DecodeType.Decode_MBI5024:
                case DecodeType.Decode_MBI5038:
                case DecodeType.Decode_MBI5042_5041:
                case DecodeType.Decode_MBI5124A_5125_5034A:
                case DecodeType.Decode_MBI5124_5035:
                case DecodeType.Decode_MBI5152:
                case DecodeType.Decode_MBI5153:
                case DecodeType.Decode_MBI5158:
                case DecodeType.Decode_ICND9929:
                case DecodeType.Decode_GS6211S:
                    bvisibility = false;
                    break;

                case DecodeType.Decode_MBI5124_5135:
                    bvisibility = true;
                    // Minimum is set before Maximum. Any current value above 512 or below 1 is
                    // clamped into range, which raises ValueChanged while Load has _isIntial set.
                    this.numericUpDown_TotalNumber.Minimum = 1;
                    this.numericUpDown_TotalNumber.Maximum = 512;
                    this.label_TotalNumberRange.Text = "(1~512)";
                    break;
                case DecodeType.Decode_MBI5216:
                case DecodeType.Decode_SM5168:
                case DecodeType.Decode_ICND5256_DS5:
                case DecodeType.Decode_ICND5256_DS3:
                case DecodeType.Decode_SCN2029S:
                case DecodeType.Decode_MBI5153_AND_ICND9929:
                    bvisibility = true;
                    this.numericUpDown_TotalNumber.Minimum = 0;
                    this.numericUpDown_TotalNumber.Maximum = 65535;
                    string multipleOfScan;
                    // If the language table has no entry for the key, the built-in Chinese text is
                    // used as the hint instead.
                    if (!Common.CustomTransform.GetLanguageString("MultipleOfScan", this.LanguageTable, out multipleOfScan))
                    {
                        multipleOfScan = "扫描的倍数";
                    }
                    this.label_TotalNumberRange.Text = "(" + multipleOfScan + ")";
                    break;
                // These cases, like the default case, leave bvisibility false and the range as it
                // was.
                case DecodeType.Decode_ICND5202:
                    break;
                case DecodeType.Decode_ICND5204:
                    break;
                case DecodeType.Decode_ICND5512:
                    break;
                case DecodeType.Decode_ICND5403:
                    break;
                case DecodeType.Decode_ICND5414:
                    break;
                case DecodeType.Decode_ICND5403YCB:
                    break;
                case DecodeType.Decode_MBI7533M:
                    break;
                case DecodeType.Decode_ICND2012_5403_5414:
                    break;
                case DecodeType.Decode_ICND7560SB:
                    break;
                case DecodeType.Decode_MBI7038MDP:
                    break;
                case DecodeType.Decode_MBI7038M8ML23:
                    break;
                case DecodeType.Decode_MBI7038M16MDP:
                    break;
                default:
                    break;
            }

            // The chained assignment gives the label, the range label and the input the same
            // visibility, so they are always shown or hidden together.
            this.label_TotalNumber.Visible = this.label_TotalNumberRange.Visible = this.numericUpDown_TotalNumber.Visible = bvisibility;
        }

        /// <summary>
        /// 设置总行数，根据修改的总行数会动态刷新界面上的其他参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // This also checks _isIntial, because UpdateUcVisible can change this control's value
            // during Load through range clamping.
            if (null == _extendProperty || _isChangeValue || _isIntial)
            {
                return;
            }

            // 记录修改之前的值
            int tmpValue = _extendProperty.TotalNumber;

            // 表示总行数
            int totalLine = (int)this.numericUpDown_TotalNumber.Value;
            // A non-zero result from UpdateTotalLine is treated as a rejection. In that case the
            // stored TotalNumber and the control both go back to the value held before the edit,
            // and a message is shown.
            if (_extendProperty.UpdateTotalLine(totalLine) != 0)
            {
                // 还原之前的值
                _extendProperty.TotalNumber = tmpValue;
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_TotalNumber, tmpValue);

                string message;
                // If the language table has no translation, the built-in Chinese message is used.
                if (!Common.CustomTransform.GetLanguageString("TotalLineOutOfRange", this.LanguageTable, out message))
                {
                    message = "总行数超出范围！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            {
                // 行补值随着总行数的改变而改变
                _isChangeValue = true;
                // The compensation value is recalculated by UpdateTotalLine. It is pushed into its
                // control with _isChangeValue set, so any handler guarded by that flag ignores the
                // change.
                ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }

        /// <summary>
        /// 设置第一扫起灰补偿参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_FirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            // The red, green and blue low-gray controls all use this handler.
            SetFirstLineLowGray();
        }
        /// <summary>
        /// All three colour values are read and sent together. Editing one channel therefore
        /// resends the other two channels' current values as well.
        /// </summary>
        private void SetFirstLineLowGray()
        {
            // 表示为空或者正在初始化的时候禁止修改
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }

            // 红灯第一扫起灰偏暗补偿参数
            int redLowGrayFirstLineValue = (int)this.numericUpDown_redFirstLineLowGray.Value;
            // 绿灯第一扫起灰偏暗补偿参数
            int greenLowGrayFirstLineValue = (int)this.numericUpDown_greenFirstLineLowGray.Value;
            // 蓝灯第一扫起灰偏暗补偿参数
            int blueLowGrayFirstLineValue = (int)this.numericUpDown_blueFirstLineLowGray.Value;
            // 判断值是否修改，改变的时候在进行赋值操作
            _extendProperty.UpdateLowGrayFirstLine(redLowGrayFirstLineValue, greenLowGrayFirstLineValue, blueLowGrayFirstLineValue);
        }

        /// <summary>
        /// Shared by the three column-drive controls.
        /// </summary>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
        }
        /// <summary>
        /// Like SetFirstLineLowGray, this sends all three values on every change to any one of
        /// them.
        /// </summary>
        private void SetColUpDrive()
        {
            // 表示为空或者正在初始化的时候禁止修改
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }


            // 列消影驱动
            int ColUpDriveOne = (int)this.numericUpDown_ColUpDriveOne.Value;
            int ColUpDriveTwo = (int)this.numericUpDown_ColUpDriveTwo.Value;
            int ColUpDriveThree = (int)this.numericUpDown_ColUpDriveThree.Value;
            // 判断值是否修改，改变的时候在进行赋值操作
            _extendProperty.UpdateColUpDrive(ColUpDriveOne, ColUpDriveTwo, ColUpDriveThree);
        }


        /// <summary>
        /// 设置预下偏置电流占比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            // The designer also wires the green and blue gain controls to this handler.
            SetPreCurrent();
        }
        /// <summary>
        /// It reads all three gain controls, so any single edit sends the complete red, green and
        /// blue set to UpdatePreCurrent.
        /// </summary>
        private void SetPreCurrent()
        {


            // 表示为空或者正在初始化的时候禁止修改
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }

            // 预下偏置电流占比
            int redLowGrayPresentGain = (int)this.numericUpDown_redPersentGain.Value;
            int greenLowGrayPresentGain = (int)this.numericUpDown_greenPersentGain.Value;
            int blueLowGrayPresentGain = (int)this.numericUpDown_bluePersentGain.Value;
            // 判断值是否修改，改变的时候在进行赋值操作
            _extendProperty.UpdatePreCurrent(redLowGrayPresentGain, greenLowGrayPresentGain, blueLowGrayPresentGain);
        }


        /// <summary>
        /// 预下拉开关参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PreParamValue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }
            SetPreSwitchAndParam();
        }


        private void SetPreSwitchAndParam()
        {
            // 表示为空或者正在初始化的时候禁止修改
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }
        }
        /// <summary>
        /// This is ignored while the controls are being loaded or when no property object exists.
        /// Otherwise the selected file path is passed to LoadTestMode.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (null == _extendProperty || _isChangeValue)
            {
                return;
            }

            // The using block disposes the dialog once the path has been taken or the dialog has
            // been cancelled.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The two filter pairs let the user pick either .cfg or .txt files, and the .cfg
                // pair is offered first.
                string pattern = "文本文件(*.cfg)|*.cfg|";
                dlg.Filter = pattern + "(*.txt)|*.txt";
                // If the dialog is cancelled, nothing is loaded and the property object is left as
                // it is.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string strFilePath = dlg.FileName;

                // 加载测试数据
                this._extendProperty.LoadTestMode(strFilePath);
            }
        }

    }
}
