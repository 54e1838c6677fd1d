/*
 * Event handlers for an extended chip-settings panel: each handler takes values from its WinForms
 * controls and passes them into the chip property object held in extendProperty, except the
 * column-voltage handlers, which call SDK.SetError directly. The handlers share two fields. A null
 * extendProperty means nothing is loaded, and every handler returns early. _isChangeValue is a
 * guard flag: code that writes control values itself sets it first, so the ValueChanged events
 * those writes raise are ignored instead of being sent back as user edits. SetRange sets labels
 * and numeric bounds under that flag from SDKRange arrays looked up by fixed index, and some
 * handlers write derived values back into other controls.
 */
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9932Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Loads the default row phase from the property object into the line clock phase control.
        /// The value only changes the control; no call in this method passes it to the property
        /// object.
        /// </summary>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        { 
            // Same guard as every handler below: do nothing until a property object is attached,
            // and do nothing while this file is itself writing control values, so a programmatic
            // write is never treated as user input.
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            var newValue = this.extendProperty.GetDefaultRowPhase9929Self();

            // The write is done with the flag set, so any ValueChanged handler on the control
            // returns early. There is no try/finally, so if the setter throws, the flag stays true
            // and every handler in this file keeps returning early.
            this._isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_LineClockPhase, newValue);
            this._isChangeValue = false;
        }

         
        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // The cast truncates the decimal toward zero, so a value of 2.7 would be sent as 2;
            // the control's increments decide whether this can happen.
            var value = (int)this.numericUpDown_LineOutPutDalay.Value;
            this.extendProperty.UpdateRowOEDelay(value);
        }

       
        private void numericUpDown_Frame_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            var value = (int)this.numericUpDown_Frame.Value;
            // A value equal to the stored FriedFreuquance returns here, so the update and the
            // InitilizeUI call below run only when the value really changes.
            if (value == this.extendProperty.FriedFreuquance)
            {
                return;
            }

            this.extendProperty.UpdateFieldFrequency(value);
            // Unlike most handlers, this one calls InitilizeUI with the updated property object
            // instead of refreshing single controls.
            this.InitilizeUI(this.extendProperty);
        }

      
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            int fixValue = (int)this.numericUpDown_FixValue.Value;
            // Passes the current ROScale back unchanged, so only the fix value is new in this
            // call.
            extendProperty.UpdateFixvalueAndROScale(fixValue, extendProperty.ROScale);

            // UpdateFixvalueAndROScale leaves a CompensateValue that is mirrored into the
            // compensate control; the flag keeps that write from being treated as a user edit.
            this._isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(this.numericUpDown_Conpensate, this.extendProperty.CompensateValue);
            this._isChangeValue = false;
        }

        
        private void numericUpDown_MultiRate_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // Reads all three R, G and B controls, so the call sends the full triple whichever
            // channel raised the event.
            this.extendProperty.SetCalibrationcorrectionparameters(
                (int)this.numericUpDown_MultiRateR.Value,(int)this.numericUpDown_MultiRateG.Value, (int)this.numericUpDown_MultiRateB.Value);
        }

      
        private void checkBox_PassThrough_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            this.extendProperty.UpdateSet16to16Mode(this.checkBox_PassThrough.Checked);
        }

        private void label_ElectricityAmend_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }


            // The checkbox state becomes an int flag: checked gives 1, unchecked gives 0.
            var isChecked = this.label_ElectricityAmend.Checked ? 1 : 0;
            // The property is set to the value UpdateHighFrequenceStatus returns, not directly to
            // the checkbox flag.
            this.extendProperty.HighFrequenceStatus = this.extendProperty.UpdateHighFrequenceStatus(isChecked);
        }

 
        /// <summary>
        /// Sets range labels and numeric bounds for the panel. textArry holds label strings and
        /// valueArry holds min/max pairs, both taken at fixed indexes, so an index that does not
        /// match the chip type's arrays would show the wrong limits or throw
        /// IndexOutOfRangeException. The guard flag is held for the whole method so that value
        /// changes caused by new bounds do not reach the property object.
        /// </summary>
        public void SetRange()
        {
            string[] textArry = SDKRange.GetRangeStrArr(ChipType);
            ValueRange[] valueArry = SDKRange.GetMinMaxValueArr();

            this._isChangeValue = true;

            this._isChangeValue = true;

            this.label_FirstLineRedL.Text = "(0~3)";
            // The three first-line controls use bounds from index 28, but their label is the fixed
            // text "(0~3)" and not textArry[28].
            ExtendFunction.SetRange(this.numericUpDown_FirstLineRed, valueArry[28]);
            ExtendFunction.SetRange(this.numericUpDown_FirstLineGreen, valueArry[28]);
            ExtendFunction.SetRange(this.numericUpDown_FirstLineBlue, valueArry[28]);

            this.label__ColUpVoltateLimit.Text = textArry[11];
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateOne, valueArry[11]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateTwo, valueArry[11]);
            ExtendFunction.SetRange(this.numericUpDown_ColUpVoltateThree, valueArry[11]);

            // The eliminate-up-point controls reuse index 11, the same label text and bounds as
            // the column voltage controls above.
            this.label_ColEliminateUpPointLimit.Text = textArry[11];
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointOne, valueArry[11]);
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointTwo, valueArry[11]);
            ExtendFunction.SetRange(this.numericUpDown_ColEliminateUpPointThree, valueArry[11]);

            this.label_3DParamRange.Text = "(0-5000)";

            this.label_GammaShiftRange.Text = textArry[16];
            this.label_GammaParaRange.Text = textArry[17];
            ExtendFunction.SetRange(this.numericUpDown_GammaValue, valueArry[17]);

            this.label_OpenTestGradeRange.Text = textArry[34];
            ExtendFunction.SetRange(this.numericUpDown_redOpenTest, valueArry[34]);
            ExtendFunction.SetRange(this.numericUpDown_greenOpenTest, valueArry[34]);
            ExtendFunction.SetRange(this.numericUpDown_blueOpenTest, valueArry[34]);

            this.label_LineCharge9929.Text = textArry[18];
            ExtendFunction.SetRange(this.numericUpDown_LineCharge, valueArry[18]);

            // The current threshold and mode pin controls (indexes 20 and 21) only get bounds
            // here; no range label is set for them.
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageOne, valueArry[20]);
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageTwo, valueArry[20]);
            ExtendFunction.SetRange(this.numericUpDown_CourrentThresholdVoltageThree, valueArry[20]);

            ExtendFunction.SetRange(this.numericUpDown_ModePinControlOne, valueArry[21]);
            ExtendFunction.SetRange(this.numericUpDown_ModePinControlTwo, valueArry[21]);
            ExtendFunction.SetRange(this.numericUpDown_ModePinControlThree, valueArry[21]);

            this.label_StartColorLimit.Text = textArry[22];
            ExtendFunction.SetRange(this.numericUpDown_StartColorFour, valueArry[22]);

            this.label_RowMergeModeLimit.Text = textArry[24];
            ExtendFunction.SetRange(this.numericUpDown_RowMergeMode, valueArry[24]);

            this.label_LineClockPhaseLimit.Text = textArry[25];
            ExtendFunction.SetRange(this.numericUpDown_LineClockPhase, valueArry[25]);

            this.label_LineOutPutDalayLimit.Text = textArry[26];
            ExtendFunction.SetRange(this.numericUpDown_LineOutPutDalay, valueArry[26]);

            this.label_FixValueRange.Text = textArry[32];
            ExtendFunction.SetRange(this.numericUpDown_FixValue, valueArry[32]);

            this.label_Frame_range.Text = textArry[30];
            ExtendFunction.SetRange(this.numericUpDown_Frame, valueArry[30]);
            // The compensate control is bounded by index 33 while the frame label and bounds use
            // index 30.
            ExtendFunction.SetRange(this.numericUpDown_Conpensate, valueArry[33]);

            this.label_FlikerRange.Text = "(0-8)";

            this.label_TimeDivisionOpenRange.Text = textArry[29];
            ExtendFunction.SetRange(this.numericUpDown_RTimeDivisionOpen, valueArry[29]);
            ExtendFunction.SetRange(this.numericUpDown_GTimeDivisionOpen, valueArry[29]);
            ExtendFunction.SetRange(this.numericUpDown_BTimeDivisionOpen, valueArry[29]);

            this.label_PictureOptimizationRange.Text = "(0-15)";

            // Chained assignment: all three labels receive "(0-31)"; the next line sets two of
            // them again to the same text.
            this.label_CouplingOptimizationOneRange.Text = this.label_VC1Range.Text = this.label_CaterpillarOptimizationRange.Text = "(0-31)";
            this.label_BlankingLevelRange.Text = this.label_VC1Range.Text = this.label_CaterpillarOptimizationRange.Text = "(0-31)";

            this.label_BrightnessMaximumUnit.Text = this.label_LowGrayColorCompensationUnit.Text = "%";
            this.label_VC1.Text = "VC1";

            // Clearing the flag last means only later user edits reach the property object.
            this._isChangeValue = false;
        }

      
        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // All three first-line values are sent together, so the stored triple always matches
            // what the three controls show.
            int value1 = (int)this.numericUpDown_FirstLineRed.Value;
            int value2 = (int)this.numericUpDown_FirstLineGreen.Value;
            int value3 = (int)this.numericUpDown_FirstLineBlue.Value;
            this.extendProperty.UpDateShadowZoneVal(value1, value2, value3);
        }

       
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // The selected index is passed as is; with nothing selected, a WinForms ComboBox
            // reports -1.
            var rgbSortIndex = this.comboBox_RGBSort.SelectedIndex;
            this.extendProperty.UpdataSetRGBSeq(rgbSortIndex);
            // After the RGB sequence update, StartColorFour is read back from the property object
            // and shown, so the start color control matches what the property object now holds.
            this.SetStartScanAndStartColor(this.extendProperty);
        }


        /// <summary>
        /// Writes the start color under the guard flag. Setting NumericUpDown.Value directly throws
        /// ArgumentOutOfRangeException if the value is outside the control's Minimum and Maximum,
        /// and the flag then stays set.
        /// </summary>
        private void SetStartScanAndStartColor(ChipLSExtendProperty lsData)
        {
            this._isChangeValue = true;
            this.numericUpDown_StartColorFour.Value = lsData.StartColorFour;
            this._isChangeValue = false;
        }
      
        /// <summary>
        /// The column voltage handlers check extendProperty only as a guard; the values go straight
        /// to SDK.SetError and not to the property object.
        /// </summary>
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            double value1 = (double)this.numericUpDown_ColUpVoltateOne.Value;
            // Each voltage is sent with the eliminate-up-point control that carries the same
            // number, One with One here.
            double value2 = (double)this.numericUpDown_ColEliminateUpPointOne.Value;
            int value3_ = 0;
            int value4_ = 0;
            ushort value5_ = 0;

            SDK.SetError(value3_, value4_, value5_, value1, value2, 0);
        }

       
        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            double value1 = (double)this.numericUpDown_ColUpVoltateTwo.Value;
            double value2 = (double)this.numericUpDown_ColEliminateUpPointTwo.Value;
            int value3_ = 0;
            // value4_ is the only argument that differs between the three handlers: 0 for One, 1
            // for Two, 2 for Three.
            int value4_ = 1;
            ushort value5_ = 0;

            SDK.SetError(value3_, value4_, value5_, value1, value2, 0);
        }

       
        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            double value1 = (double)this.numericUpDown_ColUpVoltateThree.Value;
            double value2 = (double)this.numericUpDown_ColEliminateUpPointThree.Value;
            int value3_ = 0;
            int value4_ = 2;
            ushort value5_ = 0;

            SDK.SetError(value3_, value4_, value5_, value1, value2, 0);
        }

       
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            int value1 = (int)this.numericUpDown_3DParam.Value;
            this.extendProperty.UpDate3DParam(value1);
        }

      
        private void numericUpDown_PictureOptimization_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            // The range label set in SetRange for this control is "(0-15)"; the value is passed
            // without further checks.
            int value1 = (int)this.numericUpDown_PictureOptimization.Value;
            this.extendProperty.SetTakePicturesOptimization(value1);
        }

       
        private void numericUpDown_RTimeDivisionOpen_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            var value1 = (int)this.numericUpDown_RTimeDivisionOpen.Value;
            var value2 = (int)this.numericUpDown_GTimeDivisionOpen.Value;
            var value3 = (int)this.numericUpDown_BTimeDivisionOpen.Value;
            // All three channel values are sent together, as with the first-line handler.
            this.extendProperty.SetTimeDivisionOpen(value1, value2, value3);
        }

      
        private void numericUpDown_RCaterpillarOptimization_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }


            var r = (int)this.numericUpDown_RCaterpillarOptimization.Value;
            var g = (int)this.numericUpDown_GCaterpillarOptimization.Value;
            var b = (int)this.numericUpDown_BCaterpillarOptimization.Value;

            // SetParamByIndex picks the parameter group by its first argument; in this file 0 is
            // caterpillar optimization, 1 coupling optimization one, 2 blanking level and 3 VC1,
            // each with its R, G and B triple.
            this.extendProperty.SetParamByIndex(0, r, g, b);
        }

        
        private void numericUpDown_RCouplingOptimizationOne_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            var r = (int)this.numericUpDown_RCouplingOptimizationOne.Value;
            var g = (int)this.numericUpDown_GCouplingOptimizationOne.Value;
            var b = (int)this.numericUpDown_BCouplingOptimizationOne.Value;

            this.extendProperty.SetParamByIndex(1, r, g, b);
        }

     
        private void numericUpDown_RBlankingLevel_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }


            var r = (int)this.numericUpDown_RBlankingLevel.Value;
            var g = (int)this.numericUpDown_GBlankingLevel.Value;
            var b = (int)this.numericUpDown_BBlankingLevel.Value;

            this.extendProperty.SetParamByIndex(2, r, g, b);
        }

      
        private void numericUpDown_RVC1_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }


            var r = (int)this.numericUpDown_RVC1.Value;
            var g = (int)this.numericUpDown_GVC1.Value;
            var b = (int)this.numericUpDown_BVC1.Value;

            this.extendProperty.SetParamByIndex(3, r, g, b);
        }

       
        private void numericUpDown_RLowGrayColorCompensation_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            var r = (int)this.numericUpDown_RLowGrayColorCompensation.Value;
            var g = (int)this.numericUpDown_GLowGrayColorCompensation.Value;
            var b = (int)this.numericUpDown_BLowGrayColorCompensation.Value;

            this.extendProperty.SetLowGrayColorCompensation(r, g, b);
        }

        private void numericUpDown_BrightnessMaximum_ValueChanged(object sender, EventArgs e)
        {
            // The guard conditions appear in reverse order here, but the result is the same as in
            // the other handlers.
            if (this._isChangeValue || this.extendProperty == null)
            {
                return;
            }

            this.numericUpDown_BrightnessMaximum.Value = this.numericUpDown_BrightnessMaximum.Value;
            // Sent as a truncated int, like the other numeric handlers.
            this.extendProperty.UpdateMaxBright((int)this.numericUpDown_BrightnessMaximum.Value);
        }

       
        private void numericUpDown_MinPWM_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            var newValue = (int)this.numericUpDown_MinPWM.Value;
            // The minimum PWM control value goes to UpdateMinPlus unchanged apart from the int
            // cast.
            this.extendProperty.UpdateMinPlus(newValue);
        }

       
        private void numericUpDown_CommunicationPWMHigh_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            var newValue = (int)this.numericUpDown_CommunicationPWMHigh.Value;
            // High and low communication PWM levels are sent by separate handlers, each with only
            // its own control's value.
            this.extendProperty.UpdateOEHiLevel(newValue);
        }

       
        private void numericUpDown_CommunicationPWMLow_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            var newValue = (int)this.numericUpDown_CommunicationPWMLow.Value;
            this.extendProperty.UpdateOELoLevel(newValue);
        }

       
        private void checkBox_CorrectionEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // Sends the checkbox state as a bool, without the 1/0 conversion used for the high
            // frequency status.
            this.extendProperty.SetCorrectionState(this.checkBox_CorrectionEnable.Checked);
        }

       
        private void comboBoxWithTooltip1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // The selected index is passed as the mode value, so the order of the combo box items
            // decides which mode each entry selects.
            this.extendProperty.SetLowPowerMode(comboBoxWithTooltip1.SelectedIndex);
        }

      
        private void numericUpDown_Filker_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }

            // SetRange labels this value "(0-8)" but does not set bounds for this control.
            this.extendProperty.SetShowFlicker((int)this.numericUpDown_Filker.Value);
        }

        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if (this.extendProperty == null  || this._isChangeValue)
            {
                return;
            }
            // Bounded by index 18 in SetRange, together with the line charge label.
            int value = (int)this.numericUpDown_LineCharge.Value;
            this.extendProperty.UpdateLineCharge(value);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
