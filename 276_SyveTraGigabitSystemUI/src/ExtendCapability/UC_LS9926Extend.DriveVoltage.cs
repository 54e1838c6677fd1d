/*
 * Turns edits on the LS9926 extension panel's drive, voltage, gain and timing controls into
 * updates of the _ls9926Secial working data, and sends that data to the scan boards. A typical
 * handler reads a whole group of controls, stores the values in _ls9926Secial.ls9926Data and calls
 * the matching Update method on _ls9926Secial. The value handlers return early while
 * _isChangeValue is true, and most also return when _ls9926Secial is null, so a control change
 * made with that flag set never reaches the data. Manual edits to the three-value parameter groups
 * also reset the bank preset combo box to its first entry through SetBankPreset. SendScanner_PM
 * broadcasts PM data plus the stored scan timing and OE data through _serverProxy, and
 * CompleteRequestDealing reports each outcome on the UI thread.
 */
using System;
using Nova.Message.Common;
using System.Windows.Forms;
using System.Collections;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using RSG;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// LS9926拓展参数界面
    /// </summary>
    public partial class UC_LS9926Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 设置第一、第二、第三行消隐电位的取值范围
        /// </summary>
        /// <param name="decodeType">扫描类型</param>
        private void SetRowDownVoltagePointOneRange(DecodeType decodeType)
        {
            // The five listed single-scan decode types allow blanking potentials of 0 to 7. Every
            // other decode type takes the else branch and is limited to 0 to 3. For example,
            // DT_SCAN_1_DATA_4 gives a maximum of 7, while a type not in this list gives 3.
            if ((DecodeType.DT_SCAN_1_DATA_3 == decodeType)
                || (DecodeType.DT_SCAN_1_DATA_4 == decodeType)
                || (DecodeType.DT_SCAN_1_DATA_5 == decodeType)
                || (DecodeType.DT_SCAN_1_DATA_6 == decodeType)
                || (DecodeType.DT_SCAN_1_DATA_9 == decodeType))
            {
                numericUpDown_RowDownVoltagePointOne.Maximum = 7;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 7;
                numericUpDown_RowDownVoltagePointThree.Maximum = 7;
                // The label text is kept in step with the maxima by hand, so change both together.
                label__RowDownVoltagePointLimit.Text = "(0~7)";
            }
            else
            {
                // Lowering Maximum below a control's current Value makes NumericUpDown clamp that
                // Value, which raises ValueChanged. For example, a stored 5 becomes 3. The clamp
                // then runs SetRowDownVoltagePoint and SetBankPreset through the handlers at the
                // end of this file, unless _isChangeValue is set.
                numericUpDown_RowDownVoltagePointOne.Maximum = 3;
                numericUpDown_RowDownVoltagePointTwo.Maximum = 3;
                numericUpDown_RowDownVoltagePointThree.Maximum = 3;
                label__RowDownVoltagePointLimit.Text = "(0~3)";
            }
        }

        /// <summary>
        /// 更新锁帧值显示
        /// </summary>
        /// <param name="decodeType">扫描类型</param>
        private void UpdateTotalNumberShow(Common.DecodeType decodeType)
        {
            //默认显示扫描规格设置的锁帧规格
            LSExtendUI pLsExtendUi = new LSExtendUI();
            // The object starts out holding the control's present visibility, range and label.
            // Anything GetTotalNumberShowValue leaves alone keeps its current value. The object is
            // passed by ref, so the callee may alter it or replace it.
            pLsExtendUi.IsVisible = numericUpDown_TotalNumber.Visible;
            pLsExtendUi.TotalMaxValue = (int)numericUpDown_TotalNumber.Maximum;
            pLsExtendUi.TotalMinValue = (int)numericUpDown_TotalNumber.Minimum;
            pLsExtendUi.LableStr = label_TotalNumber.Text;

            //设置显示的锁帧规格值
            GetTotalNumberShowValue(decodeType, ref pLsExtendUi);

            // The chained assignment shows or hides the label and the spin box together, using the
            // single visibility result.
            label_TotalNumber.Visible = numericUpDown_TotalNumber.Visible = pLsExtendUi.IsVisible;

            // When the result is hidden, the old label text and range are left in place and only
            // the visibility changes.
            if (pLsExtendUi.IsVisible)
            {
                // Assigning a different text raises this label's TextChanged event, which calls
                // UpdateTotalNumberShow again through label_TotalNumber_TextChanged. The re-entry
                // stops once the text no longer changes.
                label_TotalNumber.Text = pLsExtendUi.LableStr;
                // Minimum is set before Maximum. If the new Minimum exceeds the old Maximum,
                // NumericUpDown raises Maximum to match. Either setter then clamps Value into the
                // final range, which can raise ValueChanged.
                numericUpDown_TotalNumber.Minimum = pLsExtendUi.TotalMinValue;
                numericUpDown_TotalNumber.Maximum = pLsExtendUi.TotalMaxValue;
            }
            // Refresh repaints both controls at once instead of waiting for the next paint
            // message.
            label_TotalNumber.Refresh();
            numericUpDown_TotalNumber.Refresh();
        }

        /// <summary>
        /// 锁帧值显示框，文本改变响应事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            // The decode type comes from the current scan board properties, so _scanBdProp and its
            // StandardLedModuleProp must be non-null whenever this label's text changes.
            UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // The language table is read from the static Form_LEDScreenConfig.HsLangTable and kept
            // in _hsTable. The message lookups in CompleteRequestDealing and GetCurrentGain read
            // the same field, so they see whatever this call stored.
            _hsTable = Form_LEDScreenConfig.HsLangTable;

            // Each entry is replaced by the translated text for its key, or keeps its current text
            // when the table is null or lacks the key. _eliminateModle must hold at least nine
            // entries, indexes 0 to 8.
            _eliminateModle[0] = GetLangControlText(_hsTable, "MostEhanced", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Close", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Enhanced", _eliminateModle[2]);
            _eliminateModle[3] = GetLangControlText(_hsTable, "Decrease", _eliminateModle[3]);
            _eliminateModle[4] = GetLangControlText(_hsTable, "MostDecrease", _eliminateModle[4]);
            _eliminateModle[5] = GetLangControlText(_hsTable, "Default", _eliminateModle[5]);
            _eliminateModle[6] = GetLangControlText(_hsTable, "Module4", _eliminateModle[6]);
            _eliminateModle[7] = GetLangControlText(_hsTable, "Module5", _eliminateModle[7]);
            _eliminateModle[8] = GetLangControlText(_hsTable, "Module6", _eliminateModle[8]);

            // _bankPreset must hold at least seven entries, indexes 0 to 6. Index 0 takes the
            // Others key, and SetBankPreset selects index 0 of the preset combo box after a manual
            // edit.
            _bankPreset[0] = GetLangControlText(_hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = GetLangControlText(_hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(_hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(_hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(_hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(_hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(_hsTable, "Custom", _bankPreset[6]);
        }

        /// <summary>
        /// 得到语言指定的toolStripMenuItem的文本信息
        /// </summary>
        /// <param name="hasTable">语言哈西表</param>
        /// <param name="controlName">toolStripMenuItem控件名</param>
        /// <param name="defaultText">默认的控件文本</param>
        /// <returns>得到语言指定控件显示的文本</returns>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            // A null table skips the lookup entirely and returns defaultText.
            if (null != hasTable)
            {
                // The lookup uses the lowercased name, so "MostEhanced" is searched as
                // "mostehanced". The table must therefore hold lowercase keys unless it was built
                // with a case-insensitive comparer. controlName must not be null, or ToLower
                // throws.
                if (hasTable.Contains(controlName.ToLower()))
                {
                    // A key that is present but holds null returns null, not defaultText. A value
                    // that is not a string throws InvalidCastException from the cast.
                    return (string)hasTable[controlName.ToLower()];
                }
            }

            return defaultText;
        }

        /// <summary>
        /// 发送配置拓展信息
        /// </summary>
        /// <param name="pmData">PM数据</param>
        /// <param name="tag">Tag值</param>
        private void SendScanner_PM(Byte[] pmData, string tag)
        {
            // The method returns early when there is no proxy or no port is selected.
            if ((_serverProxy == null) || (SelectedPortName == null))
            {
                return;
            }
            //发送P/M数据
            PackageRequestWriteData pModuleRequest;
            // A null pmData skips only the PM request; the LS9926 timing requests below are still
            // sent.
            if (null != pmData)
            {
                // All three address arguments are broadcast addresses, so the write goes to every
                // sender, port and scan board at once, under the simple-command timeout.
                pModuleRequest = TGProtocolParser.SetScanner_DMSecond(SelectedPortName,
                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                tag, false, pmData, null, null);
                _serverProxy?.SendRequestWriteData(pModuleRequest);
            }

            // Positive scan timing is sent through SetGclkPhase and negative scan timing through
            // SetGclkHigh, each as its own request. Every request in this method carries the same
            // tag, so CompleteRequestDealing, which switches only on Tag, cannot tell them apart.
            if (null != _ls9926Secial)
            {
                //发送正扫时序
                pModuleRequest = TGProtocolParser.SetGclkPhase(SelectedPortName,
                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                tag, false, _ls9926Secial.ls9926Data.PositiveScan, null, null);
                _serverProxy?.SendRequestWriteData(pModuleRequest);

                //发送负扫时序
                pModuleRequest = TGProtocolParser.SetGclkHigh(SelectedPortName,
                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                tag, false, _ls9926Secial.ls9926Data.NegetiveScan, null, null);
                _serverProxy?.SendRequestWriteData(pModuleRequest);

                // The OE request is added only when OE data exists, so one call sends between zero
                // and four requests.
                if (null != _ls9926Secial.ls9926Data.LS9926OEData)
                {
                    pModuleRequest = TGProtocolParser.SetScanner_OE(SelectedPortName,
                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                tag, false, _ls9926Secial.ls9926Data.LS9926OEData, null, null);
                    _serverProxy?.SendRequestWriteData(pModuleRequest);
                }                
            }
        }

        /// <summary>
        /// 发送完成事件的处理函数
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">触发的事件</param>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread. The message boxes are shown only when
            // InvokeRequired is false, meaning the code is already on the control's thread.
            if (InvokeRequired == false)
            {
                string transString = string.Empty;
                // Success needs all three checks at once: acknowledge code 0, a successful port
                // result and an ok package result. Any one failing goes to the warning branch.
                if ((e.Request.AckCode == 0)
                    && (e.Request.CommResult == Nova.IO.Port.CommResults.Success)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    // Only the "SendScanner_PM" tag shows a success message. Any other tag
                    // completes silently on success, but still gets the failure warning below.
                    switch (e.Request.Tag)
                    {
                        case "SendScanner_PM":
                            // When the language table lacks the key, the built-in success text is
                            // shown instead.
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out transString))
                            {
                                transString = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, transString, "", MessageBoxButtons.OK);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // The failure warning is shown whatever the request's tag, using the built-in
                    // text when the key is missing.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out transString))
                    {
                        transString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, transString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                // The handler re-enters itself with the same arguments on the UI thread, where
                // InvokeRequired is false. Invoke blocks the calling thread until that run
                // returns.
                CompletePackageRequestEventHandler callBack = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(callBack, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 下拉消影模式菜单值
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The early return keeps this handler from writing back while the controls are filled
            // with _isChangeValue set.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // SelectedIndex is -1 when nothing is selected, and that value is passed through
            // unchanged.
            int i32index = comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _ls9926Secial.ls9926Data.SelectRowSwitch = i32index;
            // The steps run in a fixed order: store the index, update derived row-switch state,
            // reset the bank preset, and call Initailize(true). The working data is copied into
            // _scanBdProp.LS9926Data only after that, so the stored copy includes whatever
            // Initailize changed. initilize() runs last.
            _ls9926Secial.UpdateIsRowSwitch(i32index);
            SetBankPreset();
            _ls9926Secial.Initailize(true);
            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
            initilize();
        }

        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // The check box maps to 1 when checked and 0 when not. Unlike the grouped value
            // handlers, this change does not reset the bank preset.
            int i32index = 0;
            if (checkBox_32Port9929.Checked == true)
                i32index = 1;
            _ls9926Secial.ls9926Data.Select32Port = i32index;
            _ls9926Secial.Update32Port(i32index);
        }

        /// <summary>
        /// 修改数值触发
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // All three first-line handlers call the same method, which reads all three colour
            // controls. A change to one colour therefore resends the full triple.
            GetFirstLineData();
        }

        /// <summary>
        /// 修改数值触发
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            GetFirstLineData();
        }

        /// <summary>
        /// 修改数值触发
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            GetFirstLineData();
        }

        /// <summary>
        /// 获取第一行的数据
        /// </summary>
        private void GetFirstLineData()
        {
            // No null check is made here, so callers must confirm _ls9926Secial exists first.
            // Example: red changed to 5 while green is 2 and blue is 3 stores those values and
            // calls UpdateFirstLine(5, 2, 3).
            int index = (int)numericUpDown_FirstLineRed.Value;
            int index1 = (int)numericUpDown_FirstLineGreen.Value;
            int index2 = (int)numericUpDown_FirstLineBlue.Value;
            _ls9926Secial.ls9926Data.FirstLineRed = index;
            _ls9926Secial.ls9926Data.FirstLineGreen = index1;
            _ls9926Secial.ls9926Data.FirstLineBlue = index2;
            _ls9926Secial.UpdateFirstLine(index, index1, index2);
        }

        /// <summary>
        /// 修改R增益值，触发计算电流值
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the _isChangeValue flag is checked here; _ls9926Secial is null-checked inside,
            // just before it is used.
            if (_isChangeValue == true)
                return;
            // Dragging the thumb raises many Scroll events, but only the final EndScroll
            // recalculates. A null e, as passed by the Enter-key handlers, skips the whole block.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                // Mirroring the value into the text box raises TextChanged when the text differs,
                // which sets _textValueIsChanged. The next LostFocus on a gain box then reapplies
                // its text.
                floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
                int currentR = hScrollBar_RGain.Value;
                int currentG = hScrollBar_GGain.Value;
                int currentB = hScrollBar_BGain.Value;
                if (_ls9926Secial != null)
                {
                    // The current is recomputed from all three gains at once, and then the
                    // parameters are refreshed with false.
                    _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
                    _ls9926Secial.UpdateParamaters(false);
                }
            }
        }

        /// <summary>
        /// 修改G增益值，触发计算电流值
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue == true)
                return;
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                // Same steps as the red handler, mirroring the green scroll value into its text
                // box.
                floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();
                int currentR = hScrollBar_RGain.Value;
                int currentG = hScrollBar_GGain.Value;
                int currentB = hScrollBar_BGain.Value;
                if (_ls9926Secial != null)
                {
                    _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
                    _ls9926Secial.UpdateParamaters(false);
                }
            }
        }

        /// <summary>
        /// 修改B增益值，触发计算电流值
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue == true)
                return;
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                // Same steps as the red handler, mirroring the blue scroll value into its text
                // box.
                floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();
                int currentR = hScrollBar_RGain.Value;
                int currentG = hScrollBar_GGain.Value;
                int currentB = hScrollBar_BGain.Value;
                if (_ls9926Secial != null)
                {
                    _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
                    _ls9926Secial.UpdateParamaters(false);
                }
            }
        }

        /// <summary>
        /// 设置第一、第二、第三行消影电压的取值范围
        /// </summary>
        private void SetRowEliminateVoltageLimit(int selectValue)
        {
            if (selectValue == 9)
            {
                label_RowEliminateVoltageLimit.Text = "(0~15)";
                numericUpDown_RowEliminateVoltageR.Maximum = 15;
                numericUpDown_RowEliminateVoltageG.Maximum = 15;
                numericUpDown_RowEliminateVoltageB.Maximum = 15;
            }
            else
            {
                label_RowEliminateVoltageLimit.Text = "(0~10)";
                numericUpDown_RowEliminateVoltageR.Maximum = 10;
                numericUpDown_RowEliminateVoltageG.Maximum = 10;
                numericUpDown_RowEliminateVoltageB.Maximum = 10;
            }
        }

        /// <summary>
        /// 当点击"LS9926导入F/YG/M数据"按钮时，选择文本文件并加载测试数据。
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Loading is refused while _isChangeValue is set or when there is no LS9926 object to
            // load into.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                string title = "";
                // The chained assignment sets Filter to "(*.txt)|*.txt" with an empty description
                // prefix, in the description|pattern form that OpenFileDialog expects, so only
                // .txt files are listed.
                title = openFileDialog.Filter = title + "(*.txt)|*.txt";
                DialogResult res = openFileDialog.ShowDialog();
                // Cancel or closing the dialog returns without loading anything. The using block
                // still disposes the dialog.
                if (res != DialogResult.OK)
                    return;
                //strLibraryName即文件名称
                string strLibraryName = openFileDialog.FileName;
                // The full path of the chosen file is handed to LoadTestMode, which does the
                // reading.
                _ls9926Secial.LoadTestMode(strLibraryName);
            }
        }



        /// <summary>
        /// R灰度修改标志
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes. It is set by any text change,
            // whether typed or assigned by code.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// G灰度修改标志
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            // Sets the same shared flag as the red and blue boxes.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// B灰度修改标志
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            // Sets the same shared flag as the red and green boxes.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// R灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentIndex = 0;
            // Empty or non-numeric text shows a message and returns, leaving the scroll bar and
            // the typed text as they were.
            if (GetCurrentGain(floatNumberTextbox_RedGain.Text, out currentIndex) == false)
                return;
            // Assigning Value from code raises ValueChanged but not Scroll. The value must lie
            // within the scroll bar's range, and GetCurrentGain already limits it to 0 to 100.
            hScrollBar_RGain.Value = currentIndex;
            // With null arguments the scroll handler passes its _isChangeValue check but skips its
            // EndScroll branch. The text sync and the update are therefore done in the lines
            // below.
            hScrollBar_RGain_Scroll(null, null);
            // Writing the clamped value back normalises the box: typed "150" becomes "100" and
            // "-3" becomes "0". This also sets _textValueIsChanged again when the text differs.
            floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
            int currentR = hScrollBar_RGain.Value;
            int currentG = hScrollBar_GGain.Value;
            int currentB = hScrollBar_BGain.Value;
            if (_ls9926Secial != null)
            {
                // Here UpdateParamaters runs before UpdateCurrent, the reverse of the order used
                // in the scroll handlers.
                _ls9926Secial.UpdateParamaters(false);
                _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
            }
        }

        /// <summary>
        ///  G灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentIndex = 0;
            if (GetCurrentGain(floatNumberTextbox_GreenGain.Text, out currentIndex) == false)
                return;
            // Unlike the red handler, the text box is not rewritten here. A typed "150" stays
            // visible while the scroll bar holds 100.
            hScrollBar_GGain.Value = currentIndex;
            hScrollBar_GGain_Scroll(null, null);
            int currentR = hScrollBar_RGain.Value;
            int currentG = hScrollBar_GGain.Value;
            int currentB = hScrollBar_BGain.Value;
            if (_ls9926Secial != null)
            {
                _ls9926Secial.UpdateParamaters(false);
                _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
            }
        }

        /// <summary>
        /// B灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentIndex = 0;
            if (GetCurrentGain(floatNumberTextbox_BlueGain.Text, out currentIndex) == false)
                return;
            // As with green, the blue text box keeps the text as typed while the scroll bar holds
            // the clamped value.
            hScrollBar_BGain.Value = currentIndex;
            hScrollBar_BGain_Scroll(null, null);
            int currentR = hScrollBar_RGain.Value;
            int currentG = hScrollBar_GGain.Value;
            int currentB = hScrollBar_BGain.Value;
            if (_ls9926Secial != null)
            {
                _ls9926Secial.UpdateParamaters(false);
                _ls9926Secial.UpdateCurrent(currentR, currentG, currentB);
            }
        }

        /// <summary>
        /// R灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // The typed value is applied only if some gain text changed since the last apply.
            // Because the flag is shared, an edit in another gain box also lets this box reapply
            // its own text.
            if (_textValueIsChanged == true)
            {
                // The flag is cleared before the apply, so a text rewrite inside the Enter handler
                // can set it again.
                _textValueIsChanged = false;
                // The Enter handler never reads its sender or key arguments, so passing null is
                // enough.
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// G灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                // Same reapply rule as the red box, for the green gain text.
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// B灰度处理
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                // Same reapply rule as the red box, for the blue gain text.
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 把编辑框中的字符串转换成数字进行效验(0~100)
        /// </summary>
        /// <param name="setCurrent">字符串</param>
        /// <param name="currentStepIndex">返回的数字</param>
        /// <returns>设置结果</returns>
        private bool GetCurrentGain(String setCurrent, out int currentStepIndex)
        {
            // The out value is set to 0 first, so every failure path returns 0 along with false.
            currentStepIndex = 0;
            // Empty text shows a message, and so does text that is not numeric (through the catch
            // block below). The built-in message speaks of a hex range even though the parsing
            // here is decimal.
            if (setCurrent == "")
            {
                string show = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out show))
                {
                    show = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, show, "", MessageBoxButtons.OK);

                return false;
            }

            try
            {
                // Convert.ToInt32 parses decimal text in the current culture. "0x10" or "1.5"
                // throws FormatException, a value beyond the int range throws OverflowException,
                // and a null string returns 0 without throwing.
                currentStepIndex = Convert.ToInt32(setCurrent);
                // Results are clamped to 0 to 100: "-5" gives 0, "150" gives 100 and "42" stays
                // 42, each returning true.
                if (currentStepIndex < 0)
                {
                    currentStepIndex = 0;
                }
                else if (currentStepIndex > 100)
                {
                    currentStepIndex = 100;
                }

                return true;
            }
            catch
            {
                // Retrying with an empty string goes through the empty-text branch once, which
                // shows the format message and returns false with 0.
                return GetCurrentGain("", out currentStepIndex);
            }
        }

        /// <summary>
        /// 是否校正直通模式
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // The data keeps pass-through as an int, 1 or 0, while UpdatePassThrough receives the
            // check box state as a bool.
            int index = 0;
            if (checkBox_PassThrough.Checked == true)
                index = 1;
            bool check = checkBox_PassThrough.Checked;
            _ls9926Secial.ls9926Data.PassThroughMode = index;
            _ls9926Secial.UpdatePassThrough(check);
        }

        /// <summary>
        /// 直通值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // Both direct-value handlers read both controls, so either change stores and sends the
            // pair together. The int cast truncates the decimal value, and ROScale is widened to
            // double.
            int index = (int)numericUpDown_FixValue.Value;
            double index1 = (double)numericUpDown_ROScale.Value;
            _ls9926Secial.ls9926Data.FixValue = index;
            _ls9926Secial.ls9926Data.ROScale = index1;

            _ls9926Secial.UpdateFixvalueAndROScale(index, index1);
            // The compensation update receives the whole data object, only after both values have
            // been stored in it.
            UpdateCompsentionAnd3D(_ls9926Secial.ls9926Data);
        }

        /// <summary>
        /// 直通值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // Same steps as the FixValue handler; both values are read again from their controls.
            int index = (int)numericUpDown_FixValue.Value;
            double index1 = (double)numericUpDown_ROScale.Value;
            _ls9926Secial.ls9926Data.FixValue = index;
            _ls9926Secial.ls9926Data.ROScale = index1;

            _ls9926Secial.UpdateFixvalueAndROScale(index, index1);
            UpdateCompsentionAnd3D(_ls9926Secial.ls9926Data);
        }

        /// <summary>
        /// 一，第一行消影上升1数值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            // The setter and the preset reset share the same guard, so programmatic changes made
            // under _isChangeValue neither store values nor reset the preset.
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 一，第二行消影上升1数值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 一，第三行消影上升1数值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 设置枚举1的值
        /// </summary>
        private void SetColEliminateUpPoint()
        {
            // Reads all three points even when only one changed, stores them in the data, and
            // passes the triple to UpdateColEliminateUpPoint.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_ColEliminateUpPointOne.Value;
            int index2 = (int)numericUpDown_ColEliminateUpPointTwo.Value;
            int index3 = (int)numericUpDown_ColEliminateUpPointThree.Value;
            _ls9926Secial.ls9926Data.ColEliminateUpPointOne = index1;
            _ls9926Secial.ls9926Data.ColEliminateUpPointTwo = index2;
            _ls9926Secial.ls9926Data.ColEliminateUpPointThree = index3;

            _ls9926Secial.UpdateColEliminateUpPoint(index1, index2, index3);
        }

        /// <summary>
        /// 设置枚举2的值
        /// </summary>
        private void SetColUpVoltate()
        {
            // Same read, store and update pattern for the column rise voltage triple. The controls
            // are named ColUpVoltate while the data fields are named ColUpVoltage.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_ColUpVoltateOne.Value;
            int index12 = (int)numericUpDown_ColUpVoltateTwo.Value;
            int index13 = (int)numericUpDown_ColUpVoltateThree.Value;
            _ls9926Secial.ls9926Data.ColUpVoltageOne = index1;
            _ls9926Secial.ls9926Data.ColUpVoltageTwo = index12;
            _ls9926Secial.ls9926Data.ColUpVoltageThree = index13;

            _ls9926Secial.UpdateColUpVoltage(index1, index12, index13);
        }

        /// <summary>
        /// 设置枚举4的值
        /// </summary>
        private void SetCourrentThresholdVoltage()
        {
            // Same pattern for the current threshold triple, written to the
            // CurrentThresholdVoltate fields.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int index12 = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int index13 = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            _ls9926Secial.ls9926Data.CurrentThresholdVoltateOne = index1;
            _ls9926Secial.ls9926Data.CurrentThresholdVoltateTwo = index12;
            _ls9926Secial.ls9926Data.CurrentThresholdVoltateThree = index13;

            _ls9926Secial.UpdateCurrentThresholdVoltate(index1, index12, index13);
        }

        /// <summary>
        /// 设置枚举11的值
        /// </summary>
        private void SetColUpDrive()
        {
            // Same pattern for the column rise drive triple.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_ColUpDriveOne.Value;
            int index12 = (int)numericUpDown_ColUpDriveTwo.Value;
            int index13 = (int)numericUpDown_ColUpDriveThree.Value;
            _ls9926Secial.ls9926Data.ColUpDriveOne = index1;
            _ls9926Secial.ls9926Data.ColUpDriveTwo = index12;
            _ls9926Secial.ls9926Data.ColUpDriveThree = index13;

            _ls9926Secial.UpdateColUpDrive(index1, index12, index13);
        }

        /// <summary>
        /// 枚举14设置
        /// </summary>
        private void SetModePinControl()
        {
            // Same pattern for the mode pin control triple.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_ModePinControlOne.Value;
            int index2 = (int)numericUpDown_ModePinControlTwo.Value;
            int index3 = (int)numericUpDown_ModePinControlThree.Value;
            _ls9926Secial.ls9926Data.ModePinControlOne = index1;
            _ls9926Secial.ls9926Data.ModePinControlTwo = index2;
            _ls9926Secial.ls9926Data.ModePinControlThree = index3;

            _ls9926Secial.UpdateModePinControl(index1, index2, index3);
        }

        /// <summary>
        /// 二，第一行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three column rise voltage controls routes here, followed by a preset
            // reset.
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// 二，第二行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// 二，第三行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// 三，第一行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three current threshold controls routes here, followed by a preset
            // reset.
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        /// 三，第二行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        /// 三，第三行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        ///四，第一行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpDriveOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three column drive controls routes here, followed by a preset reset.
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        ///四，第二行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpDriveTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        /// 四，第三行消影上升1的值改变 
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ColUpDriveThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        /// 五，第一行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three mode pin controls routes here, followed by a preset reset.
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 五，第二行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 五，第三行消影上升1的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 设置工作模式第一行的值
        /// </summary>
        private void SetRowEliminateMode()
        {
            // Same pattern for the row blanking mode triple.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;

            int index1 = (int)numericUpDown_RowEliminateModeOne.Value;
            int index2 = (int)numericUpDown_RowEliminateModeTwo.Value;
            int index3 = (int)numericUpDown_RowEliminateModeThree.Value;
            _ls9926Secial.ls9926Data.RowEliminateModeOne = index1;
            _ls9926Secial.ls9926Data.RowEliminateModeTwo = index2;
            _ls9926Secial.ls9926Data.RowEliminateModeThree = index3;

            _ls9926Secial.UpdateRowEliminateMode(index1, index2, index3);
        }

        /// <summary>
        /// 设置工作模式第二行的值
        /// </summary>
        private void SetRowDownVoltagePoint()
        {
            // These values are limited by the maxima from SetRowDownVoltagePointOneRange, 0 to 7
            // or 0 to 3 depending on the decode type.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int index2 = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int index3 = (int)numericUpDown_RowDownVoltagePointThree.Value;
            _ls9926Secial.ls9926Data.RowDownVoltagePointOne = index1;
            _ls9926Secial.ls9926Data.RowDownVoltagePointTwo = index2;
            _ls9926Secial.ls9926Data.RowDownVoltagePointThree = index3;

            _ls9926Secial.UpdateRowDownVoltagePoint(index1, index2, index3);
        }

        /// <summary>
        /// 设置工作模式第三行的值
        /// </summary>
        private void SetRowDownClamp()
        {
            // The RowDownClamp controls are written to the RowDownVoltageClampPoint fields of the
            // data.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;

            int index1 = (int)numericUpDown_RowDownClampOne.Value;
            int index2 = (int)numericUpDown_RowDownClampTwo.Value;
            int index3 = (int)numericUpDown_RowDownClampThree.Value;
            _ls9926Secial.ls9926Data.RowDownVoltageClampPointOne = index1;
            _ls9926Secial.ls9926Data.RowDownVoltageClampPointTwo = index2;
            _ls9926Secial.ls9926Data.RowDownVoltageClampPointThree = index3;

            _ls9926Secial.UpdateRowDownVoltageClampPoint(index1, index2, index3);
        }

        /// <summary>
        /// 设置亮灭时序第一行的值
        /// </summary>
        private void SetStartColor()
        {
            // The on/off timing rows carry four values rather than three, all read together and
            // sent in one UpdateStartColor call.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_StartColorOne.Value;
            int index2 = (int)numericUpDown_StartColorTwo.Value;
            int index3 = (int)numericUpDown_StartColorThree.Value;
            int index4 = (int)numericUpDown_StartColorFour.Value;
            _ls9926Secial.ls9926Data.StartColorOne = index1;
            _ls9926Secial.ls9926Data.StartColorTwo = index2;
            _ls9926Secial.ls9926Data.StartColorThree = index3;
            _ls9926Secial.ls9926Data.StartColorFour = index4;

            _ls9926Secial.UpdateStartColor(index1, index2, index3, index4);
        }

        /// <summary>
        /// 设置亮灭时序第二行的值
        /// </summary>
        private void SetStartScan()
        {
            // Same four-value pattern for the scan timing row, sent through UpdateStartScan.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            int index1 = (int)numericUpDown_StartScanOne.Value;
            int index2 = (int)numericUpDown_StartScanTwo.Value;
            int index3 = (int)numericUpDown_StartScanThree.Value;
            int index4 = (int)numericUpDown_StartScanFour.Value;
            _ls9926Secial.ls9926Data.StartScanOne = index1;
            _ls9926Secial.ls9926Data.StartScanTwo = index2;
            _ls9926Secial.ls9926Data.StartScanThree = index3;
            _ls9926Secial.ls9926Data.StartScanFour = index4;

            _ls9926Secial.UpdateStartScan(index1, index2, index3, index4);
        }

        /// <summary>
        /// 自动置其他
        /// </summary>
        private void SetBankPreset()
        {
            // The preset is reset only for real edits, not while _isChangeValue is set.
            if (null == _ls9926Secial || (_isChangeValue == true))
                return;
            // Selecting index 0 raises the preset combo box's SelectedIndexChanged event when the
            // index actually changes. UpdateBankPreset is then told index 0 with no preset data.
            comboBoxWithTooltip_BankPreset.SelectedIndex = 0;
            _ls9926Secial.UpdateBankPreset(null, 0);
        }

        /// <summary>
        /// 1，第一行工作模式第一行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowEliminateModeOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three row blanking mode controls routes here, followed by a preset
            // reset.
            SetRowEliminateMode();
            SetBankPreset();
        }

        /// <summary>
        /// 1，第二行工作模式第一行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowEliminateModeTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        /// <summary>
        /// 1，第三行工作模式第一行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowEliminateModeThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        /// <summary>
        /// 2，第一行工作模式第二行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            // This handler also runs when SetRowDownVoltagePointOneRange lowers the maximum and
            // NumericUpDown clamps the value.
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        /// <summary>
        /// 2，第二行工作模式第二行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowDownVoltagePointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        /// <summary>
        /// 2，第三行工作模式第二行的值改变
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件传入参数</param>
        private void numericUpDown_RowDownVoltagePointThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }
    }
}
