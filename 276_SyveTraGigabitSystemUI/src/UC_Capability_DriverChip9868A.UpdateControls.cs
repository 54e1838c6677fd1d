/*
 * Keeps the controls of a driver-chip capability panel and the shared _scanBdProperty object in
 * step, in both directions. The Update methods read values from _scanBdProperty into the controls
 * and report each range check to the base class through SetParametesValid. The event handlers do
 * the reverse: each one runs its Save method to write the control back into the property and then
 * calls base.UpdateCapability. Two flags, _bInitControl and _isSetNewItem, stop saves while the
 * code changes controls itself. CheckDataIsOk picks a chip-specific capability object and limits
 * the part-count choices to what the current timing allows.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.LctCommon;
    using Nova.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Copies the stored low-gray query mode into the field and the combo box, doing nothing
        /// when no scan-board property is loaded.
        /// </summary>
        private void UpdateLowGrayQueryMode()
        {
            if (this._scanBdProperty != null)
            {
                // Raising _bInitControl first makes comboBox_GrayScale_SelectedIndexChanged and
                // the flag-guarded Save methods skip their work while this selection changes.
                this._bInitControl = true;
                this._lowGrayQueryMode = this._scanBdProperty.LowGrayQuery;
                // The display text comes from LowGrayQueryName, indexed by the enum's integer
                // value, so that array must have an entry for every LowGrayQueryMode value.
                this.comboBox_grayEnhance.SelectedItem = new SyveTra.GigabitSystem.UI.UC_Capability_DriverChip9868A.LowGrayQueryDisplay(this._lowGrayQueryMode, UC_Capability_Base.LowGrayQueryName[(int) this._lowGrayQueryMode]);
            }
        }

        /// <summary>
        /// Refreshes the part-count display and then selects the stored SubFields value in
        /// comboBox_partNumPerRef, clamping it to the list.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty != null)
            {
                // SubFields is passed by ref, so in RECT gray realize mode this call overwrites
                // the stored part count before the selection below is worked out.
                this.SelectedDisplayPartNumber(this._scanBdProperty.GrayRealize, this._scanBdProperty.GrayMode, this._scanBdProperty.GrayDepth, ref this._scanBdProperty.SubFields);
                // An empty item list leaves the selection untouched, because the code below reads
                // the last item.
                if (this.comboBox_partNumPerRef.Items.Count != 0)
                {
                    // The items are boxed ints in ascending order, so the last one is the largest
                    // allowed part count, for example 8 in the list {1, 2, 4, 8}.
                    int num = (int) this.comboBox_partNumPerRef.Items[this.comboBox_partNumPerRef.Items.Count - 1];
                    if (this._scanBdProperty.SubFields <= num)
                    {
                        // IndexOf compares boxed values, so a stored count of 4 in {1, 2, 4, 8}
                        // gives index 2, while a count of 3 gives -1 and falls back to the first
                        // item.
                        int index = this.comboBox_partNumPerRef.Items.IndexOf(this._scanBdProperty.SubFields);
                        if (index == -1)
                        {
                            this.comboBox_partNumPerRef.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_partNumPerRef.SelectedIndex = index;
                        }
                    }
                    else
                    {
                        // A stored count above the largest item, such as 16 against {1, 2, 4, 8},
                        // is clamped to the last item instead of dropping to index 0.
                        this.comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the stored line blank count against the allowed range and marks the BlankTime
        /// parameter valid or invalid.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (this._scanBdProperty != null)
            {
                // For 1/1 scan the blank count is forced to 5, which equals the minimum that
                // SetValidateBlinkTime enforces, so that scan type always starts in range.
                if (this._scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_1_1)
                {
                    this._scanBdProperty.BlankUnitNumPerScan = 5;
                }
                bool isValid = true;
                this.SetValidateBlinkTime(this._scanBdProperty, this._scanBdProperty.BlankUnitNumPerScan, ref isValid);
                base.SetParametesValid(UC_Capability_Base.SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isValid);
            }
        }

        /// <summary>
        /// Checks the row change point, and for certain chip and decode combinations the fine
        /// row-feed moment, against limits derived from the control end point. Nothing is checked
        /// for 1/1 scan.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (this._scanBdProperty != null)
            {
                if (this._scanBdProperty.StandardLedModuleProp.ScanType != ScanType.SCAN_1_1)
                {
                    bool isValid = true;
                    // The row change point must fall between 0 and CtrlEndPoint - 1, so it comes
                    // strictly before the control end point.
                    this.SetValidateControl(this.numericUpDown_lineOccation, 0, this._scanBdProperty.CtrlEndPoint - 1, this._scanBdProperty.RowChangePoint, ref isValid);
                    base.SetParametesValid(UC_Capability_Base.SBCapNameType.LineChangeTime, this.numericUpDown_lineOccation, isValid);
                    bool flag = true;
                    // Chips in this group measure the fine limit in GCLK units per scan. They are
                    // matched first, so for them the second, longer chip list is never tested.
                    if ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MBI5153) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2033) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2053))
                    {
                        if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_D2_3BIT)
                        {
                            // The upper limit is the control end point plus the afterglow moment,
                            // less the row change point, all in GCLK units. For example, with
                            // CtrlEndPoint 10, GclkNumPerScan 4, TinyAfterglowMoment 3 and
                            // RowChangePoint 6, it is 40 + 3 - 24 = 19.
                            this.SetValidateControl(this.numericUpDown_lineOccation1, 0, ((this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GclkNumPerScan) + this._scanBdProperty.TinyAfterglowMoment) - (this._scanBdProperty.RowChangePoint * this._scanBdProperty.GclkNumPerScan), this._scanBdProperty.TinyLineFeedMoment, ref flag);
                        }
                        else if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_SERIAL1)
                        {
                            // Same limit as the D2_3BIT branch; only these two 1/16 decode types
                            // get a fine-grained check for this chip group.
                            this.SetValidateControl(this.numericUpDown_lineOccation1, 0, ((this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GclkNumPerScan) + this._scanBdProperty.TinyAfterglowMoment) - (this._scanBdProperty.RowChangePoint * this._scanBdProperty.GclkNumPerScan), this._scanBdProperty.TinyLineFeedMoment, ref flag);
                        }
                    }
                    else if (((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MBI5124) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2046) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2047) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6126) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9866) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6182) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S_Common) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9868A) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9862A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16237) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16227) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16207S) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2117) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2017TD)) && ((this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_D2_3BIT) || (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_SERIAL1)))
                    {
                        // For this second chip group the same limit is computed in DCLK unit
                        // cycles rather than GCLK units. For example, with CtrlEndPoint 10,
                        // DclkUnitCycle 2, TinyAfterglowMoment 3 and RowChangePoint 6, it is 20 +
                        // 3 - 12 = 11.
                        this.SetValidateControl(this.numericUpDown_lineOccation1, 0, ((this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.DclkUnitCycle) + this._scanBdProperty.TinyAfterglowMoment) - (this._scanBdProperty.RowChangePoint * this._scanBdProperty.DclkUnitCycle), this._scanBdProperty.TinyLineFeedMoment, ref flag);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the control end point against the blank count and, for the listed chips with 1/16
        /// D2_3BIT or SERIAL1 decoding, checks the afterglow moment against the time left after
        /// that end point.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (this._scanBdProperty != null)
            {
                if (this._scanBdProperty.StandardLedModuleProp.ScanType != ScanType.SCAN_1_1)
                {
                    bool isValid = true;
                    // The end point must lie from 1 to BlankUnitNumPerScan - 1, so it always falls
                    // inside the blank period.
                    this.SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, this._scanBdProperty.BlankUnitNumPerScan - 1, this._scanBdProperty.CtrlEndPoint, ref isValid);
                    base.SetParametesValid(UC_Capability_Base.SBCapNameType.CtrlEndPoint, this.numericUpDown_ctrlEndPoint, isValid);
                    bool flag = true;
                    if ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MBI5153) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2033) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2053))
                    {
                        if ((this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_D2_3BIT) || (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_SERIAL1))
                        {
                            // The afterglow limit is the blank time remaining after the end point,
                            // in GCLKDuty units. For example, with BlankUnitNumPerScan 8, GCLKDuty
                            // 4 and CtrlEndPoint 5, it is 32 - 20 = 12.
                            this.SetValidateControl(this.numericUpDown_ctrlEndPoint1, 0, (this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.GCLKDuty) - (this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty), this._scanBdProperty.TinyAfterglowMoment, ref flag);
                            base.SetParametesValid(UC_Capability_Base.SBCapNameType.LineChangeTime, this.numericUpDown_ctrlEndPoint1, flag);
                        }
                        // The return applies to this whole chip group whatever its decode type, so
                        // these chips never reach the second chip check below.
                        return;
                    }
                    if (((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MBI5124) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2046) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2047) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6126) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9866) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6182) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S_Common) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9868A) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9862A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16237) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16227) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16207S) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2117) || 
                        (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2017TD)) && ((this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_D2_3BIT) || (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SCAN_1_16_SERIAL1)))
                    {
                        // Same remaining-blank limit as above, applied to the second chip group,
                        // and only for the two 1/16 decode types.
                        this.SetValidateControl(this.numericUpDown_ctrlEndPoint1, 0, (this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.GCLKDuty) - (this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty), this._scanBdProperty.TinyAfterglowMoment, ref flag);
                        base.SetParametesValid(UC_Capability_Base.SBCapNameType.LineChangeTime, this.numericUpDown_ctrlEndPoint1, flag);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the stored light time ratio, or 100 when the ratio lies outside the control's
        /// minimum and maximum, and then saves the shown value back.
        /// </summary>
        private void UpdateLightTime()
        {
            if (this._scanBdProperty != null)
            {
                int lightTimeRatio = this._scanBdProperty.LightTimeRatio;
                if ((lightTimeRatio < this.numericUpDown_lightTime.Minimum) || (lightTimeRatio > this.numericUpDown_lightTime.Maximum))
                {
                    // Assigning a value the control cannot hold would make NumericUpDown throw, so
                    // out-of-range ratios are replaced with 100 here.
                    this.numericUpDown_lightTime.Value = 100M;
                }
                else
                {
                    this.numericUpDown_lightTime.Value = lightTimeRatio;
                }
                // Calling SaveLightTime here writes the shown value, including the replacement
                // 100, back through the normal save path.
                this.SaveLightTime();
            }
        }

        private void UpdateOccupy()
        {
        }

        /// <summary>
        /// Checks the low-gray compensation value against the range 0 to 32 and reports the result
        /// for the LowGrayCompensation parameter.
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            // The flag is raised for the whole call, even when no property is loaded, and is
            // cleared again at the end.
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isValid = true;
                this.SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 0x20, _scanBdProperty.LowGrayCompensation, ref isValid);
                base.SetParametesValid(UC_Capability_Base.SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, isValid);
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Works out the gray bit depth and gray mode from the sub-field parts. When there is no
        /// property or no parts array, it keeps the defaults of 8 bits and BIT_SERIAL_NORMAL.
        /// </summary>
        private void GetGrayBitsAndModeFromSubFiled()
        {
            this._grayBits = 8;
            this._grayMode = SyveTra.GigabitSystem.Common.GrayModeType.BIT_SERIAL_NORMAL;
            if ((this._scanBdProperty != null) && (this._scanBdProperty.SubFieldPart != null))
            {
                int grayScale = 0;
                // The parts are summed into one gray scale value; for example, parts {1, 2, 4, 8}
                // give 15. That value is passed to ScanBoard5036Capability, which fills both
                // fields.
                for (int i = 0; i < this._scanBdProperty.SubFieldPart.Length; i++)
                {
                    grayScale += this._scanBdProperty.SubFieldPart[i];
                }
                SyveTra.GigabitSystem.Common.ScanBoard5036Capability.GetGrayScaleAndMode(grayScale, out this._grayBits, out this._grayMode);
            }
        }

        /// <summary>
        /// Asks CustomTransform whether the bit depth and mode of the selected gray scale allow the
        /// HG/HR mode. It expects a GrayLightScale to be selected.
        /// </summary>
        private bool IsSupportHRHG()
        {
            GrayLightScale selectedItem = (GrayLightScale) this.comboBox_GrayScale.SelectedValue;
            byte grayBit = selectedItem.GrayBit;
            SyveTra.GigabitSystem.Common.GrayModeType grayMode = selectedItem.GrayMode;
            return CustomTransform.IsSupportHGHRMode(grayBit, grayMode);
        }

        /// <summary>
        /// Asks CustomTransform whether the selected gray bit depth supports the current low-gray
        /// query mode in _lowGrayQueryMode.
        /// </summary>
        private bool IsSupportLowGrayQuery()
        {
            byte grayBit = ((GrayLightScale) this.comboBox_GrayScale.SelectedValue).GrayBit;
            return CustomTransform.IsSupportLowGrayQuery(grayBit, this._lowGrayQueryMode);
        }

        /// <summary>
        /// Rejects only one pairing: 10-bit gray with 36 parts per refresh. As a side effect it
        /// also copies the selected bit depth and mode into _grayBits and _grayMode.
        /// </summary>
        private bool IsSupportCurrentSubFileld()
        {
            int num = (int) this.comboBox_partNumPerRef.SelectedItem;
            GrayLightScale selectedItem = (GrayLightScale) this.comboBox_GrayScale.SelectedValue;
            this._grayBits = selectedItem.GrayBit;
            this._grayMode = selectedItem.GrayMode;
            if ((this._grayBits == 10) && (num == 0x24))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the blank time against the range from 5 to s_max_linetime on
        /// numericUpDown_lineBlank. The result comes back through isValid.
        /// </summary>
        private void SetValidateBlinkTime(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int minblanktime = 5;
            CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType);
            this.SetValidateControl(this.numericUpDown_lineBlank, minblanktime, s_max_linetime, blankTime, ref isValid);
        }

        /// <summary>
        /// In RECT gray realize mode, this shows the part count taken from the OE description list
        /// in a read-only text box and writes it into partNumPerRef. In any other mode it hides the
        /// box and leaves partNumPerRef unchanged.
        /// </summary>
        private void SelectedDisplayPartNumber(SyveTra.GigabitSystem.Common.GrayRealizeType grayRealize, SyveTra.GigabitSystem.Common.GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            if (grayRealize != SyveTra.GigabitSystem.Common.GrayRealizeType.RECT)
            {
                this.textBox_staticPartNum.Visible = false;
            }
            else
            {
                // When no matching description item exists, the count is 0, and that 0 is both
                // shown and stored.
                int blanceModeSubFields = this.GetBlanceModeSubFields(grayRealize, grayMode, grayBit);
                this.textBox_staticPartNum.Text = "2";
                this.textBox_staticPartNum.Visible = true;
                this.textBox_staticPartNum.Text = blanceModeSubFields.ToString();
                partNumPerRef = blanceModeSubFields;
            }
        }

        /// <summary>
        /// Looks up the OE description item that matches the realize type, bit depth and mode, and
        /// returns its sub-field part count, or 0 when there is no match.
        /// </summary>
        private int GetBlanceModeSubFields(SyveTra.GigabitSystem.Common.GrayRealizeType grayRealize, SyveTra.GigabitSystem.Common.GrayModeType grayMode, byte grayBit)
        {
            SyveTra.GigabitSystem.Files.OEDiscriptionItem item;
            SyveTra.GigabitSystem.Files.FindOEDiscriptionItemParams findParams = new SyveTra.GigabitSystem.Files.FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            SyveTra.GigabitSystem.Files.OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out item);
            if (item == null)
            {
                return 0;
            }
            return item.SubFieldPartsNum;
        }

        /// <summary>
        /// Adjusts the shift unit count for the output layout, picks the capability class for the
        /// driver chip, and limits the part-count list to what the board timing allows. Nothing
        /// happens without a sender property, and the method returns true in every path.
        /// </summary>
        private bool CheckDataIsOk()
        {
            if (this._senderProperty != null)
            {
                if ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9868A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9862A) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16237) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16227) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16207S) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SM16227) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038A) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6182) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2046) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2047) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6126) ||
                    (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9866) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2017TD) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2117))
                {
                    // Integer halving writes back into the property itself; for example, 64
                    // becomes 32 in symmetrical output mode.
                    if (this._scanBdProperty.IsSymmetricalOutputMode)
                    {
                        this._scanBdProperty.ShiftUnitNum = this._scanBdProperty.ShiftUnitNum / 2; // Mode Symmetrical
                    }
                    int doorCountFromScanBdInfo = CustomTransform.GetDoorCountFromScanBdInfo(this._scanBdProperty);
                    // With 3 or 4 doors the count is divided by 4 on top of any halving, so 64 in
                    // symmetrical mode with 4 doors ends at 8.
                    if ((doorCountFromScanBdInfo == 3) || (doorCountFromScanBdInfo == 4))
                    {
                        this._scanBdProperty.ShiftUnitNum = this._scanBdProperty.ShiftUnitNum / 4;
                    }
                }
                // The chip type chooses the capability object, and any chip not named here,
                // including MY9868A and MBI5153, gets ScanBoard9868ACapability.
                if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2117)
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScannerCapability2117();
                }
                else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2017TD)
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScannerCapability2017TD();
                }
                else if ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2038S) || ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2046) || ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6182) || (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2047))))
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScanBoard2038SCapability();
                }
                else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_FM6126)
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScanBoard6126Capability();
                }
                else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_MY9866)
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScanBoard9866Capability();
                }
                else
                {
                    this._scanBdCapability = new SyveTra.GigabitSystem.Common.ScanBoard9868ACapability();
                }
                // The largest part count per refresh comes from the DCLK unit cycle, scan type,
                // field rate and the shift unit count adjusted above. This is the static
                // ScanBoard9868Capability helper, whatever capability object was chosen.
                int num = SyveTra.GigabitSystem.Common.ScanBoard9868Capability.GetPatrNumPerRef(_scanBdProperty.DclkUnitCycle, (int) this._scanBdProperty.StandardLedModuleProp.ScanType, (int) this._senderProperty.FieldRate, this._scanBdProperty.ShiftUnitNum);
                // At 32 or more the three combo boxes are drawn in black, and below 32 in red.
                if (num >= 0x20)
                {
                    this.SetValidateControl(this.comboBox_partNumPerRef, false);
                    this.SetValidateControl(this.comboBox_ShiftClock, false);
                    this.SetValidateControl(this.comboBox_GrayScale, false);
                }
                else
                {
                    this.SetValidateControl(this.comboBox_partNumPerRef, true);
                    this.SetValidateControl(this.comboBox_ShiftClock, true);
                    this.SetValidateControl(this.comboBox_GrayScale, true);
                }
                // The new list keeps each original entry no larger than the computed maximum; for
                // example, {1, 2, 4, 8, 16, 32, 64} with a maximum of 20 becomes {1, 2, 4, 8, 16}.
                this._newPatrNumPerRefList.Clear();
                for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
                {
                    if (this._origialPatrNumPerRefList[i] <= num)
                    {
                        this._newPatrNumPerRefList.Add(this._origialPatrNumPerRefList[i]);
                    }
                }
                // While _isSetNewItem is true, comboBox_partNumPerRef_SelectedIndexChanged skips
                // its save, so changes made during SaveGrayRealizeType do not write back a part
                // count.
                this._isSetNewItem = true;
                this.SaveGrayRealizeType();
                this._isSetNewItem = false;
            }
            return true;
        }

        /// <summary>
        /// Sets only the text color: red when setRed is true, black otherwise. The control's value
        /// is left as it is.
        /// </summary>
        private void SetValidateControl(Control ctrl, bool setRed)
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

        private void UC_Capability_DriverChip5036_Load(object sender, EventArgs e)
        {
        }

        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveRefreshRate();
            base.UpdateCapability();
        }

        /// <summary>
        /// Typed text is handled like a list selection, so a rate entered by hand is saved at once.
        /// </summary>
        private void comboBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            this.comboBox_RefreshRate_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Validates a new gray scale choice against the low-gray query mode and, in SUB_FIELD
        /// mode, against the part count. If both pass, it saves the choice, refreshes the
        /// part-count display, raises the gray scale event and updates the capability.
        /// </summary>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while _bInitControl is set, so programmatic changes made during Update
            // methods do not save anything.
            if ((this.comboBox_GrayScale.SelectedValue != null) && !this._bInitControl)
            {
                if (this._scanBdProperty.LowGrayQuery != SyveTra.GigabitSystem.Common.LowGrayQueryMode.None)
                {
                    if (!this.IsSupportLowGrayQuery())
                    {
                        base.SetParametesValid(UC_Capability_Base.SBCapNameType.LowGrayQuery, this.comboBox_grayEnhance, false);
                        // Returning here leaves GrayDepth and GrayMode at their earlier values, so
                        // an unsupported choice is flagged but never stored.
                        return;
                    }
                    else
                    {
                        base.SetParametesValid(UC_Capability_Base.SBCapNameType.LowGrayQuery, this.comboBox_grayEnhance, true);
                    }
                }
                if (this._scanBdProperty.GrayRealize == SyveTra.GigabitSystem.Common.GrayRealizeType.SUB_FIELD)
                {
                    if (!this.IsSupportCurrentSubFileld())
                    {
                        base.SetParametesValid(UC_Capability_Base.SBCapNameType.LineMultiple, this.comboBox_partNumPerRef, false);
                        // As above, a 10-bit choice with 36 parts is marked invalid on the
                        // part-count box and not saved.
                        return;
                    }
                    else
                    {
                        base.SetParametesValid(UC_Capability_Base.SBCapNameType.LineMultiple, this.comboBox_partNumPerRef, true);
                    }
                }
                else
                {
                    base.SetParametesValid(UC_Capability_Base.SBCapNameType.LowGrayQuery, this.comboBox_grayEnhance, true);
                }
                // Saving comes before SelectedDisplayPartNumber because that call reads the
                // GrayMode and GrayDepth just written to the property.
                this.SaveGrayScale();
                this.SelectedDisplayPartNumber(this._scanBdProperty.GrayRealize, this._scanBdProperty.GrayMode, this._scanBdProperty.GrayDepth, ref this._scanBdProperty.SubFields);
                this.OnGrayScaleEvent();
                base.UpdateCapability();
            }
        }

        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the gray controls for the stored realize type, then refreshes the part
            // count, which in RECT mode is written into SubFields.
            this.InitGrayControl(this._scanBdProperty.GrayRealize, true);
            this.SelectedDisplayPartNumber(this._scanBdProperty.GrayRealize, this._scanBdProperty.GrayMode, this._scanBdProperty.GrayDepth, ref this._scanBdProperty.SubFields);
            base.UpdateCapability();
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveShiftClock();
            base.UpdateCapability();
        }

        /// <summary>
        /// Cancels validation, which keeps focus on the combo box, when its text is not an integer
        /// or lies outside 25 to 75 inclusive. A localized warning is shown, with built-in text
        /// used when no language entry is found.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int result;
            if (!int.TryParse(this.comboBox_Occupy.Text, out result))
            {
                e.Cancel = true;
                string str;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if ((result < 0x19) || (result > 0x4b))
            {
                e.Cancel = true;
                string rangeMessage;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out rangeMessage))
                {
                    rangeMessage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, rangeMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text takes the same save path as a list selection; the handler ignores its
            // arguments, so passing nulls is harmless.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            base.UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            base.UpdateCapability();
        }

        /// <summary>
        /// Saves the part count and rebuilds the gray controls, except while CheckDataIsOk
        /// repopulates the list with _isSetNewItem set. It uses the _grayRealizeType field, not the
        /// property's GrayRealize.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._isSetNewItem)
            {
                this.SavePatrNumPerRef();
                this.InitGrayControl(this._grayRealizeType, true);
                base.UpdateCapability();
            }
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            this.SaveLineBlank();
            base.UpdateCapability();
        }

        private void numericUpDown_lightTime_ValueChanged(object sender, EventArgs e)
        {
            this.SaveLightTime();
            base.UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            this.SaveRowChangePoint();
            base.UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            this.SaveCtrlEndPoint();
            base.UpdateCapability();
        }

        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            this.SaveLowGrayCompensation();
            base.UpdateCapability();
        }

        /// <summary>
        /// Writes every control back into the properties in a fixed order, starting with the
        /// refresh rate and ending with the light calibration result. The Save methods shown here
        /// do nothing while _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            this.SaveRefreshRate();
            this.SaveGrayScale();
            this.SaveGrayRealizeType();
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SavePatrNumPerRef();
            this.SaveLineBlank();
            this.SaveRowChangePoint();
            this.SaveLightTime();
            this.SaveLowGrayQueryMode();
            this.SaveLightCdfResault();
        }

        /// <summary>
        /// Turns the refresh rate text into a refresh count per field: rate divided by the sender's
        /// field rate, then by REFRESH_MULTIPLY, with a floor of 1. For example, 240 with a field
        /// rate of 60 and a multiplier of 2 gives 2.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!this._bInitControl)
            {
                try
                {
                    // Non-numeric text makes int.Parse throw, and a quotient above 255 makes
                    // Convert.ToByte throw. Both are caught below and shown as a message, leaving
                    // RefNumPerVs unchanged.
                    int num = int.Parse(this.comboBox_RefreshRate.Text);
                    if ((this._senderProperty != null) && (this._scanBdProperty != null))
                    {
                        this._scanBdProperty.RefNumPerVs = Convert.ToByte((num / this._senderProperty.FieldRate) / this.REFRESH_MULTIPLY);
                        // The floor of 1 keeps a refresh rate lower than the field rate from
                        // storing a count of 0.
                        this._scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
                // The refresh rate event is raised after the try block, so it fires even when
                // parsing or conversion failed.
                this.OmRefreshRateEvent();
            }
        }

        /// <summary>
        /// Copies the selected gray scale's bit depth and mode into both the fields and the
        /// property. A failed cast, or a missing property, is caught and shown as a message.
        /// </summary>
        private void SaveGrayScale()
        {
            if (!this._bInitControl)
            {
                try
                {
                    GrayLightScale selectedItem = (GrayLightScale) this.comboBox_GrayScale.SelectedValue;
                    this._grayBits = selectedItem.GrayBit;
                    this._grayMode = selectedItem.GrayMode;
                    this._scanBdProperty.GrayMode = this._grayMode;
                    this._scanBdProperty.GrayDepth = this._grayBits;
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
    }
}
