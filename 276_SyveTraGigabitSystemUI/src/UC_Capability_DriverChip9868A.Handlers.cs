using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组能力控件
    /// </summary>
    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 设置定位列输出点
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            // Without a bound property there is nothing to read ranges from or write back to, so
            // the panel is left as it is.
            if (_scanBdProperty == null)
            {
                return;
            }
            // The new value is stored before any check, so the ranges computed below see the
            // edited column, and an out-of-range value is still kept and only shown in red.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            //特殊芯片修正和校验
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_433DM_1_8_Type_2)
            {
                // For this decode type the column range depends on the line-change moment and the
                // line-change range depends on the column, so the column range is set first and
                // the line-change range is then computed from it.
                SetCtrEndPointRange();//定位列值范围
                SetLineMomentRange();//换行时刻范围
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2164RM_1_4_Type_29)
            {
                //特殊处理
            }
            else
            {

                // The line-change moment must stay strictly before the positioning column, so its
                // upper bound is CtrlEndPoint - 1; with CtrlEndPoint = 100 the label reads
                // "(0~99)".
                label_lineOccation36.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";//换行时刻
                bool isValidate = false;
                //定位列值范围
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
                    _scanBdProperty.CtrlEndPoint, ref isValidate);
                // The column must lie in 1 .. BlankUnitNumPerScan - 1, so it always ends before
                // the end of the blanking period.
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);

                //换行时刻范围
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                    _scanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, isValidate);

                // For these chips with these two decode types, the fine afterglow and line-feed
                // moments are counted in GCLKDuty steps rather than in blanking units.
                if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                ||_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                ||_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)&&(_scanBdProperty.StandardLedModuleProp.DecType==DecodeType.INNER_595_1_2
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan)
                )
                {
                    // The fine afterglow span is what remains of the blanking after the column,
                    // scaled by GCLKDuty; with BlankUnitNumPerScan = 300, CtrlEndPoint = 200 and
                    // GCLKDuty = 4 this gives 300*4 - 200*4 = 400, shown as "(0~400)".
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    // The fine line-feed moment may reach the scaled column plus the fine
                    // afterglow, minus the scaled row-change point; with CtrlEndPoint = 200,
                    // TinyAfterglowMoment = 10, RowChangePoint = 50 and GCLKDuty = 4 this is 800 +
                    // 10 - 200 = 610.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    // The same flag is reused for both checks, so each SetParametesValid call must
                    // come right after its own SetValidateControl call, before the flag is
                    // overwritten.
                    bool isValidate1 = false;
                    //定位列值范围
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref isValidate1);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate1);

                    //换行时刻范围
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, ref isValidate1);
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate1);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
				  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
				  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD
                  )
                  
                {
                    // These chips get the fine ranges only with these two decode types, and they
                    // use DclkUnitCycle as the scale where the group above uses GCLKDuty; any
                    // other decode type leaves the fine controls untouched.
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_595_1_2
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan
                )
                    {
                        // This is the same formula as the GCLKDuty branch with DclkUnitCycle as
                        // the scale; with BlankUnitNumPerScan = 300, CtrlEndPoint = 200 and
                        // DclkUnitCycle = 2 the label reads "(0~200)".
                        label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                        label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle
                            + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                        bool isValidate1 = false;
                        //定位列值范围
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle
                            - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                            _scanBdProperty.TinyAfterglowMoment, ref isValidate1);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate1);

                        //换行时刻范围
                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle
                            + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                            _scanBdProperty.TinyLineFeedMoment, ref isValidate1);
                        SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate1);
                    }
                }
            }
        }

        /// <summary>
        /// 消隐时间设置范围
        /// </summary>
        private void SetLineBlankValueRange()
        {
            // This is the fixed upper bound passed to SetControlValueRange. If minBlank is larger
            // than 300, that method lowers the minimum to 300, so the range collapses to 300..300.
            int minLineBlank = 300;
            // 最小消隐 bit数
            int minBlank =
                (
                    1024
                    + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8
                )
                / 8
                / _scanBdProperty.DclkUnitCycle;
            bool isValidate = false;
            // Only the control's limits are changed here. NumericUpDown clamps its value into the
            // new range, and the clamped value is read back below.
            SetControlValueRange(numericUpDown_lineBlank, minBlank, minLineBlank, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValidate);
            // The stored blanking is taken from the control after clamping, so it always lies
            // within the range set above.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // One blanking unit is 8 DCLK cycles of DclkUnitCycle each, and the result is shown in
            // microseconds; with DclkUnitCycle = 2 and a value of 300 this is 2 * 300 * 8 / 1000 =
            // 4.80us.
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// 定位列设置范围
        /// </summary>
        private void SetCtrEndPointRange()
        {
            // 由于定位列值存在偏差，所以计算最小偏差值

            int minDeviation = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            // The column must end before the end of the blanking period.
            int maxEndPoint = _scanBdProperty.BlankUnitNumPerScan - 1;
            // The column must come at least minDeviation units after the row-change point; with
            // minDeviation = 72 and RowChangePoint = 50 the smallest allowed column is 122.
            int minEndPoint = minDeviation + _scanBdProperty.RowChangePoint;
            bool isValidate = false;
            // If the stored column lies outside the range, SetValidateControl widens the range to
            // include it and marks it red instead of moving the value.
            SetValidateControl(numericUpDown_ctrlEndPoint, minEndPoint, maxEndPoint,
                _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
            // The label is built from the control's actual limits, so after an out-of-range value
            // has widened them it shows the widened range.
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" +
                numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 换行时刻范围
        /// </summary>
        private void SetLineMomentRange()
        {
            int minPoint = 0;
            // This is the same minimum gap as in SetCtrEndPointRange, so the two ranges together
            // keep RowChangePoint + minDeviation <= CtrlEndPoint.
            int minDeviation = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            // This can be negative when the column is close to minDeviation; SetControlValueRange
            // then raises the maximum to 0.
            int maxPoint = _scanBdProperty.CtrlEndPoint - minDeviation;
            bool isValidate = false;
            // Unlike SetValidateControl, this always forces the range and leaves the value to
            // NumericUpDown's clamping, so an out-of-range moment is corrected rather than shown
            // in red.
            SetControlValueRange(numericUpDown_lineOccation, minPoint, maxPoint,
                _scanBdProperty.RowChangePoint, ref isValidate);
            // The stored moment is pulled into [minPoint, maxPoint] here. A negative maxPoint is
            // raised to minPoint the same way the control's limit was.
            if (_scanBdProperty.RowChangePoint <= minPoint)
            {
                _scanBdProperty.RowChangePoint = minPoint;
            }
            else if (_scanBdProperty.RowChangePoint >= maxPoint)
            {
                _scanBdProperty.RowChangePoint = Math.Max(maxPoint, minPoint);
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }
            // The control is synchronised with the clamped stored value. If the stored value lies
            // outside the control's limits, setting Value throws ArgumentOutOfRangeException.
            numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            label_lineOccation36.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" +
                numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }
		#region

        /// <summary>设置控件值域范围，并输出是否超出范围结果</summary>
        /// <param name="ctrl">数值控件</param>
		/// <param name="minValue">值域最小值</param>
		/// <param name="maxValue">值域最大值</param>
		/// <param name="realValue">实际值</param>
		/// <param name="isValidate">实际值是否合法</param>
		private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue,
		                                  ref bool isValidate)
		{
            isValidate = true;
			// Controls that are not NumericUpDown are ignored, and the result is always reported
			// as valid.
			if (ctrl is NumericUpDown)
			{
				NumericUpDown number = (NumericUpDown)ctrl;
				// Negative limits are raised to 0, and a reversed pair collapses to maxValue, so
				// Minimum never ends up above Maximum.
				if (minValue < 0)
				{
					minValue = 0;
				}

				if (maxValue < 0)
				{
					maxValue = 0;
				}

				if (minValue > maxValue)
				{
					minValue = maxValue;
				}
				// Maximum is set before Minimum. NumericUpDown adjusts Minimum when a new Maximum
				// falls below it, and the Minimum assignment that follows restores the intended
				// lower bound.
				number.Maximum = maxValue;
				number.Minimum = minValue;
				number.ForeColor = Color.Black;
			}
		}

		/// <summary>保存低灰补偿等级</summary>
		private void SaveLowGrayCompensation()
		{
			if (_scanBdProperty == null)
			{
				return;
			}
			// The control's value is cast to byte, so the range check below only sees values that
			// fit in a byte.
			_scanBdProperty.LowGrayCompensation = (byte)numericUpDown_lowGrayCompensation.Value;
			bool isValidate = false;
			// Low-gray compensation is valid in 0..32; anything outside that range is shown in red
			// and reported as invalid.
			SetValidateControl(numericUpDown_lowGrayCompensation,
			                   0, 32, _scanBdProperty.LowGrayCompensation, ref isValidate);
			SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValidate);
		}

        /// <summary>设置控件值域范围，超出范围时output合法性，并修改掩饰颜色</summary>
        /// <param name="ctrl">数值控件</param>
		/// <param name="minValue">值域最小值</param>
		/// <param name="maxValue">值域最大值</param>
		/// <param name="realValue">实际值</param>
		/// <param name="isValidate">实际值是否合法</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue,
            ref bool isValidate)
        {
            isValidate = true;
            // Controls that are not NumericUpDown are ignored, and the result is always reported
            // as valid.
            if (ctrl is NumericUpDown)
            {
                bool flag = false;
                NumericUpDown number = (NumericUpDown)ctrl;

                // An out-of-range value is kept: only the limit on the violated side is widened to
                // include it. This lets Value be set to it without an exception, and it is flagged
                // in red.
                if (realValue > maxValue)
                {
                    number.Maximum = realValue;
                    flag = true;
                }
                else if (realValue < minValue)
                {
                    number.Minimum = realValue;
                    flag = true;
                }
                else
                {
                    // Maximum is set before Minimum. If the new minimum is above the old maximum,
                    // assigning Minimum raises Maximum to match, and the Maximum assignment has
                    // already happened by then.
                    number.Maximum = maxValue;
                    number.Minimum = minValue;
                }

                if (flag)
                {
                    number.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    number.ForeColor = Color.Black;
                }
                // Setting Value can raise ValueChanged again, which re-enters the matching Save
                // method.
                number.Value = realValue;
            }
        }
		#endregion

        #region	控件事件处理

        private void comboBox_GrayScale_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>灰度增强模式修改事件响应函数</summary>
       
        private void comboBox_grayEnhance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 保存低灰提升模式
            SaveLowGrayQueryMode();

            // 更新模组能力显示
            UpdateCapability();

            // 如果设置了低灰但是不支持，标记为不合法
            if (_scanBdProperty.LowGrayQuery != LowGrayQueryMode.OFF && !IsSupportLowGrayQuery())
            {
                // An unsupported low-gray mode is still stored but marked invalid. The localized
                // message is looked up here but not shown.
                SetParametesValid(SBCapNameType.LowGrayQuery, comboBox_grayEnhance, false);

                string str = "";
                // If no localized string is found, the built-in Chinese text is used instead.
                if (!CustomTransform.GetLanguageString("GrayScaleUnGrayEnhance", _hsTable, out str))
                {
                    str = "所选的灰度级数不支持当前选择的灰度增强模式";
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.LowGrayQuery, comboBox_grayEnhance, true);
            }
        }
        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void comboBox_RefreshRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
            UpdateCapability();
        }


        /// <summary>
        /// HWID:56
        /// 设置定位列输出点
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The stored afterglow is written first, so the line-feed range below uses the new
            // afterglow value.
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;

            if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_595_1_2
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan)
                )
            {
                // Only the line-feed label is refreshed here; the afterglow label depends on the
                // column and blanking values, which this edit does not change.
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                    + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                bool isValidate1 = false;
                //定位列值范围
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                    - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                    _scanBdProperty.TinyAfterglowMoment, ref isValidate1);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate1);

                //换行时刻范围
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                    + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                    _scanBdProperty.TinyLineFeedMoment, ref isValidate1);
                SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate1);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                   || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
				  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_595_1_2
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan
                )
                {
                    // This is the DclkUnitCycle form of the same line-feed bound, used by the
                    // second group of chips.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                    bool isValidate1 = false;
                    //定位列值范围
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyAfterglowMoment, ref isValidate1);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValidate1);

                    //换行时刻范围
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyLineFeedMoment, ref isValidate1);
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate1);
                }
            }
        }
        /// <summary>
        /// HWID:56
        /// 设置换行时刻
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The line-feed moment is stored first and then read back again after validation. Its
            // own range does not depend on it, so the second read only picks up a change made by
            // setting Value.
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            // A negative row-change point would raise the line-feed upper bound, so it is reset to
            // 0 both in the control and in the model.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool isValidate = false;

            if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_595_1_2
                || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan)
                )
            {
                //换行时刻范围
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                    + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                    _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;

                SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
				  || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                   || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
				     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD)
            {
                //换行时刻范围
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_595_1_2
                    || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.INNER_2153_16Scan
                    )
                {
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle
                            + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                            _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;

                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isValidate);
                }
            }
        }

		/// <summary>Update18BitModel</summary>
        public void Updata18BitModel()
        {
            // In 18-bit mode the gray depth is shown as text, not picked from the list, because
            // the displayed depth is 2 bits more than GrayDepth.
            if (_scanBdProperty.Enable18BitModel)
            {
                numTextBox_GrayScale.Visible = true;
                comboBox_GrayScale.Visible = false;
            }
            else
            {
                numTextBox_GrayScale.Visible = false;
                comboBox_GrayScale.Visible = true;
            }
            UpdateGrayBit();
        }
        private void UpdateGrayBit()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            String str = GrayScaleToString();
            numTextBox_GrayScale.Text = str;
        }

        /// <summary>
        /// 灰度转换为文本
        /// </summary>
        /// <returns></returns>
        private string GrayScaleToString()
        {
            string text = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out text))
            {
                text = "位灰度";
            }
            string option = string.Empty;
            int grayBit = _scanBdProperty.GrayDepth;
            if (_scanBdProperty.Enable18BitModel)
            {
                // 18-bit mode adds 2 bits to the displayed depth; for example a GrayDepth of 16 is
                // shown as 18.
                grayBit += 2;
            }
            option = grayBit + text;
            return option;
        }

        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }
        /// <summary>设置行扫描间隔</summary>
        private void SaveLineScanTime()
        {

            // The line-scan time feeds minBlank and minDeviation, so the three ranges are
            // recomputed in order. The blanking comes first because the column maximum depends on
            // it, and the column comes before the line-change moment because the moment maximum
            // depends on the column.
            _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Value;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }

		/// <summary>EnableShadowElimination</summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
        }

		/// <summary>修改消影电位等级</summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            // These ValueChanged handlers write the cast control value straight to the model, with
            // no range check of their own.
            _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
        }

        private void comboBox_RefreshRate_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void label_LineScanTime1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>修改锁存延时</summary>
        private void numericUpDown_LatDelay_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.LatDelay = (int)numericUpDown_LatDelay.Value;
        }

        private void label_grayRealizeType_Click(object sender, EventArgs e)
        {

        }

        private void comboBox_grayRealType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SaveGrayRealizeType();
            // 更新刷新率控件
           
            UpdatePatrNumPerRef();
            // The gray realization type changes the valid per-refresh parts and the gray options,
            // so both are rebuilt after it is saved.
            InitGrayControl(_scanBdProperty.GrayRealize, true);
        }

        /// <summary>
        /// 行消隐亮度
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        /// <summary>
        /// 起始列偏移通道1
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        /// <summary>
        /// 起始列偏移通道2
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }

        /// <summary>
        /// 起始列偏移通道3
        /// </summary>
        private void numericUpDown_StartScan3_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan3 = (byte)numericUpDown_StartScan3.Value;
        }

        /// <summary>
        /// 起始列偏移通道4
        /// </summary>
        private void numericUpDown_StartScan4_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan4 = (byte)numericUpDown_StartScan4.Value;
        }

        /// <summary>
        /// 消隐亮度
        /// </summary>
        private void numericUpDown_BlankOptimizationLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.BlankOptimizationLevel = (byte)numericUpDown_BlankOptimizationLevel.Value;
            }
        }

        /// <summary>
        /// 鼠标悬停在comboBox_GrayScale控件
        /// </summary>
        private void comboBox_GrayScale_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is created lazily and cleared on every hover, so only the current
            // selection's name is shown.
            if (null == toolTip)
            {
                toolTip = new ToolTip();
            }
            toolTip.RemoveAll();
            ComboBoxDataSet selectedIndex = (ComboBoxDataSet)comboBox_GrayScale.SelectedItem;
            if (null != selectedIndex)
            {
                toolTip.SetToolTip(this.comboBox_GrayScale, selectedIndex.Name);
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
#if UC_CAPABILITY_DRIVERCHIP9868A_COPY // repeats members that UC_Capability_DriverChip9868A.Designer.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}
