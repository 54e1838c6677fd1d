/*
 * Holds the property objects shared by the control's parts and the helpers that check values and
 * rebuild the subfield list. CheckDataIsOk works out the largest subfield count the clock, scan
 * type, field rate and shift units allow and keeps only the allowed entries. It then calls
 * SaveGrayRealizeType with _isSetNewItem set, so the subfield combo is rebuilt without its handler
 * saving. SelectedDisplayPartNumber covers BalancedMode, whose subfield count is fixed by the OE
 * description list.
 */
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_ChipDP5125H
    {
        #region 私有字段
        /// <summary>
        /// Set by the ScanBdProperty setter and changed in place by every Save method.
        /// </summary>
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;

        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        private SyveTra.GigabitSystem.Common.SenderProperty _senderProperty;
        #endregion

        #region 保存、验证函数
        /// <summary>
        /// Handles NumericUpDown only; any other control returns as valid and unchanged. A value
        /// outside min–max widens the matching limit so it can be shown, and is colored red.
        /// Example: 0–32 with 40 sets Maximum to 40 and isValidate to false.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            NumericUpDown numericCtrl = ctrl as NumericUpDown;
            if (numericCtrl == null)
            {
                return;
            }
            bool findMaxOrMin = false;
            if (realValue > maxValue)
            {
                numericCtrl.Maximum = realValue;
                findMaxOrMin = true;
            }
            else if (realValue < minValue)
            {
                numericCtrl.Minimum = realValue;
                findMaxOrMin = true;
            }
            else
            {
                // An in-range value resets both limits, undoing any widening from an earlier
                // out-of-range value.
                numericCtrl.Maximum = maxValue;
                numericCtrl.Minimum = minValue;
            }

            if (findMaxOrMin)
            {
                numericCtrl.ForeColor = Color.Red;
                isValidate = false;
            }
            else
            {
                numericCtrl.ForeColor = Color.Black;
            }
            numericCtrl.Value = realValue;
        }

        /// <summary>
        /// 增强模式下显示固定的子场数
        /// </summary>
        /// <param name="grayRealize"></param>
        /// <param name="grayMode"></param>
        /// <param name="grayBit"></param>
        /// <param name="partNumPerRef"></param>
        private void SelectedDisplayPartNumber(GrayRealizeType grayRealize,
                                                 GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            // Only BalancedMode shows the fixed count in the text box and writes it back through
            // the ref parameter. Every other type hides the text box.
            if (grayRealize == GrayRealizeType.BalancedMode)
            {
                var tempPartNum = GetBlanceModeSubFields(grayRealize, grayMode, grayBit);
                this.textBox_staticPartNum.Text = "2";
                this.textBox_staticPartNum.Visible = true;
                this.textBox_staticPartNum.Text = tempPartNum.ToString();
                partNumPerRef = tempPartNum;
            }
            else
            {
                this.textBox_staticPartNum.Visible = false;
            }
        }

        /// <summary>
        /// Returns 0 when the OE description list has no entry for this type, depth and mode.
        /// </summary>
        private int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            OEDiscriptionItem item = null;
            FindOEDiscriptionItemParams paramObj =
                new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            OEFileCreator.GetSpecifyDiscriptionItem(ChipDP5125HScannerCapability.OEDiscriptionItemList, paramObj,
                out item);
            if (item == null)
            {
                return 0;
            }
            return item.SubFieldPartsNum;
        }
        private bool CheckDataIsOk()
        {
            // Without sender data no limit can be computed, so the lists are left as they are.
            if (_senderProperty == null)
            {
                return true;
            }

            ChipType driverType = _scanBdProperty.StandardLedModuleProp.DriverChipType;
            // A local copy of ShiftUnitNum is adjusted; the stored property is left as it is.
            int shiftUnitNum = _scanBdProperty.ShiftUnitNum;
            if (_scanBdProperty.IsSymmetricalOutputMode)
            {
                // Symmetrical output halves the shift units, and three or four doors then divide
                // by four. Both can apply: 64 becomes 32 and then 8.
                shiftUnitNum = shiftUnitNum / 2;
            }

            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(_scanBdProperty);
            if (doorCount == 3 || doorCount == 4)
            {
                shiftUnitNum = shiftUnitNum / 4;
            }
            int patrNum = ChipDP5125HCaculator.GetPatrNumPerRef(
                   _scanBdProperty.DclkUnitCycle,
                          (int)_scanBdProperty.StandardLedModuleProp.ScanType,
                           _senderProperty.FieldRate,
                           shiftUnitNum);
            // An upper limit below 32 subfields marks the three main combos red.
            if (patrNum < 32)
            {
                SetValidateControl(this.comboBox_partNumPerRef, true);
                SetValidateControl(this.comboBox_ShiftClock, true);

                SetValidateControl(this.comboBox_GrayScale, true);
            }
            else
            {
                SetValidateControl(this.comboBox_partNumPerRef, false);
                SetValidateControl(this.comboBox_ShiftClock, false);
                SetValidateControl(this.comboBox_GrayScale, false);
            }

            this._newPatrNumPerRefList.Clear();
            // Keeps the original entries not larger than the limit. Example: a limit of 40 keeps
            // 16 through 40, which is seven items.
            for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
            {
                if (this._origialPatrNumPerRefList[i] <= patrNum)
                {
                    this._newPatrNumPerRefList.Add(_origialPatrNumPerRefList[i]);
                }
            }
            // The flag makes SaveGrayRealizeType keep the stored type instead of rereading it from
            // its combo, and makes the subfield handler skip saving during the rebuild.
            this._isSetNewItem = true;
            this.SaveGrayRealizeType();
            this._isSetNewItem = false;
            return true;
        }
        private void SaveGrayRealizeType()
        {
            // The realize type is read from its combo only outside a rebuild; otherwise the last
            // stored _grayRealizeType is used.
            if (comboBox_grayRealType.SelectedItem != null && this._isSetNewItem == false)
            {
                _grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;
            }
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.GrayRealize != _grayRealizeType)
            {
                _scanBdProperty.GrayRealize = _grayRealizeType;
            }
            int temp = this.comboBox_partNumPerRef.SelectedIndex;
            this.comboBox_partNumPerRef.Items.Clear();
            // STC_SPI always uses its fixed list. Other types use the filtered list when
            // CheckDataIsOk left any entries, and the full original list otherwise.
            if (_grayRealizeType == GrayRealizeType.STC_SPI)
            {
                this.comboBox_partNumPerRef.Items.Add(18);
                this.comboBox_partNumPerRef.Items.Add(20);
                this.comboBox_partNumPerRef.Items.Add(24);
                this.comboBox_partNumPerRef.Items.Add(30);
                this.comboBox_partNumPerRef.Items.Add(28);
                this.comboBox_partNumPerRef.Items.Add(36);
                this.comboBox_partNumPerRef.Items.Add(40);
                this.comboBox_partNumPerRef.Items.Add(48);
                this.comboBox_partNumPerRef.Items.Add(52);
                this.comboBox_partNumPerRef.Items.Add(56);
            }

            else if (_newPatrNumPerRefList.Count > 0)
            { 
                for (int i = 0; i < _newPatrNumPerRefList.Count; i++)
                {
                    this.comboBox_partNumPerRef.Items.Add(_newPatrNumPerRefList[i]);
                }
            }
            else
            {
                for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
                {
                    this.comboBox_partNumPerRef.Items.Add(this._origialPatrNumPerRefList[i]);
                }
            }
            // The previous position is kept, not the previous value, and clamped to the last item.
            // Example: index 10 with seven items becomes index 6. A different list can therefore
            // change the selected count.
            if (temp > this.comboBox_partNumPerRef.Items.Count - 1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = temp;
            }

        }
        /// <summary>
        /// 根据芯片允许的子场数检查当前选择的子场数是否允许
        /// </summary>
        private bool IsSupportCurrentSubFileld( )
        {
            // Also copies the selected gray bits and mode into _grayBits and _grayMode as a side
            // effect.
            var disregardPatternCount = (int)this.comboBox_partNumPerRef.SelectedItem;
            var grayScaleAndMode = (GrayLightScale)this.comboBox_GrayScale.SelectedValue;
            _grayBits = grayScaleAndMode.GrayBit;
            _grayMode = grayScaleAndMode.GrayMode;
            // The only rejected pairing is 10-bit gray with 36 subfields.
            if (_grayBits == 10 && disregardPatternCount == 36)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置控件的前景色是否为红色
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="setRed"></param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, bool setRed)
        {
            if (setRed)
            {
                ctrl.ForeColor = Color.Red;
            }
            else
            {
                ctrl.ForeColor = Color.Black;
            }
        }
        #endregion

    }
}
