/*
 * Lets the user edit the extended parameters of the LS9931 chip and writes each edit into a
 * ChipLS9931ExtendProperty. The class is exported through MEF as a UC_ChipExtendBase. Initilize
 * copies values from a property object into the controls while _isChangeValue is true, so the
 * ValueChanged handlers ignore those assignments. The handlers pass real user edits to
 * _extendProperty. They then read derived values such as the compensation amount back into other
 * controls, again with _isChangeValue set. On Load, the mode names are translated and the
 * total-row fields are shown or hidden according to the scan board's decode type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9931空间结构类
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
	public partial class UC_LS9931Extend : UC_LSExtend
    {
        /// <summary>
        /// 构造
        /// </summary>
        public UC_LS9931Extend()
        {
            // Index 0 is the enhanced mode and index 1 the default mode. Translate overwrites
            // these entries in place, and Initilize loads them into all three drive-mode combo
            // boxes. Each combo's SelectedIndex is therefore the mode number that is stored.
            _eliminateModle = new string[2] { "增强", "默认" };
            // SetRange passes ChipType to SDKRange.GetRangeStrArr, so it must be set before any
            // range lookup.
            ChipType = ChipType.Chip_LS9931;

            // Created before InitializeComponent, so the handlers the designer wires see a
            // non-null property object.
            _extendProperty = new ChipLS9931ExtendProperty();
            InitializeComponent();
        }

        /// <summary>
        /// 加载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_LS9931Extend_Load(object sender, EventArgs e)
        {
            // While this flag is true, numericUpDown_TotalNumber_ValueChanged returns early.
            // Changing Minimum or Maximum in UpdateUcVisible can move the control's Value, and
            // that change must not be sent to the property.
            _isIntial = true;
            Translate();

            // Removes the base class handler from the main combo if it is attached. The 9931
            // handler wired in the designer file then handles its selection changes.
            comboBoxWithTooltip_EliminateModle.SelectedIndexChanged -= comboBoxWithTooltip_EliminateModle_SelectedIndexChanged;
            if (null != _scanBdProp)
            {
                // The total-row fields are updated only when a scan board property is present.
                // Otherwise they keep the designer layout.
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }

            _isIntial = false;
        }
        #region 翻译
        public override void Translate()
        {
            _hsTable = LanguageTable;
            // Looks up the "Enhanced" key in the language table and keeps the current text as the
            // fallback.
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[1]);
        }
        #endregion

        #region 初始化
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // The base class fills the shared controls first; this override then sets only the
            // controls added for this chip.
            base.Initilize(extendProp);
            // Keeps every ValueChanged handler from writing the loaded values back into
            // _extendProperty while the controls are filled.
            _isChangeValue = true;

            if (null != ScanBdProp)
            {
                this.SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                this.SetNumericUpDownControlValue(numericUpDown_RedDataPhase, extendProp.RDataPhase);
                this.SetNumericUpDownControlValue(numericUpDown_GreenDataPhase, extendProp.GDataPhase);
                this.SetNumericUpDownControlValue(numericUpDown_3DParam, extendProp.Value3D);
                // Any nonzero PassThroughMode checks the box, but Select32Port checks its box only
                // when it is exactly 1.
                checkBox_PassThrough.Checked = (extendProp.PassThroughMode == 0) ? false : true;
                checkBox_32Port9929.Checked = (extendProp.Select32Port == 1) ? true : false;
                checkBox_LowPower.Checked = extendProp.IsLowPower;

                // Hidden by default; only the four decode types tested below show the new-PCB
                // option and load its value.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE9929L_30 || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE9929B_33
                       || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE9924 || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DECODE9924_36)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }

                //行消影驱动模式添加列表项
                comboBoxWithTooltip_EliminateModle.Items.Clear();
                // Items are cleared and refilled so the combos show the strings Translate
                // produced, not the designer's literals.
                comboBoxWithTooltip_EliminateModleG.Items.Clear();
                comboBoxWithTooltip_EliminateModleB.Items.Clear();
                for (int i = 0; i < _eliminateModle.Length; i++)
                {
                    comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                    comboBoxWithTooltip_EliminateModleG.Items.Add(_eliminateModle[i]);
                    comboBoxWithTooltip_EliminateModleB.Items.Add(_eliminateModle[i]);
                }
                // The stored indexes must be valid positions in the list (0 or 1 with two modes,
                // or -1); ComboBox throws ArgumentOutOfRangeException otherwise.
                if (comboBoxWithTooltip_EliminateModle.Items.Count > 0)
                {
                    comboBoxWithTooltip_EliminateModle.SelectedIndex = extendProp.SelectRowSwitch;
                    comboBoxWithTooltip_EliminateModleG.SelectedIndex = extendProp.SelectRowSwitchG;
                    comboBoxWithTooltip_EliminateModleB.SelectedIndex = extendProp.SelectRowSwitchB;
                }

                //列消影驱动
                ExtendFunction.SetNumericUpDownControlValueEx(nud_colfadedriver1, extendProp.ColUpDriveOne);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_colfadedriver2, extendProp.ColUpDriveTwo);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_colfadedriver3, extendProp.ColUpDriveThree);

                //预下拉电流
                ExtendFunction.SetNumericUpDownControlValueEx(nud_prodownI1, extendProp.RedPresentGain);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_prodownI2, extendProp.GreenPresentGain);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_prodownI3, extendProp.BluePresentGain);

                //低灰均匀性
                ExtendFunction.SetNumericUpDownControlValueEx(nud_ResistanceR, extendProp.RedResistance);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_ResistanceG, extendProp.GreenResistance);
                ExtendFunction.SetNumericUpDownControlValueEx(nud_ResistanceB, extendProp.BlueResistance);

                //提升亮度使用率
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_BrightMode, extendProp.BrightMode);
            }

            // The handlers react to user edits again from here on.
            _isChangeValue = false;

        }
        #endregion

        #region 设置正常值域
        public override void SetRange()
        {
            // Runs the base ranges first; this override then replaces the red data phase range and
            // the brightness-mode range.
            base.SetRange();

            // Both arrays are indexed by the same slot numbers (29 and 41 below), so each label
            // text matches the limits applied to its control.
            string[] inputStrArr = SDKRange.GetRangeStrArr(ChipType);//设置文字值域显示数据源
            ValueRange[] rangeArr = SDKRange.GetMinMaxValueArr();//设置数值框值域

            //红数据相位
            label_RedDataPhaseLimit.Text = inputStrArr[29];
            ExtendFunction.SetRange(numericUpDown_RedDataPhase, rangeArr[29]);

            //提升亮度使用率
            label_BrightModeRange.Text = inputStrArr[41];
            ExtendFunction.SetRange(numericUpDown_BrightMode, rangeArr[41]);
        }
        #endregion

        #region 值改变
        /// <summary>
        /// 低功耗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early while the controls are being filled in code, so only real user clicks
            // update the low-power setting.
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }

        /// <summary>
        /// 数据相位值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            // The designer wires both the red and green phase controls to this handler, so either
            // edit sends the pair together.
            UpdateRGBPhase();
        }

        /// <summary>
        /// 获取并更新相位值
        /// </summary>
        private void UpdateRGBPhase()
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int phaseR = (int)numericUpDown_RedDataPhase.Value;
            int phaseG = (int)numericUpDown_GreenDataPhase.Value;
            // Blue phase has no control here and is always sent as 0.
            _extendProperty.UpdateDataPhase(phaseR, phaseG, 0);
        }
        #endregion

        #region UC的可用性更新
        /// <summary>
        /// 更新ＵＩ
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            // Stays false for unlisted decode types, so those hide the total-row fields as well.
            bool isVisible = false;
            switch (decodeType)
            {
                case DecodeType.DECODE9929_25:
                case DecodeType.DECODE9929_19:
                case DecodeType.DECODE9929_15:
                case DecodeType.DECODE9929L_29:
                case DecodeType.DECODE9929L_29WCS:
                case DecodeType.DECODE9929L_29BOC:
                case DecodeType.DECODE9929L_30:
                case DecodeType.DECODE9929L_30MA:
                case DecodeType.DECODE9929L_30ZLG:
                case DecodeType.DECODE9929_33:
                case DecodeType.DECODE9929_34:
                case DecodeType.DECODE9929_33LN:
                    {
                        isVisible = false;
                        break;
                    }
                case DecodeType.DECODE9929BAND_26:
                    {
                        isVisible = true;
                        // For DECODE9929BAND_26, the row count is limited to 1–512 and the label
                        // shows that range literally.
                        numericUpDown_TotalNumber.Minimum = 1;
                        numericUpDown_TotalNumber.Maximum = 512;
                        label_TotalNumberRange.Text = "(1~512)";
                        break;
                    }
                case DecodeType.DECODE9929L_33DEMO:
                case DecodeType.DECODE9929B_33:
                case DecodeType.DECODE9929B_33C:
                case DecodeType.DECODE9924_36:
                case DecodeType.DECODE9929_p_24:
                case DecodeType.DECODE9924:
                    {
                        isVisible = true;
                        // These types allow 0–65535. The label shows a translated note that the
                        // value relates to the scan count, falling back to the Chinese text.
                        numericUpDown_TotalNumber.Minimum = 0;
                        numericUpDown_TotalNumber.Maximum = 65535;
                        string multipleStr;
                        if (!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out multipleStr))
                        {
                            multipleStr = "扫描的倍数";
                        }

                        label_TotalNumberRange.Text = "(" + multipleStr + ")";
                        break;
                    }
                default:
                    break;
            }

            // The chained assignment shows or hides the label, the range label and the input
            // together.
            label_TotalNumber.Visible = label_TotalNumberRange.Visible = numericUpDown_TotalNumber.Visible = isVisible;
        }
        #endregion

        #region 3D参数
        /// <summary>
        /// 3D参数改变判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int value = (int)numericUpDown_3DParam.Value;

            // The property is updated before the guard is raised. The guard then covers only the
            // writes that refresh dependent controls.
            _extendProperty.UpDate3DParam(value);

            _isChangeValue = true;
            //max value
            int maxValue = _extendProperty.Get3DValue(value);
            label_3dRange.Text = string.Format("(0~{0})", maxValue);

            //补偿量
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);

            // Its return value is discarded; it is called only for its effect on the property
            // object.
            _extendProperty.GetBrightUtilization6619Self();
            _isChangeValue = false;
        }
        #endregion

        #region 总行数
        /// <summary>
        /// 总行数改变判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one also returns during Load, because
            // UpdateUcVisible changes this control's range then.
            if ((null == _extendProperty) || _isChangeValue || _isIntial)
            {
                return;
            }

            // The old count is kept so that a rejected value can be rolled back. UpdateTotalLine
            // returns nonzero when it rejects the count.
            int totalNumOld = _extendProperty.TotalNumber;
            int totalNum = (int)numericUpDown_TotalNumber.Value;
            if (0 != _extendProperty.UpdateTotalLine(totalNum))
            {
                // Both the property and the control are restored to the old count before the user
                // is told.
                _extendProperty.TotalNumber = totalNumOld;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, totalNumOld);

                //提示用户
                string message;
                // Uses the "TotalLineOutOfRange" language entry if present, else the built-in
                // Chinese message.
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out message))
                {
                    message = "总行数超出范围！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.ServiceRequests);
                return;
            }

            _isChangeValue = true;
            //补偿量
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);

            _isChangeValue = false;
        }
        #endregion

        #region 行消影驱动模式
        /// <summary>
        /// 消影驱动模式值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_EliminateModle_SelectedIndex9931Changed(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            // All three selections are read whichever combo raised the event. The designer wires
            // the main and G combos through SelectedIndexChanged and the B combo through
            // SelectedValueChanged.
            int value = comboBoxWithTooltip_EliminateModle.SelectedIndex;
            int valueG = comboBoxWithTooltip_EliminateModleG.SelectedIndex;
            int valueB = comboBoxWithTooltip_EliminateModleB.SelectedIndex;

            #region 更新扫描板绘制
            // The property recomputes its dependent values from the new modes; the writes below
            // copy them into the controls.
            _extendProperty.UpdateIsRowSwitchNew(value, valueG, valueB);

            _isChangeValue = true;
            // SetRange is called under the guard because new limits can clamp control values and
            // raise ValueChanged.
            SetRange();

            //同步数据
            //线充电
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineCharge, _extendProperty.LineCharge);

            //第1列消影
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);

            //第2列消影
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);

            //第3列消影
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);

            //第一列消影电压值-消影行驱动缩放
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);

            //第二列消影电压值-消影行驱动缩放
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);

            //第三列消影电压值-消影行驱动缩放
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);

            //补偿量
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
            #endregion
        }
        #endregion

        /// <summary>
        /// 设置提升亮度使用率
        /// </summary>
        private void numericUpDown_BrightMode_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int brightMode = (int)numericUpDown_BrightMode.Value;
            // Changing the brightness mode can alter the compensation and the gamma start and
            // step, so these are re-read afterwards.
            _extendProperty.UpdateSet9931AddBrightMode(brightMode);

            _isChangeValue = true;
           
            //补偿量
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);

            //更新亮度控制
            textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(textBox_GammaStep, _extendProperty.GammaShift);

            _isChangeValue = false;
        }

        /// <summary>
        /// 列消影驱动
        /// </summary>
        private void NumericUpDown_ColFadeDriver_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int colupdriveone = (int)nud_colfadedriver1.Value;
            int colupdrivetwo = (int)nud_colfadedriver2.Value;
            int colupdrivethree = (int)nud_colfadedriver3.Value;
            // All three drive values are sent together because the three controls share this
            // handler.
            _extendProperty.UpdateColUpDrive(colupdriveone, colupdrivetwo, colupdrivethree);

            _isChangeValue = true;
            _isChangeValue = false;
        }

        /// <summary>
        /// 预下拉电流
        /// </summary>
        private void NumericUpDown_PreDownI_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int pre_i1 = (int)nud_prodownI1.Value;
            int pre_i2 = (int)nud_prodownI2.Value;
            int pre_i3 = (int)nud_prodownI3.Value;
            // The three controls keep the NumericUpDown default range of 0–100, matching the
            // percentage shown in their label.
            _extendProperty.UpdatePreCurrent(pre_i1, pre_i2, pre_i3);

            _isChangeValue = true;
            _isChangeValue = false;
        }

        /// <summary>
        /// 低灰均匀性电阻
        /// </summary>
        private void NumericUpDown_Resistance_ValueChanged(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || _isChangeValue)
            {
                return;
            }

            int resistancer = (int)nud_ResistanceR.Value;
            int resistanceg = (int)nud_ResistanceG.Value;
            int resistanceb = (int)nud_ResistanceB.Value;
            // The designer limits each resistance to 1000–320000 and starts it at 1000, so these
            // values are always inside that range.
            _extendProperty.UpdateResistance(resistancer, resistanceg, resistanceb);

            _isChangeValue = true;
            _isChangeValue = false;
        }

    }
}
