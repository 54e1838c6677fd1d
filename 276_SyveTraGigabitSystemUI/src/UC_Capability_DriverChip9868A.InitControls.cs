/*
 * Fills and refreshes the widgets of a scan-board capability page for a group of LED driver chips.
 * The Init methods build the item lists and value ranges of the combo boxes and numeric controls
 * from _scanBdProperty and _senderProperty. The Update methods copy the current property values
 * into those controls, marking each one valid or invalid. UpdateCapability runs after an edit: it
 * asks _scanBdCapability to recompute, flags three combos, raises CapValueChanged and rewrites the
 * brightness, minimum-OE and blank-time labels. Most Update methods, and InitGrayControl while it
 * rebuilds its list, set _bInitControl to true while they write to controls and to false
 * afterwards. Changes to gray scale and refresh rate are passed on through GrayScaleEvent and
 * RefreshRateEvent, with the matching combo as sender and null event args.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///     9868A芯片配置控件.
    /// </summary>
    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        ///     更新扫描板能力.
        /// </summary>
        public virtual void UpdateCapability()
        {
            // When CheckDataIsOk fails, nothing is recomputed, no event is raised and no label
            // changes.
            if (!CheckDataIsOk())
            {
                return;
            }

            // Both objects are needed here: the scan-board property holds the parameters, and the
            // sender property supplies FieldRate for the recomputation.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // For every gray realization except multiple-GCLK, the subfield count is raised to
                // at least 16. For example, 8 becomes 16, and UpdatePatrNumPerRef then runs.
                // Values of 16 or more are left as they are.
                if (_scanBdProperty.GrayRealize != GrayRealizeType.GrayRealize_MultipleGCLK)
                {
                    if (_scanBdProperty.SubFields < 16)
                    {
                        _scanBdProperty.SubFields = 16;
                        UpdatePatrNumPerRef();
                    }
                }

                try
                {
                    // If UpdateParameters returns false, the three combos are passed true and the
                    // method returns at once, so CapValueChanged and the labels below are skipped.
                    // If it succeeds, the same combos are passed false.
                    if (!_scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate) )

                    {
                        SetValidateControl(comboBox_partNumPerRef, true);
                        SetValidateControl(comboBox_ShiftClock, true);
                        SetValidateControl(comboBox_GrayScale, true);
                        return;
                    }

                    SetValidateControl(comboBox_partNumPerRef, false);
                    SetValidateControl(comboBox_ShiftClock, false);
                    SetValidateControl(comboBox_GrayScale, false);
                }
                catch (Exception protocolException)
                {
                    // An exception thrown while recomputing is only logged. Execution then goes
                    // on, so the event and the labels below are still refreshed with whatever
                    // _scanBdCapability holds.
                    SystemLogCtrl.Error(protocolException.ToString());
                }

                // This is reached after success or after a logged exception, but not after a
                // rejection.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // 刷新亮度效率.
                float brightEy = _scanBdCapability.BrightEfficiency * 100 * (float)numericUpDown_lightTime.Value / 100;
                // The efficiency is scaled to a percentage and then by the light-time percentage.
                // For example, efficiency 0.5 with light time 80 gives 0.5*100*80/100 = 40, shown
                // as "40.00%". A negative result is shown as 0.
                brightEy = brightEy >= 0 ? brightEy : 0;
                label_BrightEcyValue.Text = brightEy.ToString("f2") + "%";

                // 刷新最小OE.
                label_MinOEVaue.Visible = _scanBdCapability.IsHasMinimumOE;
                // Both minimum-OE labels are visible only when the capability reports a minimum
                // OE, and the value label is rewritten only in that case.
                label_MinOE36.Visible = _scanBdCapability.IsHasMinimumOE;
                if (_scanBdCapability.IsHasMinimumOE)
                {
                    // A negative MinimumOE is shown as 0.
                    int oeValue = _scanBdCapability.MinimumOE > 0 ? _scanBdCapability.MinimumOE : 0;
                    // For SUM2117 the OE value is multiplied by 8 before the light-time scaling.
                    // For example, OE 10 at light time 50 gives 10*8*50/100 = 40 ns, while the
                    // same input for any other chip gives 5 ns.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117)
                    {
                        label_MinOEVaue.Text = (oeValue * 8 * (float)numericUpDown_lightTime.Value / 100).ToString() +
                                               " ns";
                    }
                    else
                    {
                        label_MinOEVaue.Text = (oeValue * (float)numericUpDown_lightTime.Value / 100).ToString() +
                                               " ns";
                    }
                }

                // 显示扫描板消影时间信息.
                label_blankTimeUnit.Text = @"(=" +
                                           (_scanBdProperty.DclkUnitCycle * _scanBdProperty.BlankUnitNumPerScan *
                                            8 / 1000f).ToString("f2") + "us)";

                // 刷新扫描行时序.
                UpdateLineScanTime();
            }
        }

        /// <summary>
        ///     位移时钟选择切换.
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">时间类型</param>
        /// <param name="selectIndex"></param>
        public virtual void ShiftClock_SelectedIndexChanged(object sender, EventArgs e, int selectIndex)
        {
            // An index past the end is clamped to the last item, so an index of 45 on a 40-item
            // list selects 39. A negative index is passed through unchanged. ComboBox treats -1 as
            // no selection and throws ArgumentOutOfRangeException for anything lower. An empty
            // list also yields -1.
            if (selectIndex >= comboBox_ShiftClock.Items.Count)
            {
                comboBox_ShiftClock.SelectedIndex = comboBox_ShiftClock.Items.Count - 1;
            }
            else
            {
                comboBox_ShiftClock.SelectedIndex = selectIndex;
            }

            // The local handler is called directly with the caller's sender and args, so it runs
            // even when SelectedIndex did not change.
            comboBox_ShiftClock_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        ///     刷新频率切换通知.
        /// </summary>
        /// <param name="sender">事件触发对象.</param>
        /// <param name="e">时间类型.</param>
        /// <param name="selectIndex"></param>
        public virtual void RefreshRate_SelectedIndexChanged(object sender, EventArgs e, int selectIndex)
        {
            // The sender must be a ComboBox, or this cast throws InvalidCastException. Only its
            // text is copied, so the value does not have to be one of this combo's items.
            ComboBox cb = (ComboBox)sender;
            comboBox_RefreshRate.Text = cb.Text;
            comboBox_RefreshRate_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        ///     灰度切换通知.
        /// </summary>
        /// <param name="info">灰度选项</param>
        /// <param name="selectIndex"></param>
        public virtual void GrayScale_SelectedIndexChanged(ComboBoxDataSet info, int selectIndex)
        {
        }

        /// <summary>
        ///     灰度实现方式选择切换通知.
        /// </summary>
        /// <param name="grayRealizeType">灰度实现方式类型.</param>
        public virtual void GrayRealizeType_SelectedChanged(GrayRealizeType grayRealizeType)
        {
        }


        /// <summary>
        ///     刷新频率添加事件.
        /// </summary>
        private void OmRefreshRateEvent()
        {
            // Handlers receive comboBox_RefreshRate as sender and null EventArgs, so they must not
            // dereference the args.
            if (RefreshRateEvent != null)
            {
                RefreshRateEvent(comboBox_RefreshRate, null);
            }
        }

        /// <summary>
        ///     灰度选项变更事件.
        /// </summary>
        private void OnGrayScaleEvent()
        {
            // As with the refresh-rate event, handlers get the gray-scale combo as sender and null
            // args.
            if (GrayScaleEvent != null)
            {
                GrayScaleEvent(comboBox_GrayScale, null);
            }
        }

        /// <summary>
        ///     初始化刷新频率控件.
        /// </summary>
        /// <param name="partNum">分区参考因子.</param>
        private void InitRefreshRateControl(int partNum)
        {
            // Only SUM2117 and SUM2017TD switch the combo on here. For other chips its Enabled
            // state is left as it was.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD)
            {
                comboBox_RefreshRate.Enabled = true;
            }

            // The list is cleared first so that repeated calls do not append duplicates. Without
            // both property objects it stays empty, but RefreshRateEvent still fires below.
            comboBox_RefreshRate.Items.Clear();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The flag is set to true just before the loop, so every entry here is i *
                // FieldRate * partNum. For example, FieldRate 60 and partNum 16 give 960, 1920,
                // and so on up to 192000 across the 200 entries.
                _bRefreshMultiply = true;
                for (int i = 1; i <= 200; ++i)
                {
                    if (_bRefreshMultiply)
                    {
                        comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate * partNum);
                    }
                    else
                    {
                        comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate);
                    }
                }
            }

            OmRefreshRateEvent();
        }

        /// <summary>
        ///     初始化灰度控件.
        /// </summary>
        /// <param name="grayRealize">灰度类型.</param>
        /// <param name="selectedLast">True=保留最近灰度选项,False=重新选择灰度.</param>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // The current SelectedValue is captured before the data set is cleared and rebound,
            // because the selection is lost once DataSource changes.
            _bInitControl = true;
            object grayScale = comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();
            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";

            // The bit range defaults to 12 to 16. PWMAndMultipleLine ends at 15, or at 12 for
            // factor 18 or 30. Its start drops to 10 for factor 18 or 36 and to 11 for factor 30.
            // MultipleLine with factor 24 starts at 10. So PWMAndMultipleLine with factor 30
            // offers only 11 and 12, and with factor 36 it offers 10 to 15.
            int startGray = 12;
            int endGray = 16;
            if (grayRealize == GrayRealizeType.GrayRealize_PWMAndMultipleLine)
            {
                endGray = 15;
            }

            if (grayRealize == GrayRealizeType.GrayRealize_MultipleLine && _partNumPreRef == 24)
            {
                startGray = 10;
            }

            if (grayRealize == GrayRealizeType.GrayRealize_PWMAndMultipleLine &&
                (_partNumPreRef == 18 || _partNumPreRef == 36))
            {
                startGray = 10;
            }

            if (grayRealize == GrayRealizeType.GrayRealize_PWMAndMultipleLine && _partNumPreRef == 30)
            {
                startGray = 11;
            }

            if (grayRealize == GrayRealizeType.GrayRealize_PWMAndMultipleLine &&
                (_partNumPreRef == 18 || _partNumPreRef == 30))
            {
                endGray = 12;
            }

            // Each entry wraps a Normallight GrayLightScale at that bit depth. Its display text
            // comes from GetGrayScaleDisplayString, so 14 bits shows the mode name followed by
            // 16384.
            for (int i = startGray; i <= endGray; i++)
            {
                GrayLightScale mg = null;
                ComboBoxDataSet dataSet = null;
                mg = new GrayLightScale(GrayModeType.Normallight, (byte)i);
                dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(mg.GrayMode, mg.GrayBit), mg);
                _grayScaleDs.Add(dataSet);
            }

            // The list is bound only after it is filled, and _bInitControl is cleared before the
            // old selection is restored. That restore therefore happens with the flag false.
            comboBox_GrayScale.DataSource = _grayScaleDs;
            _bInitControl = false;

            // The earlier selection is restored only when one existed and selectedLast is true,
            // using GrayLightScale.Equals. If it is no longer offered, the second-to-last item is
            // chosen instead. With 12 to 16 that is index 3 (15 bits). A list with a single item
            // keeps the default selection.
            if (grayScale != null && selectedLast)
            {
                int gIndex = -1;
                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    if (((GrayLightScale)((ComboBoxDataSet)_grayScaleDs[i]).Data).Equals(grayScale))
                    {
                        gIndex = i;
                        break;
                    }
                }

                if (gIndex != -1)
                {
                    comboBox_GrayScale.SelectedValue = grayScale;
                }
                else
                {
                    int count = comboBox_GrayScale.Items.Count;
                    if (count >= 2)
                    {
                        comboBox_GrayScale.SelectedIndex = count - 2;
                    }
                }
            }

            // The event fires whether or not a selection was restored.
            OnGrayScaleEvent();
        }

        /// <summary>
        ///     获取灰度显示项字符串.
        /// </summary>
        /// <param name="grayMode">灰度模式.</param>
        /// <param name="grayBit">灰度级.</param>
        /// <returns></returns>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            // The name comes from GrayModeName by mode: Lowlight 0, Normallight 1, Highlight 2,
            // LowerLowLight 3. Any other mode leaves the name empty, so the text starts with a
            // space.
            string grayName = "";
            if (grayMode == GrayModeType.LowerLowLight)
            {
                grayName = GrayModeName[3];
            }
            else if (grayMode == GrayModeType.Lowlight)
            {
                grayName = GrayModeName[0];
            }
            else if (grayMode == GrayModeType.Normallight)
            {
                grayName = GrayModeName[1];
            }
            else if (grayMode == GrayModeType.Highlight)
            {
                grayName = GrayModeName[2];
            }

            // The level count is 2 to the power of the bit depth. For example, 16 bits gives
            // 65536; the double from Math.Pow prints without a decimal part for these whole
            // values.
            return grayName + @" " + Math.Pow(2, grayBit).ToString();
        }

        /// <summary>
        ///     初始化PWM分区参考因子.
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Without a scan-board property the combo is left untouched, not cleared.
            if (_scanBdProperty == null)
            {
                return;
            }

            // The list is cleared and then refilled only for the chips named below. Every other
            // chip ends up with an empty factor list.
            comboBox_partNumPerRef.Items.Clear();
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                //fm6123/6124归为MY9866.
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117)
            {
                // Multiple-GCLK on a double-latch chip offers 15 factors from 8 to 80.
                // PWMAndMultipleLine on a double-latch chip offers 10 factors from 18 to 56, with
                // 30 added before 28, and the combo shows them in that order. All other cases
                // offer 15 factors from 16 to 160. Factors 18, 24, 30 and 36 are the ones
                // InitGrayControl uses to narrow its bit range.
                if (_grayRealizeType == GrayRealizeType.GrayRealize_MultipleGCLK &&
                    ChipInherentProperty.IsDoubleLatChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
                {
                    comboBox_partNumPerRef.Items.Add(8);
                    comboBox_partNumPerRef.Items.Add(10);
                    comboBox_partNumPerRef.Items.Add(12);
                    comboBox_partNumPerRef.Items.Add(14);
                    comboBox_partNumPerRef.Items.Add(16);
                    comboBox_partNumPerRef.Items.Add(18);
                    comboBox_partNumPerRef.Items.Add(20);
                    comboBox_partNumPerRef.Items.Add(22);
                    comboBox_partNumPerRef.Items.Add(24);
                    comboBox_partNumPerRef.Items.Add(26);
                    comboBox_partNumPerRef.Items.Add(28);
                    comboBox_partNumPerRef.Items.Add(32);
                    comboBox_partNumPerRef.Items.Add(40);
                    comboBox_partNumPerRef.Items.Add(64);
                    comboBox_partNumPerRef.Items.Add(80);
                }
                else if (_grayRealizeType == GrayRealizeType.GrayRealize_PWMAndMultipleLine &&
                         ChipInherentProperty.IsDoubleLatChip(_scanBdProperty.StandardLedModuleProp.DriverChipType))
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
                else
                {
                    comboBox_partNumPerRef.Items.Add(16);
                    comboBox_partNumPerRef.Items.Add(20);
                    comboBox_partNumPerRef.Items.Add(24);
                    comboBox_partNumPerRef.Items.Add(28);
                    comboBox_partNumPerRef.Items.Add(32);
                    comboBox_partNumPerRef.Items.Add(36);
                    comboBox_partNumPerRef.Items.Add(40);
                    comboBox_partNumPerRef.Items.Add(44);
                    comboBox_partNumPerRef.Items.Add(48);
                    comboBox_partNumPerRef.Items.Add(52);
                    comboBox_partNumPerRef.Items.Add(56);
                    comboBox_partNumPerRef.Items.Add(64);
                    comboBox_partNumPerRef.Items.Add(80);
                    comboBox_partNumPerRef.Items.Add(128);
                    comboBox_partNumPerRef.Items.Add(160);
                }
            }
        }

        /// <summary>
        ///     初始化低灰方式选项.
        /// </summary>
        private void InitLowGrayQueryMode()
        {
            // One entry is added per LowGrayQueryMode value, named by indexing LowGrayQueryName
            // with the value's integer. The name array therefore needs an entry at every such
            // integer, or the indexing throws.
            comboBox_grayEnhance.Items.Clear();
            comboBox_grayEnhance.DisplayMember = "DisplayName";
            foreach (LowGrayQueryMode item in Enum.GetValues(typeof(LowGrayQueryMode)))
            {
                comboBox_grayEnhance.Items.Add(new LowGrayQueryDisplay(item, LowGrayQueryName[(int)item]));
            }
        }

        /// <summary>
        ///     初始化时钟控件.
        /// </summary>
        private void InitClockControl()
        {
            // The dividers run from 32 down to 4, and each is shown as 125/i to one decimal;
            // ICND2047 uses 125/(2i) instead. For example, i=32 shows 3.9 and i=4 shows 31.3,
            // while ICND2047 at i=4 shows 15.6.
            if (_scanBdProperty != null)
            {
                const byte minValue = 4;
                const int maxValue = 32;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxValue; i >= minValue; i--)
                {
                    float value;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047)
                    {
                        value = 125f / (i * 2);
                    }
                    else
                    {
                        value = 125f / i;
                    }

                    string disValue = value.ToString("f1");
                    // Text that repeats after rounding is skipped, so the larger divider wins and
                    // stc_ShiftClockUnitCycle stays aligned index for index with the combo items.
                    // For ICND2047, i=32 and i=31 both round to 2.0, so only divider 32 is kept.
                    if (!comboBox_ShiftClock.Items.Contains(disValue))
                    {
                        comboBox_ShiftClock.Items.Add(disValue);
                        ShiftClockMapTable mapData = new ShiftClockMapTable();
                        mapData.Value = (byte)i;
                        // UIValue is parsed back from the displayed string, so it holds the
                        // rounded value, not the exact quotient.
                        mapData.UIValue = float.Parse(disValue);
                        stc_ShiftClockUnitCycle.Add(mapData);
                    }
                }
            }
        }

        /// <summary>
        ///     初始化相位数.
        /// </summary>
        private void InitPhaseControl()
        {
            // One phase entry is added per unit of DclkUnitCycle, starting at 0. For example, a
            // cycle of 8 gives "0" to "7", and a cycle of 0 leaves the list empty.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        ///     初始化行消隐控件.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // In 16-scan mode the blank time, control end point and row change point are forced to
            // 5, 4 and 3. The same value flag is passed by ref through each validation and then
            // decides whether blank time counts as valid.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_16S)
            {
                //消隐时间.
                _scanBdProperty.BlankUnitNumPerScan = 5;

                // 控制结束点
                _scanBdProperty.CtrlEndPoint = 4;

                // 行变化点.
                _scanBdProperty.RowChangePoint = 3;

                bool value = true;
                SetValidateBlinkTime(_scanBdProperty, 5, ref value);

                //控制的结束位 0~(Reg0x07-1).
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref value);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref value);

                SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, value);
                // BlankUnitNumPerScan is written as 5 again after the validation calls, so it
                // holds that value whatever those calls did.
                _scanBdProperty.BlankUnitNumPerScan = 5;

                // All five line-timing controls are disabled because their values are fixed in
                // this mode.
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;

                // For these chips with decode type 1 or 2, the second end-point and row-change
                // controls are also passed 0, 0, 0 with the same flag.
                if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                     // 565B.
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                     //fm6123/6124归为MY9866.
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD) &&
                    (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType2 ||
                     _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType1))
                {
                    // Reg0x0A.
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, 0, 0, ref value);
                    SetValidateControl(numericUpDown_lineOccation1, 0, 0, 0, ref value);
                }
            }
            else
            {
                // In other scan modes every line-timing control can be edited, and the stored
                // values are checked against the controls.
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool result = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref result);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, result);

                    // A stored end point outside the control's range is not written; the control
                    // is only marked invalid and keeps its old value.
                    if (_scanBdProperty.CtrlEndPoint <= numericUpDown_ctrlEndPoint.Maximum &&
                        _scanBdProperty.CtrlEndPoint >= numericUpDown_ctrlEndPoint.Minimum)
                    {
                        numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, false);
                    }

                    // The labels show the allowed ranges. For example, blank 5 and end point 4
                    // give "(1~4)" and "(0~3)".
                    label_ctrlEndPointMax.Text = @"(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + @")";
                    label_lineOccation36.Text = @"(0~" + (_scanBdProperty.CtrlEndPoint - 1) + @")";

                    // For MBI5153, SUM2033 and ICN2053 with decode type 1 or 2, the
                    // second-register ranges are scaled by GCLKDuty. For example, blank 5, end 4,
                    // row change 3, duty 2 and afterglow 1 give "(0~2)" and "(0~3)".
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                    {
                        if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType2 ||
                            _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType1)
                        {
                            label_ctrlEndPointMax1.Text = @"(0~" +
                                                          (_scanBdProperty.BlankUnitNumPerScan *
                                                           _scanBdProperty.GCLKDuty -
                                                           _scanBdProperty.CtrlEndPoint *
                                                           _scanBdProperty.GCLKDuty) + @")";
                            label_lineCPCount501.Text = @"(0~" +
                                (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty +
                                 _scanBdProperty.TinyAfterglowMoment -
                                 _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty) + @")";
                        }
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 ||
                             //fm6123/6124归为MY9866.
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117 ||
                             _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD)
                    {
                        
                        // The other listed chips scale by DclkUnitCycle instead. Blank 5, end 4
                        // and cycle 8 give "(0~8)".
                        if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType2 ||
                            _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType1)
                        {
                            label_ctrlEndPointMax1.Text = @"(0~" +
                                                          (_scanBdProperty.BlankUnitNumPerScan *
                                                           _scanBdProperty.DclkUnitCycle -
                                                           _scanBdProperty.CtrlEndPoint *
                                                           _scanBdProperty.DclkUnitCycle) + @")";
                            label_lineCPCount501.Text = @"(0~" +
                                (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle +
                                 _scanBdProperty.TinyAfterglowMoment -
                                 _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle) + @")";
                        }
                    }
                }
            }

            // Decode type 3 recomputes the ranges last. InitialLineMomentRange replaces the
            // label_lineOccation36 text set above.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecodeType3)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        ///      初始化OE时间的范围
        /// </summary>
        private void InitialLineMomentRange()
        {
            // 最小值
            int minValue = 0;
            // The arithmetic here is integer, so each division truncates. For example, cycle 4 and
            // LineScanTime 10 give (1024 + 20*8)/8/4 = 37, so the maximum is CtrlEndPoint - 37. A
            // cycle of 0 throws DivideByZeroException.
            var lineScanTimeLength = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2)*8)/8/_scanBdProperty.DclkUnitCycle;

            // 最大值
            int maxValue = _scanBdProperty.CtrlEndPoint - lineScanTimeLength;
            // The ref flag is local, so whatever SetControlValueRange writes to it is not used
            // afterwards.
            bool true_false = false;
            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, ref true_false);


            // The range is written into the control's range label, showing the technician the
            // accepted minimum to maximum.
            label_lineOccation36.Text = @"(" + numericUpDown_lineOccation.Minimum + @"~" +
                                              numericUpDown_lineOccation.Maximum + @")";

            // The range is applied first, so the stored row change point is checked against the
            // control's resulting limits. If it falls outside, the control takes its minimum and
            // the property is overwritten to match.
            if (_scanBdProperty.RowChangePoint > numericUpDown_lineOccation.Maximum ||
                _scanBdProperty.RowChangePoint < numericUpDown_lineOccation.Minimum)
            {
                numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }
            
        }
        /// <summary>
        ///     初始化亮度时间控件.
        /// </summary>
        private void InitLightTime()
        {
            // Nothing changes unless the property exists and LightTimePerSubField is non-zero.
            // Ratios above 100 are shown as 100 (120 becomes 100) without changing the property. A
            // ratio below the control's Minimum makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            if (_scanBdProperty != null && _scanBdCapability.LightTimePerSubField != 0)
            {
                int lightTime = _scanBdProperty.LightTimeRatio;
                //高灰显示下，比例限制100%.
                if (lightTime > 100)
                {
                    numericUpDown_lightTime.Value = 100;
                }
                else
                {
                    numericUpDown_lightTime.Value = lightTime;
                }
            }
        }

        /// <summary>
        ///     刷新频率.
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;

            if (_scanBdProperty != null && _senderProperty != null)
            {
                // For MY9868A, RefNumPerVs in the property itself is forced to 1 before it is
                // displayed.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A)
                {
                    _scanBdProperty.RefNumPerVs = 1;
                }

                // The text is RefNumPerVs * REFRESH_MULTIPLY * FieldRate. With RefNumPerVs 1 and
                // FieldRate 60 it is 60 times REFRESH_MULTIPLY. It does not need to match a list
                // item.
                comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY *
                                             _senderProperty.FieldRate).ToString();
            }

            // The event is raised while _bInitControl is still true.
            OmRefreshRateEvent();
            _bInitControl = false;
        }

        /// <summary>
        ///     位移时钟.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool find = false;
                // The lookup uses the table built by InitClockControl, so it only works once that
                // has run. On a match the combo shows that entry's rounded value and is marked
                // valid.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        find = true;
                        break;
                    }
                }

                // With no matching divider (for example cycle 40, or 31 on ICND2047, whose
                // duplicate was skipped), the text is computed from _clkAndPhase.Clock and marked
                // invalid. This is a float division, so a cycle of 0 yields a non-finite value
                // rather than an exception.
                if (!find)
                {
                    float uiClk = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = uiClk.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        ///     PWM相位.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // Valid phases run from 0 to DclkUnitCycle - 1, matching the InitPhaseControl
                // list. With cycle 8, phase 8 is marked invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                else
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
            }

            _bInitControl = false;
        }

        /// <summary>
        ///     PWM数据占空比.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyIndex = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyIndex.ToString();
                // The duty ratio is valid from 25 to 75 inclusive. For example, 25 and 75 pass,
                // while 80 and 24 are marked invalid. The text is shown in both cases.
                if (dutyIndex > 75 || dutyIndex < 25)
                {
                    SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        ///     灰度深度.
        /// </summary>
        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The mode and depth are cached before selecting. The bound items are all Normallight,
            // built by InitGrayControl, so the selection depends on GrayLightScale.Equals matching
            // this new instance to one of them.
            _bInitControl = true;
            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;
            comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode, _grayBits);
            OnGrayScaleEvent();
            _bInitControl = false;
        }
    }
}
