/*
 * Gathers the chip settings the user edits on this control and keeps the on-screen feedback in
 * step with requests sent to the hardware. Values move from two sources into the shared
 * `_extendProperty` object: a register grid for the advanced view, read as hex, and the many
 * per-colour controls of the ordinary view. `SendDataToHW` hands `SendToHW` to the asynchronous
 * template together with an argument array. `SendToHW` then sends the address, tag and bytes as a
 * broadcast command. When a request completes, `CompleteRequestDealing` comes back onto the UI
 * thread and shows a localized success or failure box, chosen by the request's tag. Localized
 * texts come from `LanguageTable`, and each lookup falls back to a built-in literal when the key
 * is missing.
 */
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ICND3069Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 完成请求处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A false `InvokeRequired` means the call is already on the thread that owns the
            // control, so message boxes can be shown directly; otherwise the else branch re-enters
            // this same method through `Invoke`.
            if (InvokeRequired == false)
            {
                string strTemp = string.Empty;
                // All three checks must pass for success: `AckCode` 0, `CommResult` Ok and
                // `PackResult` ok. If any one fails, the generic failure box is shown whatever the
                // tag is.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Tags are compared as exact strings. A successful request whose tag matches
                    // none of the three cases below shows no message at all.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strTemp))
                            strTemp = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);                        
                    }
                    if (e.Request.Tag == "SendResetData")
                    {
                        if (!CustomTransform.GetLanguageString("SendResetData", LanguageTable, out strTemp))
                            strTemp = "重置成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strTemp))
                            strTemp = "去除坏点成功！";
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // One shared failure text is used for every tag, so the user is not told which
                    // command failed.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strTemp))
                        strTemp = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // The method is wrapped in a `CompletePackageRequestEventHandler` delegate so
                // `Invoke` can marshal the original sender and event arguments onto the UI thread.
                // There the `InvokeRequired` check takes the first branch.
                CompletePackageRequestEventHandler handler = CompleteRequestDealing;
                Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 高级模式：显示控件组；普通模式：隐藏控件组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_Expert_VisibleChanged(object sender, EventArgs e)
        {
            string strTemp = string.Empty;
            // The button shows the mode it will switch to, not the current one. While the expert
            // panel is visible the label offers the ordinary mode, and while it is hidden it
            // offers the advanced mode.
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strTemp))
                    strTemp = "普通模式";
            }
            else
            if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strTemp))
                strTemp = "高级模式";
            crystalButton_Advance.Text = strTemp;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // `GetLangControlText` returns the table entry for `MessageBoxContent`, or the given
            // default text when there is none. Nothing changes unless the user confirms with OK.
            string strMessage = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // The order matters. The scan-board parameters are passed in first, then the
                // register defaults are applied. `ResetScanBdPropData` runs last, so scan type,
                // refresh count, clock frequencies and subfield end up copied from `_scanBdProp`
                // and the current gclk fields, whatever the default step wrote.
                _extendProperty.UpdateParamer(_scanBdProp);
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // `IsAdvancedMode` is set to match whichever panel is showing, and only that view
                // is refreshed from the restored values.
                if (panel_Expert.Visible == true)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Red：循环耦合优化使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_REnableCouplingToAdjust_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_REnableCouplingToAdjustTime.Location = new System.Drawing.Point(numericUpDown_REnableCouplingToAdjustTime.Location.X, numericUpDown_REnableCouplingToAdjustTime.Location.Y);
            checkBox_RCouplingTimeImprove.Location = new System.Drawing.Point(checkBox_RCouplingTimeImprove.Location.X, checkBox_RCouplingTimeImprove.Location.Y);
            // The chained assignment runs right to left. The check state is stored in the red
            // channel's `EnableCouplingToAdjustOne`, and that same bool then shows or hides both
            // the time spinner and the time-improve checkbox. Unchecking hides them, but their
            // values are still read by `GetDataFromOrdinary`.
            checkBox_RCouplingTimeImprove.Visible = numericUpDown_REnableCouplingToAdjustTime.Visible = _extendProperty.RedProperty.EnableCouplingToAdjustOne = checkBox_REnableCouplingToAdjust.Checked;
        }

        /// <summary>
        /// Green：循环耦合优化使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GEnableCouplingToAdjust_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_GEnableCouplingToAdjustTime.Location = new System.Drawing.Point(numericUpDown_GEnableCouplingToAdjustTime.Location.X, numericUpDown_GEnableCouplingToAdjustTime.Location.Y);
            checkBox_GCouplingTimeImprove.Location = new System.Drawing.Point(checkBox_GCouplingTimeImprove.Location.X, checkBox_GCouplingTimeImprove.Location.Y);
            // Green counterpart of the red handler: the check state sets
            // `GreenProperty.EnableCouplingToAdjustOne` and shows or hides the green time spinner
            // and time-improve checkbox.
            checkBox_GCouplingTimeImprove.Visible = numericUpDown_GEnableCouplingToAdjustTime.Visible = _extendProperty.GreenProperty.EnableCouplingToAdjustOne = checkBox_GEnableCouplingToAdjust.Checked;
        }

        /// <summary>
        /// Blue：循环耦合优化使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_BEnableCouplingToAdjust_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_BEnableCouplingToAdjustTime.Location = new System.Drawing.Point(numericUpDown_BEnableCouplingToAdjustTime.Location.X, numericUpDown_BEnableCouplingToAdjustTime.Location.Y);
            checkBox_BCouplingTimeImprove.Location = new System.Drawing.Point(checkBox_BCouplingTimeImprove.Location.X, checkBox_BCouplingTimeImprove.Location.Y);
            // Blue counterpart: the check state sets `BlueProperty.EnableCouplingToAdjustOne` and
            // shows or hides the blue time spinner and time-improve checkbox.
            checkBox_BCouplingTimeImprove.Visible = numericUpDown_BEnableCouplingToAdjustTime.Visible = _extendProperty.BlueProperty.EnableCouplingToAdjustOne = checkBox_BEnableCouplingToAdjust.Checked;
        }

        #region 数据操作
        /// <summary>
        /// 多语言
        /// </summary>
        private void Translate()
        {
            // With no language table, every array keeps its current text. Each lookup passes the
            // current entry as its default, so a missing key leaves that entry unchanged.
            if (LanguageTable != null)
            {
                // `_strRegistor` needs at least four entries: the register-ID header followed by
                // red, green and blue. This matches the grid layout read by `GetDataFromAdvaced`,
                // where cells 1 to 3 hold the red, green and blue values.
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

                // `_strBlackScreenEnergySaving` needs three entries (indices 0 to 2) and
                // `_strDisplayMode` needs two (indices 0 and 1).
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "PerformancePriority", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "SavingEnergyPriority", _strBlackScreenEnergySaving[2]);

                _strDisplayMode[0] = GetLangControlText(LanguageTable, "FrameSynchronizationMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "ToFrameIntervalMode", _strDisplayMode[1]);
            }
        }

        /// <summary>
        /// 从高级模式获取数据
        /// </summary>
        private void GetDataFromAdvaced()
        {
            // If the grid does not exist, the register values in `_extendProperty` are left
            // untouched.
            if (dataGridView_RegistorList == null)
                return;

            // Grid row i is written to index i of each colour's `RegValue`, so those arrays must
            // be at least `RowCount` long.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dr = dataGridView_RegistorList.Rows[i];                
                // Cells are parsed as base-16 text; for example, "00FF" becomes 255 and "1A2B"
                // becomes 6699. Text that is not hex or is above FFFF makes `Convert.ToUInt16`
                // throw, and nothing here catches it. A null cell value fails at `ToString`.
                // `DataGridView_RegistorList_CellEndEdit` resets bad edits to "0000" as the user
                // makes them.
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(dr.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(dr.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(dr.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 从普通模式获取数据
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Each `NumericUpDown` value is a decimal. The explicit byte cast drops the fraction
            // (3.7 becomes 3) and throws `OverflowException` for values outside 0 to 255, so each
            // control's range must fit the target type.
            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numericUpDown_RShadowEliminationLevel1.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numericUpDown_GShadowEliminationLevel1.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numericUpDown_BShadowEliminationLevel1.Value;

            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;

            // A single shared control supplies the low-grey uniformity for all three colours, so
            // they always receive the same value.
            _extendProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;

            _extendProperty.RedProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_RTheFirstSweepDarkCompensation.Value;
            _extendProperty.GreenProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_GTheFirstSweepDarkCompensation.Value;
            _extendProperty.BlueProperty.TheFirstSweepDarkCompensation = (byte)numericUpDown_BTheFirstSweepDarkCompensation.Value;
                       
            // One checkbox sets `TheFirstLineEn` for red, green and blue together.
            _extendProperty.RedProperty.TheFirstLineEn= _extendProperty.GreenProperty.TheFirstLineEn= _extendProperty.BlueProperty.TheFirstLineEn = checkBox_TheFirstLineEn.Checked;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Value;

            _extendProperty.RedProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_RTheFirstLineEn1.Value;
            _extendProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_GTheFirstLineEn1.Value;
            _extendProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTuning1 = (byte)numericUpDown_BTheFirstLineEn1.Value;

            // Coupling enable is likewise shared: one checkbox feeds all three colours.
            _extendProperty.RedProperty.EnableCoupling = _extendProperty.GreenProperty.EnableCoupling = _extendProperty.BlueProperty.EnableCoupling = checkBox_CoupledEnhancementModeEn.Checked;

            // These coupling values are cast to `UInt16` instead of byte, so their spinners may
            // range up to 65535.
            _extendProperty.RedProperty.CouplingToAdjustOne = (UInt16)numericUpDown_RCouplingOptimization1.Value;
            _extendProperty.GreenProperty.CouplingToAdjustOne = (UInt16)numericUpDown_GCouplingOptimization1.Value;
            _extendProperty.BlueProperty.CouplingToAdjustOne = (UInt16)numericUpDown_BCouplingOptimization1.Value;

            // Each colour keeps its own enable flag and its own time value. The flags are the same
            // ones the `CheckedChanged` handlers above write.
            _extendProperty.RedProperty.EnableCouplingToAdjustOne = checkBox_REnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjustOne = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjustOne = checkBox_BEnableCouplingToAdjust.Checked;
            _extendProperty.RedProperty.EnableCouplingToAdjustOneTime = (UInt16)numericUpDown_REnableCouplingToAdjustTime.Value;
            _extendProperty.GreenProperty.EnableCouplingToAdjustOneTime = (UInt16)numericUpDown_GEnableCouplingToAdjustTime.Value;
            _extendProperty.BlueProperty.EnableCouplingToAdjustOneTime = (UInt16)numericUpDown_BEnableCouplingToAdjustTime.Value;

            _extendProperty.RedProperty.CouplingToAdjustTwo = (byte)numericUpDown_REnableCouplingToAdjust2.Value;
            _extendProperty.GreenProperty.CouplingToAdjustTwo = (byte)numericUpDown_GEnableCouplingToAdjust2.Value;
            _extendProperty.BlueProperty.CouplingToAdjustTwo = (byte)numericUpDown_BEnableCouplingToAdjust2.Value;
            // Each colour's second coupling enable comes from its own checkbox, used exactly as
            // named: `checkBox_GEnableCouplingEnhan` for red, `checkBox_GCurrentWork` for green
            // and `checkBox_BlueStar` for blue.
            _extendProperty.RedProperty.EnableCouplingToAdjustTwo = checkBox_GEnableCouplingEnhan.Checked;
            _extendProperty.GreenProperty.EnableCouplingToAdjustTwo = checkBox_GCurrentWork.Checked;
            _extendProperty.BlueProperty.EnableCouplingToAdjustTwo = checkBox_BlueStar.Checked;
            _extendProperty.RedProperty.EnableCouplingToAdjustTwoTime = (UInt16)numericUpDown_RCouplingOptimizationTwoEnhanceTime.Value;
            _extendProperty.GreenProperty.EnableCouplingToAdjustTwoTime = (UInt16)numericUpDown_GCouplingOptimizationTwoEnhanceTime.Value;
            _extendProperty.BlueProperty.EnableCouplingToAdjustTwoTime = (UInt16)numericUpDown_BCouplingOptimizationTwoEnhanceTime.Value;
            
            _extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_RLowAshColorCastCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_GLowAshColorCastCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_BLowAshColorCastCompensation.Value;
                       
            _extendProperty.RedProperty.LowAshColorCastCompensationOne = (byte)numericUpDown_RLowAshColorCastCompensation1.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationOne = (byte)numericUpDown_GLowAshColorCastCompensation1.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationOne = (byte)numericUpDown_BLowAshColorCastCompensation1.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationTwo  = (byte)numericUpDown_RLowAshColorCastCompensationTwo.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationTwo = (byte)numericUpDown_GLowAshColorCastCompensationTwo.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationTwo = (byte)numericUpDown_BLowAshColorCastCompensationTwo.Value;
                      
            _extendProperty.RedProperty.LowAshLevelCompensationOne = (byte)numericUpDown_RLowAshLevelCompensationOne.Value;
            _extendProperty.GreenProperty.LowAshLevelCompensationOne = (byte)numericUpDown_GLowAshLevelCompensationOne.Value;
            _extendProperty.BlueProperty.LowAshLevelCompensationOne = (byte)numericUpDown_BLowAshLevelCompensationOne.Value;
                     
            _extendProperty.RedProperty.LowAshLevelCompensationTwo = (byte)numericUpDown_RLowAshLevelCompensationTwo.Value;
            _extendProperty.GreenProperty.LowAshLevelCompensationTwo = (byte)numericUpDown_GLowAshLevelCompensationTwo.Value;
            _extendProperty.BlueProperty.LowAshLevelCompensationTwo = (byte)numericUpDown_BLowAshLevelCompensationTwo.Value;
                      
            _extendProperty.RedProperty.LowAshLevelCompensationThree = (byte)numericUpDown_RLowAshLevelCompensationThree.Value;
            _extendProperty.GreenProperty.LowAshLevelCompensationThree = (byte)numericUpDown_GLowAshLevelCompensationThree.Value;
            _extendProperty.BlueProperty.LowAshLevelCompensationThree = (byte)numericUpDown_BLowAshLevelCompensationThree.Value;
                        
            _extendProperty.RedProperty.LowAshLevelCompensationFour = (byte)numericUpDown_RLowAshLevelCompensationFour.Value;
            _extendProperty.GreenProperty.LowAshLevelCompensationFour = (byte)numericUpDown_GLowAshLevelCompensationFour.Value;
            _extendProperty.BlueProperty.LowAshLevelCompensationFour = (byte)numericUpDown_BLowAshLevelCompensationFour.Value;



            // The `LowAshColorCastCompensationFive` to `Ten` properties are filled from the
            // spinners named `LowAshLevelCompensationFive` to `Ten`. Property number n reads
            // control number n for the same colour.
            _extendProperty.RedProperty.LowAshColorCastCompensationFive   = (byte)numericUpDown_RLowAshLevelCompensationFive.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationFive = (byte)numericUpDown_GLowAshLevelCompensationFive.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationFive  = (byte)numericUpDown_BLowAshLevelCompensationFive.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationSix   = (byte)numericUpDown_RLowAshLevelCompensationSix.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationSix = (byte)numericUpDown_GLowAshLevelCompensationSix.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationSix  = (byte)numericUpDown_BLowAshLevelCompensationSix.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationSeven   = (byte)numericUpDown_RLowAshLevelCompensationSeven.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationSeven = (byte)numericUpDown_GLowAshLevelCompensationSeven.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationSeven  = (byte)numericUpDown_BLowAshLevelCompensationSeven.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationEight   = (byte)numericUpDown_RLowAshLevelCompensationEight.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationEight = (byte)numericUpDown_GLowAshLevelCompensationEight.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationEight  = (byte)numericUpDown_BLowAshLevelCompensationEight.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationNine   = (byte)numericUpDown_RLowAshLevelCompensationNine.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationNine = (byte)numericUpDown_GLowAshLevelCompensationNine.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationNine  = (byte)numericUpDown_BLowAshLevelCompensationNine.Value;

            _extendProperty.RedProperty.LowAshColorCastCompensationTen   = (byte)numericUpDown_RLowAshLevelCompensationTen.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensationTen = (byte)numericUpDown_GLowAshLevelCompensationTen.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensationTen  = (byte)numericUpDown_BLowAshLevelCompensationTen.Value;


            _extendProperty.RedProperty.LowAshTwoLevelCompensationOne   = (byte)numericUpDown_RLowAshTwoLevelCompensationOne.Value;
            _extendProperty.GreenProperty.LowAshTwoLevelCompensationOne = (byte)numericUpDown_GLowAshTwoLevelCompensationOne.Value;
            _extendProperty.BlueProperty.LowAshTwoLevelCompensationOne  = (byte)numericUpDown_BLowAshTwoLevelCompensationOne.Value;

            _extendProperty.RedProperty.LowAshTwoLevelCompensationTwo   = (byte)numericUpDown_RLowAshTwoLevelCompensationTwo.Value;
            _extendProperty.GreenProperty.LowAshTwoLevelCompensationTwo = (byte)numericUpDown_GLowAshTwoLevelCompensationTwo.Value;
            _extendProperty.BlueProperty.LowAshTwoLevelCompensationTwo  = (byte)numericUpDown_BLowAshTwoLevelCompensationTwo.Value;

            _extendProperty.RedProperty.LowAshTwoLevelCompensationThree   = (byte)numericUpDown_RLowAshTwoLevelCompensationThree.Value;
            _extendProperty.GreenProperty.LowAshTwoLevelCompensationThree = (byte)numericUpDown_GLowAshTwoLevelCompensationThree.Value;
            _extendProperty.BlueProperty.LowAshTwoLevelCompensationThree  = (byte)numericUpDown_BLowAshTwoLevelCompensationThree.Value;

            _extendProperty.RedProperty.SlowlyOpen = (byte)numericUpDown_RSlowlyOpen.Value;
            _extendProperty.GreenProperty.SlowlyOpen = (byte)numericUpDown_GSlowlyOpen.Value;
            _extendProperty.BlueProperty.SlowlyOpen = (byte)numericUpDown_BSlowlyOpen.Value;

            // The slow-open enable flags come from the per-colour gradient optimization
            // checkboxes, one per colour.
            _extendProperty.RedProperty.SlowlyOpenEnable = checkBox_GradientoptimizationProR.Checked;
            _extendProperty.GreenProperty.SlowlyOpenEnable = checkBox_GradientoptimizationProG.Checked;
            _extendProperty.BlueProperty.SlowlyOpenEnable = checkBox_GradientoptimizationProB.Checked;

            _extendProperty.RedProperty.KneeVoltage = (byte)numericUpDown_RKneeVoltage.Value;
            _extendProperty.GreenProperty.KneeVoltage = (byte)numericUpDown_GKneeVoltage.Value;
            _extendProperty.BlueProperty.KneeVoltage = (byte)numericUpDown_BKneeVoltage.Value;

            _extendProperty.RedProperty.ElectricityAmend = (byte)numericUpDown_RElectricityAmend.Value;
            _extendProperty.GreenProperty.ElectricityAmend = (byte)numericUpDown_GElectricityAmend.Value;
            _extendProperty.BlueProperty.ElectricityAmend = (byte)numericUpDown_BElectricityAmend.Value;

            // Test gain enable is one checkbox shared by all three colours.
            _extendProperty.RedProperty.TestGainEn = _extendProperty.GreenProperty.TestGainEn = _extendProperty.BlueProperty.TestGainEn = checkBox_TestGainEn.Checked;

            // The selected index is stored directly as the setting value. In the default unchecked
            // context, a `SelectedIndex` of -1 (nothing selected) becomes 255.
            _extendProperty.RedProperty.BlackEnergySaving = (byte)comboBox_BlackScreenEnergySavingR.SelectedIndex;
            _extendProperty.GreenProperty.BlackEnergySaving = (byte)comboBox_BlackScreenEnergySavingG.SelectedIndex;
            _extendProperty.BlueProperty.BlackEnergySaving = (byte)comboBox_BlackScreenEnergySavingB.SelectedIndex;

            // The `SelectedIndexChanged` handler is detached while `IrefGain` is written and
            // reattached right after, so an index change raised during the write does not reach
            // it. The `-=` and `+=` pair must stay balanced, or the handler would be lost or
            // attached twice.
            comboBox_Iref.SelectedIndexChanged -= new EventHandler(comboBox_IrefR_SelectedIndexChanged);
            _extendProperty.IrefGain = (byte)comboBox_Iref.SelectedIndex;
            comboBox_Iref.SelectedIndexChanged += new EventHandler(comboBox_IrefR_SelectedIndexChanged);

            // The high refresh mode and bad-point removal enable are each copied to all three
            // colours from one control.
            _extendProperty.RedProperty.HighRefreshMode = _extendProperty.GreenProperty.HighRefreshMode = _extendProperty.BlueProperty.HighRefreshMode = (byte)numericUpDown_HighRefreshMode.Value;
            _extendProperty.RedProperty.EnableToRemoveBadPoints = _extendProperty.GreenProperty.EnableToRemoveBadPoints = _extendProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_BadPointClear.Checked;
            int byteR, byteG, byteB;
            // Each gain control returns three ints through out parameters. The first control fills
            // the normal red, green and blue gains, and the second fills the bad-pixel gains; the
            // same locals are reused between the two calls.
            uC_ChipCurrentGain1.GetCurrentGain(out byteR, out byteG, out byteB);
            _extendProperty.RedGain = byteR; _extendProperty.GreenGain = byteG; _extendProperty.BlueGain = byteB;
            uC_ChipCurrentGain2.GetCurrentGain(out byteR, out byteG, out byteB);
            _extendProperty.BadPixelRedGain = byteR; _extendProperty.BadPixelGreenGain = byteG; _extendProperty.BadPixelBlueGain = byteB;
     
            _extendProperty.RedProperty.CrossOptimization = checkBox_RCrossOptimization.Checked;
            _extendProperty.GreenProperty.CrossOptimization = checkBox_GCrossOptimization.Checked;
            _extendProperty.BlueProperty.CrossOptimization = checkBox_BCrossOptimization.Checked;
            // One horizontal-stripes checkbox sets the flag for all three colours.
            _extendProperty.RedProperty.HorizontalStripesImprove = checkBox_HorizontalStripesImprove.Checked;
            _extendProperty.GreenProperty.HorizontalStripesImprove = checkBox_HorizontalStripesImprove.Checked;
            _extendProperty.BlueProperty.HorizontalStripesImprove = checkBox_HorizontalStripesImprove.Checked;
            // These are the time-improve checkboxes that the coupling handlers show and hide.
            // Their state is read even while they are hidden.
            _extendProperty.RedProperty.CouplingToAdjustTimeEn = checkBox_RCouplingTimeImprove.Checked;
            _extendProperty.GreenProperty.CouplingToAdjustTimeEn = checkBox_GCouplingTimeImprove.Checked;
            _extendProperty.BlueProperty.CouplingToAdjustTimeEn = checkBox_BCouplingTimeImprove.Checked;
        }

        /// <summary>
        /// Copies scan-board data into `_extendProperty`: scan type, refresh count (cast to
        /// `UInt16`) and the clock frequency parameters from `_scanBdProp`. The subfield and its
        /// enable come from this control's `_gclkNumber` and `_gclkNumberEn`.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = _scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.RefNumPerVs = (UInt16)_scanBdProp.RefNumPerVs;
            _extendProperty.GclkFreqP = _scanBdProp.GclkFreqP;
            _extendProperty.GclkFreqM = _scanBdProp.GclkFreqM;
            _extendProperty.SubField = _gclkNumber;
            _extendProperty.GclkNumberEn = _gclkNumberEn;
        }

        /// <summary>
        /// 寄存器：格式正确性判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strMsg = string.Empty;
            int Drow = e.RowIndex;
            int Dclmn = e.ColumnIndex;
            // The error text is prepared before parsing, so both the out-of-range branch and the
            // catch branch show the same message.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strMsg))
                strMsg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            try
            {
                // The cell text is parsed as hex into an int. "1A2B" gives 6699, "10000" gives
                // 65536, which is rejected by the upper bound, and "FFFFFFFF" gives -1 through
                // two's complement, which is rejected by the lower bound. Non-hex text or an empty
                // cell throws and falls into the catch.
                int data = Convert.ToInt32(dataGridView_RegistorList.Rows[Drow].Cells[Dclmn].Value.ToString(), 16);
                if (data < 0x0000 || data > 0xFFFF)
                {
                    // A rejected value is replaced by zero formatted with `X4`, which is "0000".
                    // The grid therefore always holds text that `GetDataFromAdvaced` can parse.
                    dataGridView_RegistorList.Rows[Drow].Cells[Dclmn].Value = 0x0000.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
                // Any parse failure, including a null cell value, is handled the same way as an
                // out-of-range value: the cell is reset to "0000" and an error box is shown.
                dataGridView_RegistorList.Rows[Drow].Cells[Dclmn].Value = 0x0000.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }


        private void SendDataToHW(int Addr, string Tag, byte[] Data)
        {
            string strWating;
            // This localized text, with its built-in fallback, is the waiting text passed with the
            // command below.
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", LanguageTable, out strWating))
                strWating = "正在发送数据，请稍后...";          
            // The template receives one object array holding, in order: a list with the single
            // work function `SendToHW`, a matching list with one waiting text, a converter that
            // turns a `ResultData` into a one-element array whose bool is true only for
            // `ReplyPackageResult.Ok`, the argument array, `ParentForm`, and false. The argument
            // array's order (server proxy, port, address, tag, data) must stay in step with the
            // indices `SendToHW` reads.
            Global.AsyncCommandTemplateMethod(
                 new object[]
                 {
                     new List<Func<object[], ResultData>>() { SendToHW },
                     new List<string>() { strWating },
                     new Func<ResultData, object[]>(res => new object[] { res.ReplyPackageResult == ReplyPackageResult.Ok }),
                     new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data }, ParentForm, false
                 },
                 AsyncCommandType.WaitingForm);
        }

        private ResultData SendToHW(object[] args)
        {
            // Only indices 2 to 4 of the argument array are used; a value of the wrong type throws
            // `InvalidCastException` here. The server proxy and port are read again from the
            // control's own properties, not from indices 0 and 1.
            var address = (int)args[2];
            var tag = (string)args[3];
            var data = (byte[])args[4];

            // The command goes to the screen device with the broadcast address for sender, port
            // and scan board. It is not aimed at one selected board.
            if (!CommonMarsTransportOperate.CommonSendCommand(
                ServerProxy,
                SelectedPortName,
                DeviceTypes.Screen,
                new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                address, tag, data))
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.NoReply, ResultMsg = tag + ReplyPackageResult.NoReply };

            // Any true return from the send call counts as Ok; a false return produces `NoReply`
            // instead. Each message joins the tag with the enum name (for example, "NoReply"), and
            // the template's converter maps only Ok to true.
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Ok, ResultMsg = "SendData  " + tag + " success: " + ReplyPackageResult.Ok };
        }

        # endregion

    }
}
