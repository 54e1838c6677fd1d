/*
 * Edits the LS9920 chip's extended settings and is exported through MEF as a UC_ChipExtendBase.
 * The constructor fills the mode labels, sets the chip type and creates the property object. The
 * Load event translates the labels and shows or hides the total-row controls by decoder type,
 * while Initilize copies values from a ChipLSExtendProperty into the controls. The ValueChanged
 * and Click handlers push control values back into _extendProperty. The shared _isChangeValue flag
 * stops writes made by code from echoing back through those handlers, and SetRange loads parallel
 * range-text and min/max tables by index.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9920扩展功能
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_LS9920Extend : UC_LSExtend
    {
        public UC_LS9920Extend()
        {
            // Holds the five entries for the elimination-mode list. Translate overwrites them by
            // position, so index 0 to 4 must keep this order.
            _eliminateModle = new string[] { "增强", "关闭", "默认", "减弱", "最弱" };
            ChipType = ChipType.Chip_LS9920;

            // Created before InitializeComponent so the property object exists before any
            // designer-wired handler can run; each handler still returns early when it is null.
            _extendProperty = new ChipLS9920ExtendProperty();
            //初始化componnent
            InitializeComponent();
        }

        #region Ui相关
        private void UC_LS9920Extend_Load(object sender, EventArgs e)
        {
            // While _isIntial is true, numericUpDown_TotalNumber_ValueChanged ignores changes.
            // This matters because UpdateUcVisible changes Minimum and Maximum, which can clamp
            // Value. For example, for ICN2055 a Value of 0 rises to the new Minimum of 1 and
            // raises ValueChanged.
            _isIntial = true;
            Translate();
            // With no scan-board properties, the total-row controls keep the visibility set in the
            // designer.
            if (_scanBdProp != null)
            {
                UpdateUcVisible(_scanBdProp.StandardLedModuleProp.DecType);
            }
            _isIntial = false;
        }
        public override void Translate()
        {
            // Each lookup passes the current text as the fallback argument, so a key missing from
            // the table leaves that entry as it was.
            _hsTable = this.LanguageTable;
            _eliminateModle[0] = this.GetLangControlText(_hsTable, "Enhanced", _eliminateModle[0]);
            _eliminateModle[1] = this.GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = this.GetLangControlText(_hsTable, "Default", _eliminateModle[2]);
            _eliminateModle[3] = this.GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = this.GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="extendProp">芯片扩展属性</param>
        public override void Initilize(ChipLSExtendProperty extendProp)
        {
            // The base fills the shared controls first. The flag is then raised so the
            // SetNumericUpDownControlValue calls below do not write back into the property through
            // the ValueChanged handlers.
            base.Initilize(extendProp);
            _isChangeValue = true;
            if (ScanBdProp != null)
            {
                //总行数
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);

                //电阻系数
                SetNumericUpDownControlValue(numericUpDown_redReSistor, extendProp.RedResistance);
                // Red, green and blue each get their own stored resistance. The three controls
                // share one handler, which the flag keeps quiet here.
                SetNumericUpDownControlValue(numericUpDown_greenReSistor, extendProp.GreenResistance);
                SetNumericUpDownControlValue(numericUpDown_blueReSistor, extendProp.BlueResistance);

                //列消影驱动强度                
                SetNumericUpDownControlValue( numericUpDown_ColUpDriveOne,extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue( numericUpDown_ColUpDriveTwo,extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue( numericUpDown_ColUpDriveThree,extendProp.ColUpDriveThree);                          

                //级联控制设置                           
                checkBox_PassThrough.Checked = (extendProp.PassThroughMode != 0);
                // The box is checked only when Select32Port equals exactly 1. Pass-through, by
                // contrast, is checked for any nonzero PassThroughMode.
                checkBox_32Port9929.Checked = (extendProp.Select32Port == 1)?true:false;

                // The box is hidden first and shown again only for the four decoder types tested
                // below, so other types never display it.
                checkBox_IsNewPcbVersion.Visible = false;
                //IC内硬件缺陷相关
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_ICN2153
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_MBI5043
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_FM6364
                    || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.TYPE_MBI5027)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                    //此处不改变隐藏控制器PCB生成勾选，的原因是存在点阵屏带PWM控制，此处如果赋值可能不为默认0导致问题
                }
            }
            // Clearing the flag lets later user edits reach the property again.
            _isChangeValue = false;
        }

        /// <summary>
        /// 设置相关话UI参数显示范围
        /// </summary>
        public override void SetRange()
        {
            base.SetRange();
            // RangeStrArr and ValueArr are indexed in parallel. Index 36 supplies the resistance
            // label text and limits, and index 19 supplies the column drive ones.
            String[] RangeStrArr = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] ValueArr = SDKRange.GetMinMaxValueArr();
            #region 电阻系数
            label_ReSistorRange.Text = RangeStrArr[36];
            // One shared range is applied to all three colour channels.
            ExtendFunction.SetRange(numericUpDown_redReSistor, ValueArr[36]);
            ExtendFunction.SetRange(numericUpDown_greenReSistor, ValueArr[36]);
            ExtendFunction.SetRange(numericUpDown_blueReSistor, ValueArr[36]);
            #endregion
            #region 列消影驱动强度
            label_ColUpDriveLimit.Text = RangeStrArr[19];
            ExtendFunction.SetRange(numericUpDown_ColUpDriveOne, ValueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveTwo, ValueArr[19]);
            ExtendFunction.SetRange(numericUpDown_ColUpDriveThree, ValueArr[19]);
            #endregion




        }
        #endregion


        #region 处理相关UI操作

        /// <summary>
        /// 电阻系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_redReSistor_ValueChanged(object sender, System.EventArgs e)
        {
            // This handler is wired to all three resistance controls, so any change sends all
            // three current values together. With the designer settings of 1000 to 8000 and
            // increment 1000, one up-click on red sends (2000, 1000, 1000).
            if (_extendProperty == null || _isChangeValue == true) return;
            int redValue = (int)numericUpDown_redReSistor.Value;
            int greenValue = (int)numericUpDown_greenReSistor.Value;
            int blueValue = (int)numericUpDown_blueReSistor.Value;          
            _extendProperty.UpdateResistance(redValue, greenValue, blueValue);
        }

        /// <summary>
        /// 根据不同解码器类型，显示不同UI
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            // Starts as false, so any decoder type not listed below hides the total-row label,
            // control and range.
            bool isShowUc = false;
            switch (decodeType)
            {
                case DecodeType.TYPE_FM6363:
                case DecodeType.TYPE_FM6353:
                case DecodeType.TYPE_FM6157:
                case DecodeType.TYPE_FM6255:
                case DecodeType.TYPE_FM6259:
                case DecodeType.TYPE_FM6123:
                case DecodeType.TYPE_FM6232:
                case DecodeType.TYPE_FM6704:                
                case DecodeType.TYPE_ICN2153:
                case DecodeType.TYPE_MBI5151:
                case DecodeType.TYPE_FM6123V:
                case DecodeType.TYPE_MBI5253:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_ICN2055:
                    isShowUc = true;
                    // ICN2055 gets a fixed range of 1 to 512 with literal label text.
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 512;
                    label_TotalNumberRange.Text = "(1~512)";
                    break;
                case DecodeType.TYPE_MBI5024:
                case DecodeType.TYPE_MBI5026:
                case DecodeType.TYPE_MBI5027:
                case DecodeType.TYPE_MBI5041:
                case DecodeType.TYPE_MBI5043:
                case DecodeType.TYPE_FM6364:
                    isShowUc = true;
                    // These six types allow 0 to 65535 and label the range with the translated
                    // "MultipleOfScan" text. If the key is missing, the Chinese default is used
                    // instead.
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 65535;
                    string info;
                    if (!CustomTransform.GetLanguageString("MultipleOfScan",LanguageTable, out info))
                    {
                        info = "扫描的倍数";
                    }
                    label_TotalNumberRange.Text = "(" + info + ")";
                    break;
                case DecodeType.TYPE_MBI5152:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_FP6226:
                case DecodeType.TYPE_MBI5042:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_DP7233:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI6353:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI5353:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI5042B:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI5051:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI5124:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_ICND2053_ICND2054:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_MBI5158:
                    isShowUc = false;
                    break;
                case DecodeType.TYPE_JD9851:
                    isShowUc = false;
                    break;
            }
            // The chained assignment gives all three controls the same visibility.
            label_TotalNumberRange.Visible = numericUpDown_TotalNumber.Visible = label_TotalNumber.Visible = isShowUc;

        }

        #endregion

        /// <summary>
        /// 总行数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Besides the usual guards, this handler also ignores changes during Load, because
            // UpdateUcVisible may clamp the value there.
            if (_extendProperty == null || _isChangeValue == true || _isIntial) return;
            // Saved so a rejected value can be rolled back in both the property and the control.
            int originValue = _extendProperty.TotalNumber;
            int value = (int)numericUpDown_TotalNumber.Value;
            // A nonzero result from UpdateTotalLine is treated as failure. The property and
            // control go back to the saved value and an out-of-range message is shown, translated
            // when the key exists.
            if (_extendProperty.UpdateTotalLine(value) != 0)
            {
                //失败的时候重新赋值
                _extendProperty.TotalNumber = originValue;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, originValue);
                string info;
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out info))
                {
                    info = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK);
            }
            else
            {
                // On success, the compensate control is refreshed from the property. The flag is
                // set meanwhile so this refresh does not feed back through that control's handler.
                _isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }
        /// <summary>
        /// 列消影驱动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ColUpDrive_ValueChanged(object sender, EventArgs e)
        {
            // The three drive controls share this handler. The designer creates them disabled with
            // a range of 0 to 3, which SetRange may replace.
            SetColUpDrive();
        }
        /// <summary>
        /// 列消影驱动强度
        /// </summary>
        private void SetColUpDrive()
        {
            // Sends all three drive strengths together, and only when the guard is clear.
            if (_extendProperty == null || _isChangeValue == true) return;
            int valueOne = (int)numericUpDown_ColUpDriveOne.Value;
            int valueTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int valueThree = (int)numericUpDown_ColUpDriveThree.Value;
            _extendProperty.UpdateColUpDrive(valueOne, valueTwo, valueThree);
        }
        /// <summary>
        /// 加载测试数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Also does nothing while controls are being filled by code.
            if (_extendProperty == null || _isChangeValue == true) return;
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                string langPath = "";
                // The prefix is empty, so the filter shows only the .txt pattern.
                fileDialog.Filter = langPath + "(*.txt)|*.txt";
                // Cancelling the dialog leaves the property unchanged.
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string filename = fileDialog.FileName;
                // The chosen path goes to LoadTestMode unchanged. The dialog is disposed when the
                // using block ends.
                _extendProperty.LoadTestMode(filename);
            }
        }

        /// <summary>
        /// Refreshes the threshold, pull-up, line-charge, mode and compensate controls from the
        /// property after a preset change. SetRange runs first so each value is checked against the
        /// new limits rather than the old ones.
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue == true) return;
            // Held for the whole refresh so none of the reloaded controls writes back into the
            // property.
            _isChangeValue = true;
            #region 选项更改带动UI
            SetRange();
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageOne, _extendProperty.CurrentThresholdVoltateOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageTwo, _extendProperty.CurrentThresholdVoltateTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_CourrentThresholdVoltageThree, _extendProperty.CurrentThresholdVoltateThree);
            //列消影上拉点位控制
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);
            //列消影上拉电压控制
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);
            //行充电时间设置
            SetNumericUpDownControlValue(numericUpDown_LineCharge, _extendProperty.LineCharge);
            //上拉电阻
            comboBoxWithTooltip_EliminateModle.SelectedIndex = _extendProperty.SelectRowSwitch;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            #endregion
            _isChangeValue = false;

        }

     
       
    }
}
