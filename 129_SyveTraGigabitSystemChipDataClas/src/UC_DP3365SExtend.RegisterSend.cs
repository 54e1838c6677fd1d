/*
 * Moves a chip's extended register settings between the form controls and the hardware.
 * UpdateOrdinaryUI copies the shared _extendProperty model into the ordinary-mode controls.
 * SaveDataParam reads the controls back into that model and then reapplies the scan-board values.
 * SendRegData turns the model into byte groups and writes them through SendRegDataToHW. Every
 * write finishes in CompleteRequestSendExtendData on the UI thread, where the request tag picks
 * the next step, so bad-point removal runs as a chain of writes that each start only after the
 * previous one succeeded. _chipName and _highGrayMode are cached when bad-point removal is toggled
 * and read again when that chain ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_DP3365SExtend : UC_ChipExtendBase, IChipGroupMember
    {
        #region Public Functions
        /// <summary>
        /// Fills every ordinary-mode control from _extendProperty and its three colour channels. It
        /// then derives the current-gain and resistor displays from the values it has just set.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // All four objects are read on nearly every line below, so a missing channel leaves
            // the controls unchanged. The return comes before the handlers are detached, so it
            // cannot leave them unsubscribed.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            // Detaches the value-changed handlers while values are set from code. Without this,
            // each programmatic assignment would run the R/G/B handlers as if the user had edited
            // the control. The same handlers are attached again at the end of the method.
            numericUpDown_RGammaSmooth.ValueChanged -= NumericUpDownR_ValueChanged;
            numericUpDown_GGammaSmooth.ValueChanged -= NumericUpDownG_ValueChanged;
            numericUpDown_BGammaSmooth.ValueChanged -= NumericUpDownB_ValueChanged;

            numericUpDown_gammaredLow.ValueChanged -= NumericUpDownR_ValueChanged;
            numericUpDown_gammagreenLow.ValueChanged -= NumericUpDownG_ValueChanged;
            numericUpDown_gammablueLow.ValueChanged -= NumericUpDownB_ValueChanged;

            SetComBoxControlValue(comboBox_IsExternalResistor, _extendProperty.IsExternalResistor);
            SetComBoxControlValue(ComboBox_RConstantCurrentOutputInflectPointLevel, _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_GConstantCurrentOutputInflectPointLevel, _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_BConstantCurrentOutputInflectPointLevel, _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel);

            checkBox_LowAshColorR.Checked = _extendProperty.RedProperty.OpenAdd;
            checkBox_LowAshColorG.Checked = _extendProperty.GreenProperty.OpenAdd;
            checkBox_LowAshColorB.Checked = _extendProperty.BlueProperty.OpenAdd;

            // The index range depends on the red channel's Beip flag alone: 32 when it is set, 16
            // otherwise. The same range applies to all three colours.
            int maxIndex = _extendProperty.RedProperty.Beip ? 32 : 16;

            // The maxima are set before the gamma values below are written, so those values are
            // checked against the range for the current Beip setting and not an older one.
            numericUpDown_gammablueLow.Maximum = numericUpDown_gammagreenLow.Maximum = numericUpDown_gammaredLow.Maximum = maxIndex;

            numericUpDown_BGammaSmooth.Maximum = numericUpDown_GGammaSmooth.Maximum = numericUpDown_RGammaSmooth.Maximum = maxIndex;

            //获取平滑低阈值，0则为关闭
            checkBox_gShadowEliminationEnable_2.Checked = GetGammaSmoth(_extendProperty.RedProperty) > 0;
            checkBox_gShadowEliminationEnable_3.Checked = GetGammaSmoth(_extendProperty.GreenProperty) > 0;
            checkBox_gShadowEliminationEnhanced.Checked = GetGammaSmoth(_extendProperty.BlueProperty) > 0;

            //驱动电流范围与输入内容改变而改变
            UpdateCurrentOutputRange();

            // The channel order is the same in every triple below: red, then green, then blue.
            SetNumericUpDownControlValue(numericUpDown_RLowGrayPittingOptimization, _extendProperty.RedProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayPittingOptimization, _extendProperty.GreenProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayPittingOptimization, _extendProperty.BlueProperty.LowGrayPittingOptimization);

            // GetGammaSmoth was already used above to set the enable boxes, so each check box and
            // its numeric control reflect the same source value.
            SetNumericUpDownControlValue(numericUpDown_RGammaSmooth, GetGammaSmoth(_extendProperty.RedProperty));
            SetNumericUpDownControlValue(numericUpDown_GGammaSmooth, GetGammaSmoth(_extendProperty.GreenProperty));
            SetNumericUpDownControlValue(numericUpDown_BGammaSmooth, GetGammaSmoth(_extendProperty.BlueProperty));
            // Changes runs only after both the check box and its paired smooth control hold their
            // new values.
            Changes(checkBox_gShadowEliminationEnable_2, numericUpDown_RGammaSmooth);
            Changes(checkBox_gShadowEliminationEnable_3, numericUpDown_GGammaSmooth);
            Changes(checkBox_gShadowEliminationEnhanced, numericUpDown_BGammaSmooth);

            SetNumericUpDownControlValue(numericUpDown_gammaredLow, _extendProperty.RedProperty.GammaSmoothLow);
            SetNumericUpDownControlValue(numericUpDown_gammagreenLow, _extendProperty.GreenProperty.GammaSmoothLow);
            SetNumericUpDownControlValue(numericUpDown_gammablueLow, _extendProperty.BlueProperty.GammaSmoothLow);

            //消隐灰阶等级
            SetNumericUpDownControlValue(numericUpDown_REliminateShadowLevel, _extendProperty.RedProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowLevel, _extendProperty.GreenProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowLevel, _extendProperty.BlueProperty.EliminateShadowLevel);

            //消隐使能信号
            checkBox_rShadowEliminationEnhanced.Checked = _extendProperty.RedProperty.EliminateShadowLevelEnable;
            checkBox_rShadowEliminationEnable_2.Checked = _extendProperty.GreenProperty.EliminateShadowLevelEnable;
            checkBox_rShadowEliminationEnable_3.Checked = _extendProperty.BlueProperty.EliminateShadowLevelEnable;

            // The control names here do not match the fields they show. Each triple is mapped by
            // position to the red, green and blue CouplingOptimization fields, so keep that order
            // if the controls are renamed or moved.
            checkBox_BlueStar.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;
            checkBox_BOpenCircuitProtection.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;
            checkBox_enableEnhanceFirsScan.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;

            checkBox_EnableCouplingR.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingG.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingB.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationLevel, _extendProperty.RedProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationLevel, _extendProperty.GreenProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationLevel, _extendProperty.BlueProperty.CouplingOptimizationLevel);

            // The raw register coefficient is converted to decimal and passed through
            // UpdateCoefficientByReg before it is shown. The control therefore shows the converted
            // value, not the raw register value.
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.RedProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.GreenProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationCoefficient, UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.BlueProperty.CouplingOptimizationCoefficient)));

            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.CouplingOptimizationOneEnable;
            checkBox_GCurrentWork.Checked = _extendProperty.GreenProperty.CouplingOptimizationOneEnable;
            checkBox_GEnableCouplingEnhan.Checked = _extendProperty.BlueProperty.CouplingOptimizationOneEnable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);

            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnable;
            checkBox_GOpenCircuitProtection.Checked = _extendProperty.GreenProperty.CouplingOptimizationTwoEnable;
            checkBox_GradientOptimization.Checked = _extendProperty.BlueProperty.CouplingOptimizationTwoEnable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo, _extendProperty.RedProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo, _extendProperty.GreenProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo, _extendProperty.BlueProperty.CouplingOptimizationTwo);

            SetNumericUpDownControlValue(numericUpDown_LowGrayR, _extendProperty.RedProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_LowGrayG, _extendProperty.GreenProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_LowGrayB, _extendProperty.BlueProperty.LowGray);

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowMoment, _extendProperty.RedProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowMoment, _extendProperty.GreenProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowMoment, _extendProperty.BlueProperty.EliminateShadowMoment);

            SetNumericUpDownControlValue(numericUpDown_REliminateShadowTime, _extendProperty.RedProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowTime, _extendProperty.GreenProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowTime, _extendProperty.BlueProperty.EliminateShadowTime);

            SetNumericUpDownControlValue(numericUpDown_RCurrentGainTwo, _extendProperty.RedProperty.CurrentGainTwo);
            SetNumericUpDownControlValue(numericUpDown_GCurrentGainTwo, _extendProperty.GreenProperty.CurrentGainTwo);
            SetNumericUpDownControlValue(numericUpDown_BCurrentGainTwo, _extendProperty.BlueProperty.CurrentGainTwo);

            checkBox_GradientoptimizationProR.Checked = _extendProperty.RedProperty.LowGrayDisplayEffectEnhance;
            checkBox_GradientoptimizationProG.Checked = _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance;
            checkBox_GradientoptimizationProB.Checked = _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance;
            // A BlackScreenDynamicConserveEnergy value of 0 means the feature is off. Any value
            // above 0 checks the box, shows the combo box and hides the text box.
            var energyMode = _extendProperty.BlackScreenDynamicConserveEnergy;
            bool status = energyMode > 0;
            checkBox_GreenStar.Checked = status;
            _extendProperty.BlackScreenDynamicConserveEnergy = energyMode;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !status;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = status;
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantR, _extendProperty.WithourResistantRedGainOne);
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantG, _extendProperty.WithourResistantGreenGainOne);
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantB, _extendProperty.WithourResistantBlueGainOne);
            // The combo index is the stored mode minus one, because mode 0 is shown by the
            // unchecked box and not by a combo entry. For example, a stored value of 3 selects
            // combo index 2.
            if (status)
            {
                SetComBoxControlValue(ComboBox_BlackScreenDynamicConserveEnergy, (_extendProperty.BlackScreenDynamicConserveEnergy - 1));
            }

            checkBox_OpenCurrentHalvedR.Checked = _extendProperty.RedProperty.CouplingOptimizationLevelEn;
            checkBox_OpenCurrentHalvedG.Checked = _extendProperty.GreenProperty.CouplingOptimizationLevelEn;
            checkBox_OpenCurrentHalvedB.Checked = _extendProperty.BlueProperty.CouplingOptimizationLevelEn;
            SetNumericUpDownControlValue(numericUpDown_ROpenFast, _extendProperty.RedProperty.OpenFaster);
            SetNumericUpDownControlValue(numericUpDown_GOpenFast, _extendProperty.GreenProperty.OpenFaster);
            SetNumericUpDownControlValue(numericUpDown_BOpenFast, _extendProperty.BlueProperty.OpenFaster);

            checkBox_SetConfig.Checked = _extendProperty.RemoveBadPoints;
            // The bad-point button is enabled only while the RemoveBadPoints option is on.
            // CheckBox_RemoveBadPoints_Click follows the same rule.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_SetConfig.Checked;

            // Gain 1 is refreshed in both branches. Gain 2 is refreshed only when the first
            // resistor option is selected.
            SetCurrentGain1();

            // Index 0 of the resistor combo sets IsOpenNoRes to false. Any other index sets it to
            // true and shows per-channel values computed from the gain fields.
            if (comboBox_IsExternalResistor.SelectedIndex == 0)
            {
                _extendProperty.IsOpenNoRes = false;
                SetCurrentGain2();
            }
            else
            {
                _extendProperty.IsOpenNoRes = true;
                // The value is 18600 × WithourResistantGainOne × 0.01 / ((1 + 0.5 × inflect level)
                // × (70 + 0.4 × (CurrentGainTwo − 32)) × GainNo), rounded to three places.
                // Example: gain one 100, level 0, CurrentGainTwo 32 and GainNo 1 give 18600 / 70 =
                // 265.714, which is then clamped to the control's range.
                SetNumericUpDownControlValueWithDouble(numericUpDown_Res, Math.Round(18600d * _extendProperty.WithourResistantRedGainOne * 0.01f / ((1 + 0.5 * _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (_extendProperty.RedProperty.CurrentGainTwo - 32)) * _extendProperty.RedGainNo), 3));
                SetNumericUpDownControlValueWithDouble(numericUpDown_Ges, Math.Round(18600d * _extendProperty.WithourResistantGreenGainOne * 0.01f / ((1 + 0.5 * _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (_extendProperty.GreenProperty.CurrentGainTwo - 32)) * _extendProperty.GreenGainNo), 3));
                SetNumericUpDownControlValueWithDouble(numericUpDown_Bes, Math.Round(18600d * _extendProperty.WithourResistantBlueGainOne * 0.01f / ((1 + 0.5 * _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (_extendProperty.BlueProperty.CurrentGainTwo - 32)) * _extendProperty.BlueGainNo), 3));
            }

            // Attaches the handlers again so that edits made by the user after this point are
            // handled as usual.
            numericUpDown_RGammaSmooth.ValueChanged += NumericUpDownR_ValueChanged;
            numericUpDown_GGammaSmooth.ValueChanged += NumericUpDownG_ValueChanged;
            numericUpDown_BGammaSmooth.ValueChanged += NumericUpDownB_ValueChanged;

            numericUpDown_gammaredLow.ValueChanged += NumericUpDownR_ValueChanged;
            numericUpDown_gammagreenLow.ValueChanged += NumericUpDownG_ValueChanged;
            numericUpDown_gammablueLow.ValueChanged += NumericUpDownB_ValueChanged;
        }
        /// <summary>
        /// Writes a double into a NumericUpDown and clamps it to the control's range. Controls of
        /// any other type are ignored.
        /// </summary>
        public void SetNumericUpDownControlValueWithDouble(Control ctrl, double realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numericUpDown = (NumericUpDown)ctrl;

                // The bounds are cast to int, so any fractional part of Minimum or Maximum is
                // dropped before the comparison.
                int minValue = (int)numericUpDown.Minimum;
                int maxValue = (int)numericUpDown.Maximum;

                if (realValue < minValue)
                {
                    numericUpDown.Value = minValue;
                }
                else if (realValue > maxValue)
                {
                    numericUpDown.Value = maxValue;
                }
                else
                {
                    numericUpDown.Value = (decimal)realValue;
                }

                // Sets Text to the same value so that the displayed text matches Value right away.
                numericUpDown.Text = numericUpDown.Value.ToString();
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// Saves the UI into the model, then writes two byte groups to two fixed register
        /// addresses. A group that comes back null is skipped.
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // 1.先保存下参数
            SaveDataParam();

            // 2.参数设置
            byte[] data = _extendProperty.GetFourthGroupBytes();

            if (data != null)
            {
                // The empty tag means that a successful write of this group shows no message. A
                // failed write still shows the failure box.
                SendRegDataToHW(0x020000F5, data, string.Empty);
            }

            // 3.发送消隐灰阶相关的参数设置
            data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // This tag is the only one in the callback that shows the general "send
                // successful" message, so one confirmation is shown for the whole send.
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// Restores the chip defaults after the user confirms with OK. Cancel leaves the model and
        /// the UI unchanged.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            //{ 提示信息：是否恢复所有参数到默认值？}
            string message = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, message, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (dr == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                // Applying the defaults may overwrite the scan-board fields. Reapplying them right
                // after keeps the model tied to this control's current scan settings.
                ResetScanPropParams();
                // The visible panel decides both which UI is refreshed and the mode that is
                // stored. SaveDataParam later uses that stored mode to choose which UI it reads
                // from.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Reads the panel that matches IsAdvancedMode into the model. Scan-board values are
        /// reapplied last, so those fields always come from the scan settings and not from the UI.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            ResetScanPropParams();
        }

        /// <summary>
        /// Copies the module scan type and the cached refresh, grey-depth, GCLK-coefficient and
        /// high-grey-refresh values into the model before byte groups are built from it.
        /// </summary>
        private void ResetScanPropParams()
        {
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.DisplayRefreshRate = _displayRefreshRate;
            _extendProperty.LineGraydepth = _lineGraydepth;
            _extendProperty.GclkFrequencyCoefficient = _gclkFrequencyCoefficient;
            _extendProperty.HighGrayIndependentRefresh = _highGrayIndependentRefresh;
        }

        /// <summary>
        /// Checks that an edited register cell holds a hex value from 0x0000 to 0xFFFF. A cell that
        /// fails the check is reset to "0000" and a localized warning is shown.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string strHint;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strHint))
            {
                //{ 格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）}
                strHint = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // The value is parsed as base-16. Input such as "FFFFFFFF" parses to −1 and is
                // caught by the lower bound. "10000" parses to 65536 and fails the upper bound. A
                // valid value is left exactly as typed.
                int itemp = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (itemp < 0x000 || itemp > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strHint, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strHint, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Splits a 32-bit register address into a block (the high 16 bits) and an address (the low
        /// 16 bits). For example, 0x1B000000 becomes block 0x1B00 and address 0x0000. The other
        /// packet fields are fixed.
        /// </summary>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            ushort block = (ushort)(dataAddr >> 16);
            ushort address = (ushort)(dataAddr);

            // data.Length is read here, so data must not be null. The tag is carried on the
            // request and decides what CompleteRequestSendExtendData does after the write.
            PackageRequestWriteData req = new PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF, 0x01, 0xFF, 0xFFFF,
                                                                 block, address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                 strTag, false, data, data.Length, null, CompleteRequestSendExtendData);

            ServerProxy.SendRequestWriteData(req);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive on a thread other than the UI thread. Invoke runs this same
            // handler on the UI thread before any control or message box is used.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler cb = CompleteRequestSendExtendData;
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                string strResult = string.Empty;
                // A write counts as successful only if all three checks pass: ack code 0, comm
                // result Ok and package result ok. Otherwise the failure message is shown and no
                // further write in a chain is sent.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strResult))
                        {
                            //{ 发送成功！}
                            strResult = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, string.Empty, MessageBoxButtons.OK);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // Turning bad-point removal off is confirmed with a message. Turning it on
                        // shows nothing here.
                        if (!checkBox_SetConfig.Checked)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out strResult))
                            {
                                //{ 取消去除坏点功能成功！}
                                strResult = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, string.Empty, MessageBoxButtons.OK);
                        }
                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                        SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {
                        SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        SendFifthReg();
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {
                        // After the fifth group, the chain calls CustomTransform.Delay and then
                        // writes the single byte 0x02 to block 0x0100, address 0x009E. That write
                        // is tagged so the next callback finishes the sequence.
                        CustomTransform.Delay(200, 5);
                        SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
                    }

                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        // Uses the chip name and mode cached by CheckBox_RemoveBadPoints_Click.
                        // For that chip in mode 0, the model's high-grey refresh field is set back
                        // to 0 once removal is done.
                        if (_chipName == "DP3367S" && _highGrayMode == 0)
                        {
                            _extendProperty.HighGrayIndependentRefresh = 0;
                        }

                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strResult))
                        {
                            //{ 去除成功！}
                            strResult = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, string.Empty, MessageBoxButtons.OK);
                        // The option check box is enabled again only at the end of a successful
                        // chain. A failed step leaves its enabled state as it was.
                        checkBox_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strResult))
                    {
                        //{ 发送失败！}
                        strResult = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strResult, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        /// <summary>
        /// Writes the enable byte to one register: 0x5 when the option is checked and 0x4 when it
        /// is not. The empty tag means only a failure is reported.
        /// </summary>
        private void CheckBox_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            bool status = checkBox_SetConfig.Checked;
            if (status)
            {
                SendRegDataToHW(0x020001A9, new byte[] { 0x5 }, string.Empty);
            }
            else
            {
                SendRegDataToHW(0x020001A9, new byte[] { 0x4 }, string.Empty);
            }

            // The product model is read from the chip group and cached in _chipName, together with
            // the current high-grey mode, because the completion callback checks both later.
            ChipGroupStrategy chipGroup = ChipCoreDP3365S.GetChipGroupStrategy(376);
            _chipName = chipGroup.Order<IChipGroupMember, string>(this, EnumBehaviourType.ProductModel).FirstOrDefault().Value;
            _highGrayMode = _extendProperty.HighGrayIndependentRefresh;
            // The model field is changed only long enough to build register index 10 and is then
            // restored, so later sends from the model keep the user's mode.
            if (_chipName == "DP3367S" && _highGrayMode == 0)
            {
                _extendProperty.HighGrayIndependentRefresh = 2;/*把高灰刷新方式设为independent refresh各区像素独立显示，3367S芯片之间互相不影响，去除坏点之前需要设为2去除坏点*/
                SendRegDataToHW(0x02000158, _extendProperty.GetRegDataByIndex(10), string.Empty);/*单独发送高灰独立刷新的那个寄存器，设好后再设为auto case刷新*/
                _extendProperty.HighGrayIndependentRefresh = (byte)_highGrayMode;
            }
            // Keeps the removal button and the model's RemoveBadPoints flag in step with the check
            // box.
            crystalButton_GetRidOfTheBadPoints.Enabled = status;
            _extendProperty.RemoveBadPoints = status;
            string message;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out message))
            {
                message = "正在发送数据，请稍后...";
            }

            // Runs SendBadPointEnToHW as one serial background command with a localized progress
            // message. It receives the proxy, port, gain control, model and check state in that
            // order, and a reply counts as success only when it is ReplyPackageResult.Success.
            var tuple = Global.AsyncCommandTemplateMethod(new List<Func<object[], ResultData>>()
            {
                SendBadPointEnToHW
            }, new List<string>()
            {
                message
            }, res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }, new object[]{ServerProxy, SelectedPortName, uC_ChipCurrentGain2, _extendProperty, checkBox_SetConfig.Checked},
            ParentForm, false, AsyncCommandType.Serial);
        }
        #endregion
    }
}
