/*
 * Keeps the ordinary-mode controls of the ICND3069 extension panel in step with `_extendProperty`,
 * switches between ordinary and expert mode, and writes register blocks to hardware through
 * `ServerProxy`. `UpdateOrdinaryUI` copies each red, green and blue setting into its control, and
 * `UpDataMode` decides which set of controls is shown and which side's data is converted on a user
 * toggle. The send buttons and the bad-point checkbox build byte arrays and pass them to
 * `SendRegDataToHW`, which splits the register address and queues a write request. Every request
 * completes through `CompleteRequestSendExtendData`, which moves to the UI thread and shows a
 * message picked by the request tag.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Threading;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICND3069Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Pushes the current `_extendProperty` values into the ordinary-mode controls, channel by
        /// channel; it reads the model and, apart from the coupling clamp below, does not change
        /// it.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel1, this._extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel1, this._extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel1, this._extendProperty.BlueProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, this._extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, this._extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, this._extendProperty.BlueProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformity, this._extendProperty.RedProperty.LowAshUniformity);
            SetNumericUpDownControlValue(this.numericUpDown_RTheFirstSweepDarkCompensation, this._extendProperty.RedProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GTheFirstSweepDarkCompensation, this._extendProperty.GreenProperty.TheFirstSweepDarkCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BTheFirstSweepDarkCompensation, this._extendProperty.BlueProperty.TheFirstSweepDarkCompensation);
            // Red, green and blue are written to the same checkbox in turn, so each assignment
            // replaces the one before and the box shows `BlueProperty.TheFirstLineEn`.
            this.checkBox_TheFirstLineEn.Checked = this._extendProperty.RedProperty.TheFirstLineEn;
            this.checkBox_TheFirstLineEn.Checked = this._extendProperty.GreenProperty.TheFirstLineEn;
            this.checkBox_TheFirstLineEn.Checked = this._extendProperty.BlueProperty.TheFirstLineEn;
            SetNumericUpDownControlValue(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime, this._extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime, this._extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime, this._extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime);
            SetNumericUpDownControlValue(this.numericUpDown_RTheFirstLineEn1, this._extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1);
            SetNumericUpDownControlValue(this.numericUpDown_GTheFirstLineEn1, this._extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1);
            SetNumericUpDownControlValue(this.numericUpDown_BTheFirstLineEn1, this._extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1);
            // As with `checkBox_TheFirstLineEn`, the three assignments share one checkbox and the
            // blue value is what remains.
            this.checkBox_CoupledEnhancementModeEn.Checked = this._extendProperty.RedProperty.EnableCoupling;
            this.checkBox_CoupledEnhancementModeEn.Checked = this._extendProperty.GreenProperty.EnableCoupling;
            this.checkBox_CoupledEnhancementModeEn.Checked = this._extendProperty.BlueProperty.EnableCoupling;
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimization1, this._extendProperty.RedProperty.CouplingToAdjustOne);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimization1, this._extendProperty.GreenProperty.CouplingToAdjustOne);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimization1, this._extendProperty.BlueProperty.CouplingToAdjustOne);
            // `SubField` becomes the upper bound of all three coupling-optimization spinners, so a
            // stored value above it is lowered to it in the model itself; for example, with
            // `SubField` 4 and a stored red value of 7, red becomes 4.
            Int32 subField = this._extendProperty.SubField;
            this.numericUpDown_RCouplingOptimization1.Maximum = this.numericUpDown_GCouplingOptimization1.Maximum = this.numericUpDown_BCouplingOptimization1.Maximum = subField;
            if (_extendProperty.RedProperty.CouplingToAdjustOne > subField)
            {
                this._extendProperty.RedProperty.CouplingToAdjustOne = (Byte)subField;
            }
            if (_extendProperty.GreenProperty.CouplingToAdjustOne > subField)
            {
                this._extendProperty.GreenProperty.CouplingToAdjustOne = (Byte)subField;
            }
            if (_extendProperty.BlueProperty.CouplingToAdjustOne > subField)
            {
                this._extendProperty.BlueProperty.CouplingToAdjustOne = (Byte)subField;
            }
            // `EnableCouplingToAdjustOne` has its own checkbox per channel, unlike the shared
            // boxes above, so each color keeps its own state.
            this.checkBox_REnableCouplingToAdjust.Checked = this._extendProperty.RedProperty.EnableCouplingToAdjustOne;
            this.checkBox_GEnableCouplingToAdjust.Checked = this._extendProperty.GreenProperty.EnableCouplingToAdjustOne;
            this.checkBox_BEnableCouplingToAdjust.Checked = this._extendProperty.BlueProperty.EnableCouplingToAdjustOne;
            SetNumericUpDownControlValue(this.numericUpDown_REnableCouplingToAdjustTime, this._extendProperty.RedProperty.EnableCouplingToAdjustOneTime);
            SetNumericUpDownControlValue(this.numericUpDown_GEnableCouplingToAdjustTime, this._extendProperty.GreenProperty.EnableCouplingToAdjustOneTime);
            SetNumericUpDownControlValue(this.numericUpDown_BEnableCouplingToAdjustTime, this._extendProperty.BlueProperty.EnableCouplingToAdjustOneTime);
            SetNumericUpDownControlValue(this.numericUpDown_REnableCouplingToAdjust2, this._extendProperty.RedProperty.CouplingToAdjustTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GEnableCouplingToAdjust2, this._extendProperty.GreenProperty.CouplingToAdjustTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BEnableCouplingToAdjust2, this._extendProperty.BlueProperty.CouplingToAdjustTwo);
            // These three differently named checkboxes carry `EnableCouplingToAdjustTwo` for red,
            // green and blue respectively; the names are used as they stand.
            this.checkBox_GEnableCouplingEnhan.Checked = this._extendProperty.RedProperty.EnableCouplingToAdjustTwo;
            this.checkBox_GCurrentWork.Checked = this._extendProperty.GreenProperty.EnableCouplingToAdjustTwo;
            this.checkBox_BlueStar.Checked = this._extendProperty.BlueProperty.EnableCouplingToAdjustTwo;
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationTwoEnhanceTime, this._extendProperty.RedProperty.EnableCouplingToAdjustTwoTime);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationTwoEnhanceTime, this._extendProperty.GreenProperty.EnableCouplingToAdjustTwoTime);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationTwoEnhanceTime, this._extendProperty.BlueProperty.EnableCouplingToAdjustTwoTime);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCastCompensation, this._extendProperty.RedProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCastCompensation, this._extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCastCompensation, this._extendProperty.BlueProperty.LowAshColorCastCompensation);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCastCompensation1, this._extendProperty.RedProperty.LowAshColorCastCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCastCompensation1, this._extendProperty.GreenProperty.LowAshColorCastCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCastCompensation1, this._extendProperty.BlueProperty.LowAshColorCastCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCastCompensationTwo, this._extendProperty.RedProperty.LowAshColorCastCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCastCompensationTwo, this._extendProperty.GreenProperty.LowAshColorCastCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCastCompensationTwo, this._extendProperty.BlueProperty.LowAshColorCastCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationOne, this._extendProperty.RedProperty.LowAshLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationOne, this._extendProperty.GreenProperty.LowAshLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationOne, this._extendProperty.BlueProperty.LowAshLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationTwo, this._extendProperty.RedProperty.LowAshLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationTwo, this._extendProperty.GreenProperty.LowAshLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationTwo, this._extendProperty.BlueProperty.LowAshLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationThree, this._extendProperty.RedProperty.LowAshLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationThree, this._extendProperty.GreenProperty.LowAshLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationThree, this._extendProperty.BlueProperty.LowAshLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationFour, this._extendProperty.RedProperty.LowAshLevelCompensationFour);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationFour, this._extendProperty.GreenProperty.LowAshLevelCompensationFour);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationFour, this._extendProperty.BlueProperty.LowAshLevelCompensationFour);
            // From the fifth step on, the `LowAshLevelCompensation` spinners are loaded from the
            // `LowAshColorCastCompensation` Five to Ten properties, which is the pairing this code
            // uses.
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationFive, this._extendProperty.RedProperty.LowAshColorCastCompensationFive);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationFive, this._extendProperty.GreenProperty.LowAshColorCastCompensationFive);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationFive, this._extendProperty.BlueProperty.LowAshColorCastCompensationFive);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationSix, this._extendProperty.RedProperty.LowAshColorCastCompensationSix);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationSix, this._extendProperty.GreenProperty.LowAshColorCastCompensationSix);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationSix, this._extendProperty.BlueProperty.LowAshColorCastCompensationSix);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationSeven, this._extendProperty.RedProperty.LowAshColorCastCompensationSeven);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationSeven, this._extendProperty.GreenProperty.LowAshColorCastCompensationSeven);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationSeven, this._extendProperty.BlueProperty.LowAshColorCastCompensationSeven);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationEight, this._extendProperty.RedProperty.LowAshColorCastCompensationEight);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationEight, this._extendProperty.GreenProperty.LowAshColorCastCompensationEight);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationEight, this._extendProperty.BlueProperty.LowAshColorCastCompensationEight);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationNine, this._extendProperty.RedProperty.LowAshColorCastCompensationNine);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationNine, this._extendProperty.GreenProperty.LowAshColorCastCompensationNine);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationNine, this._extendProperty.BlueProperty.LowAshColorCastCompensationNine);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshLevelCompensationTen, this._extendProperty.RedProperty.LowAshColorCastCompensationTen);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshLevelCompensationTen, this._extendProperty.GreenProperty.LowAshColorCastCompensationTen);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshLevelCompensationTen, this._extendProperty.BlueProperty.LowAshColorCastCompensationTen);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshTwoLevelCompensationOne, this._extendProperty.RedProperty.LowAshTwoLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshTwoLevelCompensationOne, this._extendProperty.GreenProperty.LowAshTwoLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshTwoLevelCompensationOne, this._extendProperty.BlueProperty.LowAshTwoLevelCompensationOne);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshTwoLevelCompensationTwo, this._extendProperty.RedProperty.LowAshTwoLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshTwoLevelCompensationTwo, this._extendProperty.GreenProperty.LowAshTwoLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshTwoLevelCompensationTwo, this._extendProperty.BlueProperty.LowAshTwoLevelCompensationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshTwoLevelCompensationThree, this._extendProperty.RedProperty.LowAshTwoLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshTwoLevelCompensationThree, this._extendProperty.GreenProperty.LowAshTwoLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshTwoLevelCompensationThree, this._extendProperty.BlueProperty.LowAshTwoLevelCompensationThree);
            SetNumericUpDownControlValue(this.numericUpDown_RSlowlyOpen, this._extendProperty.RedProperty.SlowlyOpen);
            SetNumericUpDownControlValue(this.numericUpDown_GSlowlyOpen, this._extendProperty.GreenProperty.SlowlyOpen);
            SetNumericUpDownControlValue(this.numericUpDown_BSlowlyOpen, this._extendProperty.BlueProperty.SlowlyOpen);
            this.checkBox_GradientoptimizationProR.Checked = this._extendProperty.RedProperty.SlowlyOpenEnable;
            this.checkBox_GradientoptimizationProG.Checked = this._extendProperty.GreenProperty.SlowlyOpenEnable;
            this.checkBox_GradientoptimizationProB.Checked = this._extendProperty.BlueProperty.SlowlyOpenEnable;
            SetNumericUpDownControlValue(this.numericUpDown_RKneeVoltage, this._extendProperty.RedProperty.KneeVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_GKneeVoltage, this._extendProperty.GreenProperty.KneeVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_BKneeVoltage, this._extendProperty.BlueProperty.KneeVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_RElectricityAmend, this._extendProperty.RedProperty.ElectricityAmend);
            SetNumericUpDownControlValue(this.numericUpDown_GElectricityAmend, this._extendProperty.GreenProperty.ElectricityAmend);
            SetNumericUpDownControlValue(this.numericUpDown_BElectricityAmend, this._extendProperty.BlueProperty.ElectricityAmend);
            // The same shared-checkbox pattern as above: only `BlueProperty.TestGainEn` survives
            // the three writes.
            this.checkBox_TestGainEn.Checked = this._extendProperty.RedProperty.TestGainEn;
            this.checkBox_TestGainEn.Checked = this._extendProperty.GreenProperty.TestGainEn;
            this.checkBox_TestGainEn.Checked = this._extendProperty.BlueProperty.TestGainEn;
            // `BlackEnergySaving` is used directly as a combo-box index, so it must lie within
            // each combo box's item range or setting `SelectedIndex` throws.
            this.comboBox_BlackScreenEnergySavingR.SelectedIndex = _extendProperty.RedProperty.BlackEnergySaving;
            this.comboBox_BlackScreenEnergySavingG.SelectedIndex = _extendProperty.GreenProperty.BlackEnergySaving;
            this.comboBox_BlackScreenEnergySavingB.SelectedIndex = _extendProperty.BlueProperty.BlackEnergySaving;
            // The handler is detached while the index is set from the model so that this load does
            // not run `comboBox_IrefR_SelectedIndexChanged` as if the user had changed it; it is
            // reattached straight after.
            this.comboBox_Iref.SelectedIndexChanged -= this.comboBox_IrefR_SelectedIndexChanged;
            // An `IrefGain` of exactly 126 selects item 1; any other value, including 0, selects
            // item 0.
            this.comboBox_Iref.SelectedIndex = (this._extendProperty.IrefGain == 126) ? 1 : 0;
            this.comboBox_Iref.SelectedIndexChanged += this.comboBox_IrefR_SelectedIndexChanged;
            // `HighRefreshMode` and the bad-point enable come only from the red channel; the other
            // two channels are not read here.
            SetNumericUpDownControlValue(this.numericUpDown_HighRefreshMode, this._extendProperty.RedProperty.HighRefreshMode);
            this.checkBox_BadPointClear.Checked = this._extendProperty.RedProperty.EnableToRemoveBadPoints;
            // The bad-point button and the second gain control are enabled only while bad-point
            // clearing is checked, matching what `checkBox_BadPointClear_Click` does on a user
            // click.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = this.checkBox_BadPointClear.Checked;
            this.uC_ChipCurrentGain2.Enabled = this.checkBox_BadPointClear.Checked;
            // `uC_ChipCurrentGain1` shows the normal RGB gains and `uC_ChipCurrentGain2` the
            // bad-pixel RGB gains.
            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            this.uC_ChipCurrentGain2.SetCurrentGain(this._extendProperty.BadPixelRedGain, this._extendProperty.BadPixelGreenGain, this._extendProperty.BadPixelBlueGain);
            this.checkBox_RCrossOptimization.Checked = this._extendProperty.RedProperty.CrossOptimization;
            this.checkBox_GCrossOptimization.Checked = this._extendProperty.GreenProperty.CrossOptimization;
            this.checkBox_BCrossOptimization.Checked = this._extendProperty.BlueProperty.CrossOptimization;
            this.checkBox_HorizontalStripesImprove.Checked = this._extendProperty.RedProperty.HorizontalStripesImprove;
            this.checkBox_RCouplingTimeImprove.Checked = this._extendProperty.RedProperty.CouplingToAdjustTimeEn;
            this.checkBox_GCouplingTimeImprove.Checked = this._extendProperty.GreenProperty.CouplingToAdjustTimeEn;
            this.checkBox_BCouplingTimeImprove.Checked = this._extendProperty.BlueProperty.CouplingToAdjustTimeEn;
            // The three coupling-adjust handlers are run by hand, with null sender and args, so
            // that whatever they derive from the freshly set checkboxes is applied after loading
            // rather than waiting for a user click.
            this.checkBox_REnableCouplingToAdjust_CheckedChanged(null, null);
            this.checkBox_GEnableCouplingToAdjust_CheckedChanged(null, null);
            this.checkBox_BEnableCouplingToAdjust_CheckedChanged(null, null);
        }
        /// <summary>
        /// Shows the expert panel when `enable` is true and the ordinary controls otherwise, labels
        /// the toggle button with the mode it would switch to, and records the chosen mode in
        /// `IsAdvancedMode` at the end.
        /// </summary>
        private void UpDataMode(Boolean enable)
        {
            String text = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                // The button text comes from `LanguageTable`, with a built-in fallback when the
                // key is missing.
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out text))
                {
                    text = "普通模式";
                }
                this.crystalButton_Advance.Text = text;
                // Only a user toggle, flagged by `_isClick`, copies the ordinary controls' values
                // into the model before the expert registers are refreshed; the flag is cleared at
                // once so a later call without a click does no conversion.
                if (this._isClick)
                {
                    this.GetDataFromOrdinary();
                    this._isClick = false;
                }
                this.UpdateRegUIControl();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out text))
                {
                    text = "高级模式";
                }
                this.crystalButton_Advance.Text = text;
                // The mirror case: leaving expert mode pulls the expert data into the model first,
                // so `UpdateOrdinaryUI` then shows values that match it.
                if (this._isClick)
                {
                    this.GetDataFromAdvaced();
                    this._isClick = false;
                }
                this.UpdateOrdinaryUI();
            }
            // Written last, so during the calls above `IsAdvancedMode` still holds the previous
            // mode.
            this._extendProperty.IsAdvancedMode = enable;
        }
        /// <summary>
        /// Sets `_isClick` before toggling so `UpDataMode` knows to convert data between the two
        /// views; the new mode is the inverse of the stored one.
        /// </summary>
        private void crystalButton_Advance_Click(Object sender, EventArgs e)
        {
            this._isClick = true;
            this.UpDataMode(!this._extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// Runs bad-point removal: the register blocks go first, then after a 50 ms pause a reset
        /// byte is written with a tag that makes the completion show a success message and
        /// re-enable the bad-point checkbox.
        /// </summary>
        private void CrystalButton_GetRidOfTheBadPoints_Click(Object sender, EventArgs e)
        {
            // With no port selected or no proxy there is nowhere to send, so the click does
            // nothing and shows no message.
            if (String.IsNullOrEmpty(this.SelectedPortName) || this.ServerProxy == null)
            {
                return;
            }
            this.SendRemovePointsRegValue();
            // The pause blocks the UI thread for 50 ms between queuing the register blocks and
            // queuing the reset write.
            Thread.Sleep(50);
            this.SendRegDataToHW(0x0100009E, new Byte[] { 2 }, "RemovePointResetCmd");
        }
        /// <summary>
        /// Builds seven register blocks and writes them to addresses from 0x1B000300 upward, but
        /// only when `GetRemovePointsRegValue` returns non-null; otherwise nothing is sent.
        /// </summary>
        private void SendRemovePointsRegValue()
        {
            Byte[] data1 = new Byte[] { 170, 0, 170, 0, 170, 0, 0, 0 };
            Byte[] data2 = new Byte[] { 170, 1, 170, 1, 170, 1, 0, 0 };
            // The bad-pixel gain block interleaves each channel's gain, truncated to its low 8
            // bits by the `Byte` cast, with the constant 42, giving six bytes.
            Byte[] badPixelGainRegData = new Byte[]
            {
                (Byte)this._extendProperty.BadPixelGainR,
                42,
                (Byte)this._extendProperty.BadPixelGreenGain,
                42,
                (Byte)this._extendProperty.BadPixelBlueGain,
                42
            };
            Byte[] removePointsRegValue = this._extendProperty.GetRemovePointsRegValue();
            // The same six-byte layout as the bad-pixel block, filled from the normal red, green
            // and blue gains.
            Byte[] gainRegData = new Byte[]
            {
                (Byte)this._extendProperty.RedGain,
                42,
                (Byte)this._extendProperty.GreenGain,
                42,
                (Byte)this._extendProperty.BlueGain,
                42
            };
            Byte[] data3 = new Byte[] { 85, 0, 85, 0, 85, 0, 0, 0 };
            Byte[] data4 = new Byte[] { 85, 1, 85, 1, 85, 1, 0, 0 };
            if (removePointsRegValue != null)
            {
                // The writes use an empty tag, so on success `languageDeal` matches nothing and
                // stays silent; a failure still shows the error box, once for each failed write.
                this.SendRegDataToHW(0x1B000300, data1, "");
                this.SendRegDataToHW(0x1B000308, data2, "");
                this.SendRegDataToHW(0x1B000310, badPixelGainRegData, "");
                // The removal block goes to 0x1B000318 and the next write starts at 0x1B000338,
                // 0x20 bytes further on, while the blocks before it are 8 bytes apart.
                this.SendRegDataToHW(0x1B000318, removePointsRegValue, "");
                this.SendRegDataToHW(0x1B000338, gainRegData, "");
                this.SendRegDataToHW(0x1B000340, data3, "");
                this.SendRegDataToHW(0x1B000348, data4, "");
            }
        }
        /// <summary>
        /// Applies the checkbox to all three channels' `EnableToRemoveBadPoints`, then writes group
        /// 18 of the special registers and the scan-board bad-point byte so the hardware follows
        /// the new state.
        /// </summary>
        private void checkBox_BadPointClear_Click(Object sender, EventArgs e)
        {
            this.uC_ChipCurrentGain2.Enabled = this.checkBox_BadPointClear.Checked;
            // The chained assignment sets blue, green and red to the checkbox state and then uses
            // the same value to enable the removal button.
            this.crystalButton_GetRidOfTheBadPoints.Enabled = (this._extendProperty.RedProperty.EnableToRemoveBadPoints = (this._extendProperty.GreenProperty.EnableToRemoveBadPoints = (this._extendProperty.BlueProperty.EnableToRemoveBadPoints = this.checkBox_BadPointClear.Checked)));
            // The group bytes are built after the model is updated above, so they carry the new
            // enable state.
            this.SendRegDataToHW(0x1B000090, this._extendProperty.GetMySpecialGroupBytes(18), "");
            // The stored byte is 5 when checked and 4 when cleared, and it is sent to address
            // 33554857 (0x020001A9) through `SendDataToHW`.
            ScanBdProp.BadPointEn = (Byte)(this.checkBox_BadPointClear.Checked ? 5 : 4);
            SendDataToHW(33554857, "", new Byte[] { ScanBdProp.BadPointEn });
        }
        private void CrystalButton_Send_Click(Object sender, EventArgs e)
        {
            this.SendRegData();
        }
        /// <summary>
        /// Sends the whole special-register group starting at 0x1B000000; it does nothing when
        /// there is no model, and nothing, with no message, when `GetSpecialGroupBytes` returns
        /// null.
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }
            // `SaveDataParam` runs before the bytes are built, so they are taken from the model
            // after it has run.
            this.SaveDataParam();
            Byte[] specialGroupBytes = this._extendProperty.GetSpecialGroupBytes();
            if (specialGroupBytes != null)
            {
                // The tag `SendExtendDataSuccessful` makes `languageDeal` show the send-success
                // message when the write is acknowledged.
                this.SendRegDataToHW(0x1B000000, specialGroupBytes, "SendExtendDataSuccessful");
            }
        }
        /// <summary>
        /// Queues one asynchronous write of `data` to a 32-bit register address on the selected
        /// port; this method does not check the port or proxy itself, and `data` must not be null
        /// because its length is read.
        /// </summary>
        private void SendRegDataToHW(UInt32 dataAddr, Byte[] data, String strTag)
        {
            // The address is split into two 16-bit halves for the request; for example, 0x1B000300
            // gives a high half of 0x1B00 and a low half of 0x0300.
            UInt16 dataAddrH = (UInt16)(dataAddr >> 16);
            UInt16 dataAddrL = (UInt16)dataAddr;
            // Every write, whatever its tag, completes through `CompleteRequestSendExtendData`,
            // which uses the tag to choose a success message.
            PackageRequestWriteData packageRequestWriteData = new PackageRequestWriteData(
                this.SelectedPortName,
                254,
                255,
                1,
                255,
                65535,
                dataAddrH,
                dataAddrL,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag,
                false,
                data,
                data.Length,
                null,
                new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData)
            );
            this.ServerProxy.SendRequestWriteData(packageRequestWriteData);
        }
        /// <summary>
        /// Completion callback for every write made here; it may arrive off the UI thread, so it
        /// re-enters itself through `Invoke` before touching any control.
        /// </summary>
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            String text;
            if (!base.InvokeRequired)
            {
                text = String.Empty;
                // A write counts as successful only when the ack code is 0, the communication
                // result is `Succeed` and the package result is `ok`; otherwise the error box is
                // shown whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Succeed && e.Request.PackResult == PackageResults.ok)
                {
                    // An empty string is passed in, and `languageDeal` replaces it with the
                    // localized text for the tag.
                    this.languageDeal(e, text);
                    return;
                }
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out text))
                {
                    text = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // Off the UI thread, the same handler is invoked again on the control's thread with
            // the original sender and args, where it takes the branch above.
            CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(this.CompleteRequestSendExtendData);
            base.Invoke(d, new Object[]
            {
                sender,
                e
            });
        }
        /// <summary>
        /// Shows the success message that matches the request tag; tags it does not know, including
        /// the empty tag of register-block writes, produce no message.
        /// </summary>
        public void languageDeal(CompletePackageRequestEventArgs e, String msg)
        {
            // A full special-group send reports its own success text, falling back to a built-in
            // string when the language key is missing.
            if (e.Request.Tag == "SendExtendDataSuccessful")
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // The bad-point reset also re-enables `checkBox_BadPointClear`; this is the only place
            // in this file where that checkbox is enabled.
            if (e.Request.Tag == "RemovePointResetCmd")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out msg))
                {
                    msg = "开路检测执行成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                this.checkBox_BadPointClear.Enabled = true;
            }
        }
    }
}
