/*
 * Copies the values a user picks on the driver chip capability panel into the shared scan board
 * property object, `_scanBdProperty`. After each copy it re-checks the dependent controls and
 * marks each one valid or invalid through SetParametesValid. The flag `_bInitControl` stops
 * several of these methods from writing while the controls are being filled during initialization,
 * and most methods do nothing when `_scanBdProperty` is null. Some methods depend on values that
 * others write: the phase, duty and blank range calculations use DclkUnitCycle from
 * SaveShiftClock, and SavePatrNumPerRef reads the part-number list that SaveGrayRealizeType
 * builds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System.Threading;
using Timer = System.Threading.Timer;
using ICSharpCode.SharpZipLib;
using SyveTra.GigabitSystem.Files;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Stores the chosen gray realize type, then rebuilds the part-number-per-refresh combo box
        /// for that type and chip, and restores the earlier selection by position, clamped to the
        /// new list length.
        /// </summary>
        private void SaveGrayRealizeType()
        {
            // While the controls are being initialized, nothing is written back, so filling the
            // combo boxes does not overwrite the stored properties.
            if (this._bInitControl == true)
            {
                return;
            }
            // When `_isSetNewItem` is true, the current `_grayRealizeType` is kept and the combo
            // box selection is ignored.
            if (comboBox_grayRealType.SelectedItem != null && _isSetNewItem == false)
            {
                this._grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;
            }

            // With no property object, only the field `_grayRealizeType` has been updated and the
            // part-number list is left as it was.
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.GrayRealize = _grayRealizeType;
            // The index is read before Items.Clear, which drops the selection to -1.
            int savedIndex = comboBox_partNumPerRef.SelectedIndex;
            //初始化换行点个数控件
            comboBox_partNumPerRef.Items.Clear();
            // A double-buffer realize type on a double-latch chip gets a fixed list of ten values.
            // The index is restored by position, so the same index may now point at a different
            // value.
            if (_grayRealizeType == GrayRealizeType.Gray_Realize_DOUBLE_BUFFER && ChipInherentProperty.IsDoubleLatChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
            {
                comboBox_partNumPerRef.Items.Add(18);
                comboBox_partNumPerRef.Items.Add(20);
                comboBox_partNumPerRef.Items.Add(24);
                comboBox_partNumPerRef.Items.Add(30);
                comboBox_partNumPerRef.Items.Add(28);
                comboBox_partNumPerRef.Items.Add(36);       
                comboBox_partNumPerRef.Items.Add(40); 
                comboBox_partNumPerRef.Items.Add(48);
                comboBox_partNumPerRef.Items.Add(52);
                comboBox_partNumPerRef.Items.Add(56);
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117)
                
            {
                // The listed chips use `_newPatrNumPerRefList` when it has entries and fall back
                // to `_origialPatrNumPerRefList` otherwise. Chips that match neither branch are
                // left with an empty combo box.
                if (this._newPatrNumPerRefList.Count > 0)
                {
                    for (int i = 0; i < this._newPatrNumPerRefList.Count; i++)
                    {
                        comboBox_partNumPerRef.Items.Add(this._newPatrNumPerRefList[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
                    {
                        comboBox_partNumPerRef.Items.Add(this._origialPatrNumPerRefList[i]);
                    }
                }
            }
            // Example: a saved index of 7 with 5 new items selects index 4. With an empty list,
            // Count - 1 is -1, so the selection ends up as -1 either way.
            if (savedIndex > comboBox_partNumPerRef.Items.Count - 1)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = savedIndex;
            }
        }

        /// <summary>
        /// 获得低灰增强模式控件的选项
        /// </summary>
        private void SaveLowGrayQueryMode()
        {
            // 如果不是在切换界面时调用本函数，而是用户改变了comboBox_grayEnhance的值，则触发之
            if (this._bInitControl == false)
            {
                // The user path needs an item selected in comboBox_grayEnhance: a null
                // SelectedItem casts to null and the property access then throws.
                this._lowGrayQueryMode = ((LowGrayQueryDisplay)comboBox_grayEnhance.SelectedItem).LowGrayQuery;
                // Validation below runs on both the initialization and user paths, and it reads
                // the mode stored on the property, not the combo box.
                this._scanBdProperty.LowGrayQuery = this._lowGrayQueryMode;
            }

            //检查当前的灰度增强方式是否对当前控制器有效
            if (this._scanBdProperty.LowGrayQuery != LowGrayQueryMode.None)
            {
                // A mode of None is always valid. Any other mode is valid only when
                // IsSupportLowGrayQuery reports support.
                if (IsSupportLowGrayQuery() == false)
                {
                    SetParametesValid(SBCapNameType.LowGrayQuery, comboBox_grayEnhance, false);
                    return;
                }
            }
            SetParametesValid(SBCapNameType.LowGrayQuery, comboBox_grayEnhance, true);
        }


        /// <summary>
        /// 移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            // Runs only for user changes. Any failure, such as text that cannot be parsed as a
            // number, is caught below, marks the shift clock invalid and shows the exception
            // message.
            if (_bInitControl == false)
            {
                try
                {
                    // With nothing selected, the method returns without saving or validating.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        // The displayed value comes from the combo box text and is mapped back to
                        // the value that gets stored.
                        float value = float.Parse(comboBox_ShiftClock.Text);
                        //由UI实际值，得到需要保存的值
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // The match is exact float equality. If no entry matches,
                            // DclkUnitCycle keeps its old value, yet the control is still marked
                            // valid below.
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        //以防程序使用中有重复设置，造成相位数异常，所以需要重新初始化相位控件,并取出保存的相位值使用。
                        int savedPhase = comboBox_Phase.SelectedIndex;
                        // The phase control is rebuilt after the cycle may have changed. The
                        // earlier index is kept only while it stays below the new DclkUnitCycle;
                        // for example, a saved phase of 5 with a cycle of 4 selects the last item.
                        InitPhaseControl();
                        if (savedPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = savedPhase;
                        }
                        // The phase is written from the final restored index, so phase and cycle
                        // stay consistent after a clock change.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves the DCLK high-duty percentage and turns it into a count of high units within one
        /// DCLK cycle, which depends on DclkUnitCycle from SaveShiftClock.
        /// </summary>
        private void SaveOccupy()
        {
            if (false == _bInitControl)
            {
                try
                {
                    float occupy;
                    // Text that is not a number resets the combo box to its first item and saves
                    // nothing.
                    if (float.TryParse(comboBox_Occupy.Text, out occupy) == false)
                    {
                        comboBox_Occupy.SelectedIndex = 0;
                        return;
                    }
                    // Values outside 25 to 75 are replaced by 75 and flagged invalid, but 75 is
                    // still written to the property below.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, true);
                    }
                    if (null != _scanBdProperty)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        // Example: 50 percent of a cycle of 8 gives 4. Convert.ToByte rounds a
                        // float to the nearest whole number with ties to even, so 30 percent of 5
                        // (1.5) becomes 2.
                        byte dclkUnitPerScan = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100);
                        // The result is capped at one less than the cycle. Example: 75 percent of
                        // a cycle of 2 gives 1.5, which rounds to 2 and is capped to 1.
                        dclkUnitPerScan = (byte)Math.Min(dclkUnitPerScan, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkUnitPerScan;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the selected phase index, then marks it invalid when it is not below
        /// DclkUnitCycle.
        /// </summary>
        private void SavePhase()
        {
            if (false == _bInitControl)
            {
                if (null == _scanBdProperty)
                {
                    return;
                }
                // The phase is saved even when it is out of range. Only the validity flag reflects
                // the range check, because the valid range changes with the shift clock.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                // 当且仅当用户选择的相位值超出中间区范围时，才提示用户输入正确的相位值，中间区的有效值范围在变化，所以不应当限制用户输入有效相位值
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }
        }

        /// <summary>
        /// Has no initialization guard, so it also runs while the controls are being filled.
        /// Besides saving the subfield count, it rebuilds the refresh rate control and resets the
        /// subfield part table.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            
            // If nothing below overrides it, the value is 2.
            int selectedValue = 2;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.Gray_Realize_BINARY_BITS)
            {
                // In binary-bits mode the count comes from the text box, and text that cannot be
                // parsed keeps 2.
                int number = 2;
                if (Int32.TryParse(this.textBox_staticPartNum.Text, out number))
                {
                    selectedValue = number;
                }
            }
            else
            {
                if (comboBox_partNumPerRef.SelectedItem == null)
                {
                    // In other modes, having no combo box selection gives 16.
                    selectedValue = 16;
                }
                else
                {
                    
                    // The items are boxed ints added by SaveGrayRealizeType, so the cast unboxes
                    // them directly.
                    selectedValue =  (int)comboBox_partNumPerRef.SelectedItem;
                }
            }

            this._partNumPreRef = selectedValue;
            // The refresh rate index is saved first so it can be restored after
            // InitRefreshRateControl rebuilds that control for the new multiplier.
            int refreshRateSelectedIndex = comboBox_RefreshRate.SelectedIndex;
            REFRESH_MULTIPLY = selectedValue;
            InitRefreshRateControl(selectedValue);
            this._scanBdProperty.SubFields = (byte)selectedValue;
            this.comboBox_RefreshRate.SelectedIndex = refreshRateSelectedIndex;

            List<byte> partlist;
            // The subfield count per refresh is taken from the gray depth, gray mode, realize type
            // and low-gray mode, then split into parts of the selected size.
            OEFileCreator.DivideSubFieldNumPerRef(ScanBoard5036Capability.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth, this._scanBdProperty.GrayMode, 
                this._scanBdProperty.GrayRealize, this._scanBdProperty.LowGrayQuery, OEDiscriptionItemList), selectedValue, out partlist);

            // The whole part array is zeroed first, so entries from an earlier, longer split do
            // not remain.
            Array.Clear(this._scanBdProperty.SubFieldPart, 0, this._scanBdProperty.SubFieldPart.Length);

            int count = partlist.Count;
            //子场组合最多支持的项数
            count = Math.Min(count, MaxValue.MAX_SUBFIELDPART_COUNT);
            // Only the number of parts is used. Example: five parts set entries 0 to 4 to 2 and
            // leave the rest 0, capped at MAX_SUBFIELDPART_COUNT.
            for (int i = 0; i < count; i++)
            {
                this._scanBdProperty.SubFieldPart[i] = 2;
            }
        }

        private void SaveLineBlank()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // The 2038 time-by-time decode only refreshes its range controls. The 6124 decode does
            // nothing, and every other decode type saves the blank value and re-checks the
            // dependent controls.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_2038_TimeByTime)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
				SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_6124_TimeByTime)
            {
            }
            else
            {
                _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
                bool isLineBlankValid = false;
                SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isLineBlankValid);
                SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isLineBlankValid);

                // Example: a blank of 10 units shows "(1~9)", and the control end point is checked
                // against that same range below.
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
				bool isCtrlEndPointValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isCtrlEndPointValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isCtrlEndPointValid);

                // 获取或计算行切换点范围；
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                    )
                {
                    // For these chips, the time-by-time ranges for decode types 139 and 138 are
                    // scaled by GCLKDuty.
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_139_TimeByTime ||
                        _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_138_TimeByTime)
                    {
                        // Example: blank 10, control end point 6 and GCLKDuty 4 give an upper
                        // bound of 40 - 24 = 16.
                        label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) + ")";
                        // The upper bound for the line change moment is CtrlEndPoint times
                        // GCLKDuty, plus TinyAfterglowMoment, minus RowChangePoint times GCLKDuty.
                        label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                        bool isEthernetPackageSendStartMomentValid = false;
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, ref isEthernetPackageSendStartMomentValid);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isEthernetPackageSendStartMomentValid);//1以太网包发送起始时刻

                        // The same flag is passed by ref again, so SetValidateControl sets it
                        // afresh for the line change control.
                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isEthernetPackageSendStartMomentValid);
                        SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isEthernetPackageSendStartMomentValid);
                    }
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
                      || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD
                    )
                {
                    // This chip group uses the same two bounds but scales them by DclkUnitCycle
                    // instead of GCLKDuty.
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_139_TimeByTime ||
                        _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_138_TimeByTime)
                    {
                        label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) + ")";
                        label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle) + ")";
                        bool isEthernetPackageSendStartMomentValid = false;
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isEthernetPackageSendStartMomentValid);
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isEthernetPackageSendStartMomentValid);//1以太网包发送起始时刻

                        SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isEthernetPackageSendStartMomentValid);
                        SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isEthernetPackageSendStartMomentValid);
                    }
                }
            }
        }

		/// <summary>
		/// Saves the row change point from numericUpDown_lineOccation and re-checks it against the
		/// control end point, plus the chip-specific time-by-time bound.
		/// </summary>
		private void SaveRowChangePoint()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            // A negative value is reset to 0 in both the control and the property.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            // The 2038 decode only refreshes the control end point range, and the 6124 decode
            // skips validation entirely.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_2038_TimeByTime)
            {
                SetCtrEndPointRange();
                return;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_6124_TimeByTime)
            {
                return;
            }

            bool isLineOccationValid = false;
            // The row change point must lie in 0 to CtrlEndPoint - 1. For example, an end point of
            // 6 allows 0 to 5.
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isLineOccationValid);
            SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, isLineOccationValid);

            bool isLineOccation1Valid = false;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                )
            {
                // This repeats the chip and decode split used in SaveLineBlank: GCLKDuty scales
                // the bound for this group and DclkUnitCycle scales it for the next group.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_139_TimeByTime ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_138_TimeByTime)
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, ref isLineOccation1Valid);
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isLineOccation1Valid);
                }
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
                   || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD
                  )
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_139_TimeByTime ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Capability32_And_138_TimeByTime)
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle) + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isLineOccation1Valid);
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation1, isLineOccation1Valid);
                }
            }
        }

        private void SaveLightTime()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // The numeric control holds a percentage of the light time per subfield.
            int savedLightTime = (int)numericUpDown_lightTime.Value;
            // Example: 200 per subfield at 50 percent gives 100. The int cast drops any fraction.
            _scanBdProperty.LightTime = (int)(_scanBdCapability.LightTimePerSubField * savedLightTime / 100f);
            _scanBdProperty.LightTimeRatio = savedLightTime;
        }

        private void SaveLightCdfResault()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // The total is copied unchanged from the capability object to the property.
            _scanBdProperty.TotalLightCdfResault = _scanBdCapability.TotalLightCdfResault;

        }

    }
}
