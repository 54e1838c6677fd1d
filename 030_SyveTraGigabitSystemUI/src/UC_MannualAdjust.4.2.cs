/*
 * Manages the color-gamut restore presets and the color-temperature controls of the manual
 * adjustment view. Presets are read from a per-screen folder built from the screen SN, falling
 * back to a default file, and are shown as buttons on a pop-button board that always ends with an
 * "add" button; that button opens the professional settings dialog and rebuilds the board
 * afterwards. Picking a preset copies its original and target CIE into the view model and writes
 * to hardware. A color temperature, entered with the scroll bar or the text box and rounded down
 * to hundreds, becomes red, green and blue brightness, taken from a lookup table or computed from
 * the primaries' chromaticity. The SN overload of LoadAddColorRestoreListFromFile must run before
 * InitColorRestoreInfoTable or ResetColorRestoreInfoTable, and it sets _screenInfoPath, which the
 * parameterless overload then reads.
 */
using Nova.Control;
using Nova.Control.Button;
using Nova.Correct.ComputeCommon;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
        /// <summary>
        /// 沟通消息事件
        /// </summary>
        private void _viewModel_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            string screen = FrmMain_DisplayAdjustment.GetLangControlText("Screen", "屏");
            // When no physical display info is set, the name cached in _scrName from an earlier
            // call is reused as the prefix.
            if (null != _physicalDisplayInfo)
            {
                _scrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfo, screen);
            }
            // The message is rewritten on the same event args object before it is raised again, so
            // upstream handlers see the text with the screen name in front.
            e.Msg = _scrName + " " + e.Msg;
            //向上级抛出
            VMCommunicateMsgEvent?.Invoke(this, e);
        }

        /// <summary>
        /// 设置色域恢复文件配置地址
        /// </summary>
        /// <param name="screenSn"></param>
        private void SetColorRestoreConfigInfo(string screenSn)
        {
            // The SN may carry a screen part after a '-'. With a 16-character SN and exactly two
            // parts, the second part is read as hex and raised by one to name the folder. For
            // example "…-1F" gives 31 + 1 = 32, so the folder is "Screen32".
            string[] sns = screenSn.Split('-');
            // Only the part before the first '-' counts as the device SN; anything after a second
            // '-' is ignored.
            string sn = sns[0];
            if (string.IsNullOrEmpty(sn))
            {
                // Returning here leaves _screenInfoPath at its previous value, so a later load
                // reads whatever folder was set before.
                return;
            }
            // 新的SN码是16位，第一段是设备唯一标识，固定值就行，第二段是屏体的UID
            if (sn.Length == 16 && sns.Length == 2)
            {
                // Convert.ToInt32 with base 16 throws a FormatException if the second part is not
                // valid hex.
                int receiveCardUID = Convert.ToInt32(sns[1], 16) + 1;
                // The 16 characters are split into four groups of four, e.g. "0123456789ABCDEF"
                // becomes "0123-4567-89AB-CDEF".
                sn = string.Format("{0}-{1}-{2}-{3}", sn.Substring(0, 4), sn.Substring(4, 4), sn.Substring(8, 4), sn.Substring(12, 4));
                // 组织相对路径
                _screenInfoPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sn + "\\Screen" + receiveCardUID;
            }
            else
            {
                // 组织相对路径
                _screenInfoPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + sn;
            }
            // CreateDirectory also creates any missing parent folders, so later reads and writes
            // of the restore files have a folder to use.
            if (!Directory.Exists(_screenInfoPath))
            {
                Directory.CreateDirectory(_screenInfoPath);
            }
        }

        ///<summary> 
        ///加载Color恢复信息类数据
        ///</summary> 
        private void LoadAddColorRestoreListFromFile(string sn)
        {
            // 亮度配置文件，存于对应屏SN目录下
            SetColorRestoreConfigInfo(sn);
            // The restore list file always lives in the folder chosen by SetColorRestoreConfigInfo
            // just above.
            _colorRestoreFilePath = Path.Combine(_screenInfoPath, ConstValue.Color_RESTORE_LIST_FILE_SUFFIX_NAME);

            // The list comes back through the out parameter and is null when the file could not be
            // loaded.
            CustomTransform.LoadColorRestoreInfoListFile(_colorRestoreFilePath, out _colorRestoreInfoList);
            // The default list is reloaded only when the screen's own list failed; otherwise
            // _defaultRestoreInfoList keeps whatever it held before.
            if (null == _colorRestoreInfoList)
            {
                CustomTransform.LoadColorRestoreInfoListFile(ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME, out _defaultRestoreInfoList);
            }
        }

        /// <summary>
        /// Needs _defaultRestoreInfoList to be non-null whenever _colorRestoreInfoList is null;
        /// unlike ResetColorRestoreInfoTable, it neither clears the board nor resets the current
        /// selection.
        /// </summary>
        public void InitColorRestoreInfoTable()
        {
            if (null == _colorRestoreInfoList)
            {
                // Each pass overwrites _colorRestoreAddInfoList, so only the AddColorRestoreInfo
                // of the last entry remains; an empty list leaves the field unchanged.
                for (int i = 0; i < _defaultRestoreInfoList.Count; i++)
                {
                    ColorRestoreInfoList oldMapping = _defaultRestoreInfoList[i];
                    // 深拷贝一份数据给到界面数据源
                    _colorRestoreAddInfoList = (oldMapping.Clone() as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }
            else
            {
                for (int i = 0; i < _colorRestoreInfoList.Count; i++)
                {
                    ColorRestoreInfoList oldMapping = _colorRestoreInfoList[i];
                    // 深拷贝一份数据给到界面数据源
                    _colorRestoreAddInfoList = (oldMapping.Clone() as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }

            string radioText = string.Empty;
            if (null == popButtonBoard_LayoutTable)
            {
                popButtonBoard_LayoutTable = new Nova.Control.PopButtonBoard();
            }
            // Each preset name becomes one button, and the button whose name equals
            // SelectedColorGamutValue gets a solid border to show it as selected.
            for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
            {
                radioText = _colorRestoreAddInfoList[i].ColorRestoreName;
                popButtonBoard_LayoutTable.AddButton(radioText);
                if (_colorRestoreAddInfoList[i].ColorRestoreName == SelectedColorGamutValue)
                {
                    // PopButtonCount - 1 is the index of the button that was just appended.
                    _selectedColorGamutIndex = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    PopButton popButton = popButtonBoard_LayoutTable.GetPopButton(_selectedColorGamutIndex);
                    if (null != popButton)
                    {
                        popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                    }
                }
                // The hover handler refills every tooltip, so it is attached to each preset
                // button.
                popButtonBoard_LayoutTable.GetPopButton(i).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            }

            // 增加空按钮
            popButtonBoard_LayoutTable.AddButton("");
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Size = Properties.Resources.brightness_gamut_add_normalEx.Size;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = Properties.Resources.brightness_gamut_add_normalEx;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;

            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Click += button_AddColorRegion_Click;
            // When the stored selection is the localized "Disable" text, the first button of the
            // Original board is marked instead of a preset.
            if (SelectedColorGamutValue == FrmMain_DisplayAdjustment.GetLangControlText("Disable", "不启用"))
            {
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Solid;
            }
        }

        private void UC_MannualAdjust_PopButtionRestoreTableMouseHover(object sender, EventArgs e)
        {
            // Tooltips repeat each button's text; only as many buttons as there are list entries
            // are handled, and the last button gets a separate label.
            if (null != _colorRestoreAddInfoList)
            {
                for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
                {
                    toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutTable.GetPopButton(i), popButtonBoard_LayoutTable.GetPopButton(i).Text);
                }
            }
            string strAddColorRestoreLabel = button_AddColorRegion.Text;
            // The add-button text is looked up under the key "button_AddColorTemp", with the
            // button's own text as the fallback.
            strAddColorRestoreLabel = FrmMain_DisplayAdjustment.GetLangControlText("button_AddColorTemp", strAddColorRestoreLabel);
            toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1), strAddColorRestoreLabel);
        }

        private void UC_MannualAdjust_PopButtionColorTempTableMouseHover(object sender, EventArgs e)
        {
            // Any exception while setting tooltips, such as a missing button, is swallowed so a
            // hover never breaks the UI.
            try
            {
                if (null != _colorTempTable && null != _colorTempTable.ColorTempSegmentList)
                {
                    for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                    {
                        toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutColorTempTable.GetPopButton(i), popButtonBoard_LayoutColorTempTable.GetPopButton(i).Text);
                    }
                }
                string strAddColorTempLabel = button_AddColorTemp.Text;
                strAddColorTempLabel = FrmMain_DisplayAdjustment.GetLangControlText("button_AddColorTemp", strAddColorTempLabel);
                toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1), strAddColorTempLabel);
            }
            catch
            {
                // no code to do
            }
        }

        private void popButtonBoard_LayoutColorRestoreTable_PopButtonClick(object serder, PopButtonClickEventArgs e)
        {
            // A click on the trailing add button is ignored here because its own Click handler
            // opens the settings dialog.
            if (popButtonBoard_LayoutTable.PopButtonCount == (e.Index + 1))
            {
                return;
            }
            // When the server or screen check fails, nothing is sent and the clicked button's
            // border is flipped: None becomes Solid, anything else becomes None.
            if (!DetectSeverWhenSetInfo())
            {
                if (popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.Solid;
                }
                else
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.None;
                }
                return;
            }
            if (!DetectScreenInfoIsValid(false))
            {
                if (popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.Solid;
                }
                else
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.None;
                }
                return;
            }
            // -1 marks "no preset applied" and is checked again at the end of this method.
            _selectedPopButtonIndex = -1;
            List<PopButton> normalColorRestoreBtn;
            // The preset is applied only if the clicked button is among the buttons that
            // GetGrooveButtonRange returns.
            popButtonBoard_LayoutTable.GetGrooveButtonRange(out normalColorRestoreBtn);
            PopButton popButton = popButtonBoard_LayoutTable.GetPopButton(e.Index);
            if (null != normalColorRestoreBtn && normalColorRestoreBtn.Count != 0 && null != popButton && normalColorRestoreBtn.Contains(popButton))
            {
                // e.Index is used directly as a list index, which holds because buttons were added
                // in list order after a clear in ResetColorRestoreInfoTable.
                if (null != _colorRestoreAddInfoList && _colorRestoreAddInfoList.Count > 0)
                {
                    _viewModel.OriganalRGBCIE = _colorRestoreAddInfoList[e.Index].OriganalCIE;
                    _viewModel.TargetRGBCIE = _colorRestoreAddInfoList[e.Index].TagetCIE;
                }
                _selectedPopButtonIndex = e.Index;
                SelectedColorGamutValue = popButton.Text;
                // Clearing the Original button's border keeps only one of the two boards showing a
                // selection.
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.None;
                _viewModel.IsUseWhenPWOn = true;// 被动改变颜色区域时也要存值
                // Hardware is written only after the view model has finished initializing; before
                // that only the view-model values change.
                if (_viewModel.IsInit)
                {
                    _viewModel.SetInfoToHW(true, true);
                }
            }
            // When no preset was applied, the clicked button is still forced to a solid border and
            // the event is logged.
            if (_selectedPopButtonIndex == -1)
            {
                if (null != popButton)
                {
                    popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                }
                SystemLogCtrl.Info("选中的色温值为空,默认选中当前点击的色温：索引为：" + _selectedColorTempIndex.ToString());
            }
        }

        private void button_AddColorRegion_Click(object sender, EventArgs e)
        {
            // The dialog is created once and reused until it has been disposed; a new one gets the
            // current sender, proxy and gain-step settings plus a one-item list with the current
            // display.
            if (null == _frmProfessor || _frmProfessor.IsDisposed)
            {
                // The pressed image shows while the dialog is open and is set back to the normal
                // image after it closes.
                popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = Properties.Resources.brightness_gamut_add_pressed;
                _frmProfessor = new Form_ProfessorSetting(_curSenderRedundancyDic);
                _frmProfessor.ConfigCategory = 1;
                _frmProfessor.UpdateLanguage(FrmMain_DisplayAdjustment.LanFileName, FrmMain_DisplayAdjustment.LanFileName);
                _frmProfessor.UpdateFont(FrmMain_DisplayAdjustment.CurrentFont);
                _frmProfessor.SaveInfoToHW = _saveDataToHWInfo;
                _frmProfessor.ServerProxy = _serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = _screenGainStepInfoDict;
                List<PhysicalDisplayInfo> physicalInfo = new List<PhysicalDisplayInfo>();
                physicalInfo.Add(_physicalDisplayInfo);
                _frmProfessor.PhysicalDisplayInfoList = physicalInfo;
            }
            if (_frmProfessor.IsDisposed)
            {
                return;
            }
            // ShowDialog blocks until the dialog closes; the list is then reloaded from the
            // screen's folder and the board rebuilt, so presets saved in the dialog appear at
            // once.
            _frmProfessor.ShowDialog();
            // _physicalDisplayInfo must be set here, because its SN selects the folder the list is
            // reloaded from.
            LoadAddColorRestoreListFromFile(_physicalDisplayInfo.PhysicalScreenSN);
            ResetColorRestoreInfoTable();
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = Properties.Resources.brightness_gamut_add_normalEx;
        }

        /// <summary>
        /// Rebuilds the board from scratch; when the screen has no list of its own, the selection
        /// is cleared before falling back to the defaults.
        /// </summary>
        public void ResetColorRestoreInfoTable()
        {
            if (null == _colorRestoreInfoList)
            {
                // With an empty selection no default preset matches at the name comparison below,
                // so no button is marked as selected.
                _selectedColorGamutIndex = -1;
                SelectedColorGamutValue = "";
                for (int i = 0; i < _defaultRestoreInfoList.Count; i++)
                {
                    ColorRestoreInfoList oldMapping = _defaultRestoreInfoList[i];
                    // 深拷贝一份数据给到界面数据源
                    _colorRestoreAddInfoList = (oldMapping.Clone() as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }
            else
            {
                for (int i = 0; i < _colorRestoreInfoList.Count; i++)
                {
                    ColorRestoreInfoList oldMapping = _colorRestoreInfoList[i];
                    // 深拷贝一份数据给到界面数据源
                    _colorRestoreAddInfoList = (oldMapping.Clone() as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }

            string radioText = string.Empty;
            // Clearing first keeps button index i equal to list index i, which the click handler
            // depends on.
            popButtonBoard_LayoutTable.Clear();
            for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
            {
                radioText = _colorRestoreAddInfoList[i].ColorRestoreName;
                popButtonBoard_LayoutTable.AddButton(radioText);
                if (_colorRestoreAddInfoList[i].ColorRestoreName == SelectedColorGamutValue)
                {
                    _selectedColorGamutIndex = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    PopButton popButton = popButtonBoard_LayoutTable.GetPopButton(_selectedColorGamutIndex);
                    if (null != popButton)
                    {
                        popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
                    }
                }
                popButtonBoard_LayoutTable.GetPopButton(i).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            }
            if (null == popButtonBoard_LayoutTable)
            {
                popButtonBoard_LayoutTable = new Nova.Control.PopButtonBoard();
            }
            // 增加空按钮
            popButtonBoard_LayoutTable.AddButton("");
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Size = Properties.Resources.brightness_gamut_add_normalEx.Size;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = Properties.Resources.brightness_gamut_add_normalEx;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;

            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Click += button_AddColorRegion_Click;
        }

        private void popButtonBoard_Original_PopButtonClick(object serder, PopButtonClickEventArgs e)
        {
            // If the Original button has no border when clicked, it only gets a solid border and
            // nothing else happens.
            if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.None)
            {
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Solid;
                return;
            }
            // As in the preset board, a failed server or screen check only flips the button's
            // border and sends nothing.
            if (!DetectSeverWhenSetInfo())
            {
                if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Solid;
                }
                else
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.None;
                }
                return;
            }
            if (!DetectScreenInfoIsValid(false))
            {
                if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Solid;
                }
                else
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.None;
                }
                return;
            }
            int colorOrginalRestoreBtnIndex = -1;

            List<PopButton> oldGammaColorBtns;
            popButtonBoard_Original.GetGrooveButtonRange(out oldGammaColorBtns);
            PopButton popButton = popButtonBoard_Original.GetPopButton(e.Index);
            // Selection index and value are updated before the range check, so they change even
            // when the button is outside the groove range.
            _selectedPopButtonIndex = e.Index;
            SelectedColorGamutValue = popButton.Text;
            if (null != oldGammaColorBtns && oldGammaColorBtns.Count != 0 && null != popButton && oldGammaColorBtns.Contains(popButton))
            {
                colorOrginalRestoreBtnIndex = e.Index;
            }

            // A button outside the range just gets a solid border; otherwise the power-on flag
            // follows the border (None gives true, anything else false) and the preset selection
            // is cleared.
            if (colorOrginalRestoreBtnIndex == -1)
            {
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Solid;
            }
            else
            {
                if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.None)
                {
                    _viewModel.IsUseWhenPWOn = true;
                }
                else
                {
                    _viewModel.IsUseWhenPWOn = false;
                }
                SetSelectClrColorRestoreIsEmpty();
            }
        }

        private void radioButton_RoughlyAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Rough mode means a free value: the scroll bar, text box and their labels are
            // enabled, the table board is disabled, and any table selection is cleared.
            if (radioButton_RoughlyAdjust.Checked)
            {
                _colorTempAdjustType = ColorTempAdjustmentType.CustomValue;
                // Unchecking the other radio keeps the two modes exclusive; its handler does
                // nothing when a radio becomes unchecked.
                radioButton_AccurateAdjust.Checked = false;
                hScrollBar_ColorTemp.Enabled = true;
                numberTextBox_ColorTemp.Enabled = true;
                label_High.Enabled = true;
                label_Low.Enabled = true;
                label_K.Enabled = true;
                popButtonBoard_LayoutColorTempTable.Enabled = false;
                SetSelectClrTempIsEmpty();
            }
        }

        private void radioButton_AccurateAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Table mode is the reverse of rough mode, but the current table selection is kept.
            if (radioButton_AccurateAdjust.Checked)
            {
                _colorTempAdjustType = ColorTempAdjustmentType.ColorTempTable;
                radioButton_RoughlyAdjust.Checked = false;
                hScrollBar_ColorTemp.Enabled = false;
                numberTextBox_ColorTemp.Enabled = false;
                label_High.Enabled = false;
                label_Low.Enabled = false;
                label_K.Enabled = false;
                popButtonBoard_LayoutColorTempTable.Enabled = true;
            }
        }

        private void hScrollBar_ColorTemp_Scroll(object sender, ScrollEventArgs e)
        {
            // The value is rounded down to a multiple of 100, e.g. 6549 / 100 = 65, then 65 * 100
            // = 6500.
            int value = int.Parse(hScrollBar_ColorTemp.Value.ToString());
            value /= 100;
            value *= 100;
            numberTextBox_ColorTemp.Text = value.ToString();
            // The text box is updated even when no event args are passed; only the computing and
            // sending below need them.
            if (null == e)
            {
                return;
            }
            // Only the end of a scroll computes and sends, so dragging just updates the text.
            if (e.Type == ScrollEventType.EndScroll)
            {
                // RGB is computed before the server and screen checks, so _colorTempBrightInfo
                // changes even when nothing is sent.
                ClcRGBValueByForm(value);
                if (!DetectSeverWhenSetInfo())
                {
                    return;
                }
                if (!DetectScreenInfoIsValid(false))
                {
                    return;
                }
                // The string copies record the values just sent, along with the current global
                // brightness.
                _strRBright = _colorTempBrightInfo.RedBright.ToString();
                _strGBright = _colorTempBrightInfo.GreenBright.ToString();
                _strBBright = _colorTempBrightInfo.BlueBright.ToString();
                _strGlobalBright = _globalBright.ToString();

                SendRedBrightness(_colorTempBrightInfo.RedBright);
                SendGreenBrightness(_colorTempBrightInfo.GreenBright);
                SendBlueBrightness(_colorTempBrightInfo.BlueBright);
                // Listeners are told after all three channels have been sent.
                if (null != RefreshSBParametersInfoEvent)
                {
                    RefreshSBParametersInfoEvent(EventArgs.Empty, EventArgs.Empty);
                }
            }
        }

        private void numberTextBox_ColorTemp_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int value = Convert.ToInt32(numberTextBox_ColorTemp.Text);
            // The upper limit is Maximum - 100, e.g. with a Maximum of 10000 the highest value
            // accepted is 9900; out-of-range text is replaced by the scroll bar's current value.
            if (value > hScrollBar_ColorTemp.Maximum - 100 || value < hScrollBar_ColorTemp.Minimum)
            {
                numberTextBox_ColorTemp.Text = hScrollBar_ColorTemp.Value.ToString();
            }
            int tempValue = 0;
            // Only four-digit values are applied; any other length, e.g. "950", is replaced by the
            // scroll bar's value rounded down to hundreds and nothing is sent.
            if (numberTextBox_ColorTemp.Text.Length != 4)
            {
                tempValue = int.Parse(hScrollBar_ColorTemp.Value.ToString());
                tempValue /= 100;
                tempValue *= 100;
                numberTextBox_ColorTemp.Text = tempValue.ToString();
                return;
            }
            tempValue = int.Parse(numberTextBox_ColorTemp.Text);
            tempValue /= 100;
            tempValue *= 100;
            // Setting Value in code does not raise the Scroll event, so the handler is called
            // directly with EndScroll to compute and send.
            hScrollBar_ColorTemp.Value = tempValue;
            this.hScrollBar_ColorTemp_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, tempValue));
            return;
        }

        private void numberTextBox_ColorTemp_TextChanged(object sender, EventArgs e)
        {
            // Writing "0" into an empty box keeps Convert.ToInt32 in the Enter and Leave handlers
            // from getting an empty string.
            if (string.IsNullOrEmpty(numberTextBox_ColorTemp.Text))
            {
                numberTextBox_ColorTemp.Text = "0";
            }
        }

        private void numberTextBox_ColorTemp_Leave(object sender, EventArgs e)
        {
            // On leaving, the value is only range-checked; it is neither rounded nor sent.
            int value = Convert.ToInt32(numberTextBox_ColorTemp.Text);
            if (value > hScrollBar_ColorTemp.Maximum - 100 || value < hScrollBar_ColorTemp.Minimum)
            {
                numberTextBox_ColorTemp.Text = hScrollBar_ColorTemp.Value.ToString();
            }
        }

        ///<summary> 
        ///加载Color恢复信息类数据
        ///</summary> 
        private void LoadAddColorRestoreListFromFile()
        {
            // Relies on _screenInfoPath set by SetColorRestoreConfigInfo; the factory config wins,
            // and the default restore info is loaded only when that file is missing or fails to
            // parse.
            _factroySettingFilePath = Path.Combine(_screenInfoPath, ConstValue.FACTROYCFG);
            bool isFind = true;
            if (!File.Exists(_factroySettingFilePath))
            {
                isFind = false;
            }
            else
            {
                FactroyConfigXml.LoadConfigFile(_factroySettingFilePath, out _factroySettingCfg);
                if (null == _factroySettingCfg)
                {
                    isFind = false;
                }
            }
            if (!isFind)
            {
                CustomTransform.LoadColorRestoreInfoFile(ConstValue.COLOR_RESTORE_FILE_NAME, out _defaultRestoreInfo);
            }
        }

        private bool GetXYFromTemperature(double t, out double x, out double y)
        {
            // A false result means the temperature has no chromaticity, and ClcRGBValue then stops
            // without changing any brightness.
            return _calColorTemp.GetXYFromTemperature(t, out x, out y);
        }

        private void RGBCxCyToWhiteCxCy(
                double rLum, double rCx, double rCy,
                double gLum, double gCx, double gCy,
                double bLum, double bCx, double bCy,
                out double wLum, out double wCx, out double wCy
            )
        {
            // Combines the three primaries' luminance and chromaticity into the resulting white
            // point.
            _calColorTemp.RGBCxCyToWhiteCxCy(rLum, rCx, rCy, gLum, gCx, gCy, bLum, bCx, bCy, out wLum, out wCx, out wCy);
        }

        private void RGBCxCyFromWhiteCxCy(
                out double rLum, double rCx, double rCy,
                out double gLum, double gCx, double gCy,
                out double bLum, double bCx, double bCy,
                double wLum, double wCx, double wCy)
        {
            // Solves for the luminance each primary needs to produce the given white point.
            _calColorTemp.RGBCxCyFromWhiteCxCy(out rLum, rCx, rCy, out gLum, gCx, gCy, out bLum, bCx, bCy, wLum, wCx, wCy);
        }

        private void ClcRGBValueByForm(int value)
        {
            // A table hit for the rounded temperature is used as is; a miss, or any exception
            // while copying, falls back to the calculation.
            if (null != _colorTempList && _colorTempList.Count != 0 && _colorTempList.ContainsKey(value))
            {
                try
                {
                    _colorTempBrightInfo.RedBright = (byte)_colorTempList[value].RedBright;
                    _colorTempBrightInfo.GreenBright = (byte)_colorTempList[value].GreenBright;
                    _colorTempBrightInfo.BlueBright = (byte)_colorTempList[value].BlueBright;
                }
                catch
                {
                    ClcRGBValue(value);
                }
            }
            else
            {
                ClcRGBValue(value);
            }
        }

        private void ClcRGBValue(int value)
        {
            double wLum = 0.0, wCx = 0.0, wCy = 0.0;
            RGBCIE originalRGBCIE = new RGBCIE();

            // Primaries come from the factory config first, then the default restore info, and
            // otherwise stay those of a new RGBCIE.
            if (null != _factroySettingCfg)
            {
                originalRGBCIE = _factroySettingCfg.OriganalRGBCIE;
            }
            else
            {
                if (null != _defaultRestoreInfo)
                {
                    originalRGBCIE = _defaultRestoreInfo.OriganalCIE;
                }
            }

            // 2022.3.2 强制走默认色域数据
            string commonDataPath = ConstValue.COMMONDATA_PATH + "ColorData.txt";
            ColorTemperatureXML.ColorData colorData;
            // If ColorData.txt loads, its nine values replace the primaries' chromaticity and
            // maximum luminance.
            if (ColorTemperatureXML.ColorDataTool.LoadColorDataFromFile(commonDataPath, out colorData))
            {
                originalRGBCIE.RLed.Cx = colorData.RedCx;
                originalRGBCIE.RLed.Cy = colorData.RedCy;
                originalRGBCIE.RLed.Y = colorData.RedY;
                originalRGBCIE.GLed.Cx = colorData.GreenCx;
                originalRGBCIE.GLed.Cy = colorData.GreenCy;
                originalRGBCIE.GLed.Y = colorData.GreenY;
                originalRGBCIE.BLed.Cx = colorData.BlueCx;
                originalRGBCIE.BLed.Cy = colorData.BlueCy;
                originalRGBCIE.BLed.Y = colorData.BlueY;
            }

            // Only wLum from this call is used, because wCx and wCy are replaced on the next line
            // by the chromaticity of the requested temperature.
            RGBCxCyToWhiteCxCy(originalRGBCIE.RLed.Y, originalRGBCIE.RLed.Cx,
                                originalRGBCIE.RLed.Cy, originalRGBCIE.GLed.Y,
                                originalRGBCIE.GLed.Cx, originalRGBCIE.GLed.Cy,
                                originalRGBCIE.BLed.Y, originalRGBCIE.BLed.Cx,
                                originalRGBCIE.BLed.Cy, out wLum, out wCx, out wCy);
            if (false == GetXYFromTemperature(value, out wCx, out wCy))
            {
                return;
            }
            //计算出rgb的发光亮度值 并约束其最大值为最大亮度值
            bool isRGB1BrightE = false;
            double rLum1 = 0.0, gLum1 = 0.0, bLum1 = 0.0;
            // Solves the primaries' luminance for the target white and, while any of them exceeds
            // its primary's maximum Y, lowers wLum by one and solves again.
            while (false == isRGB1BrightE)
            {
                RGBCxCyFromWhiteCxCy(out rLum1, originalRGBCIE.RLed.Cx,
                                        originalRGBCIE.RLed.Cy, out gLum1,
                                        originalRGBCIE.GLed.Cx, originalRGBCIE.GLed.Cy,
                                        out bLum1, originalRGBCIE.BLed.Cx, originalRGBCIE.BLed.Cy,
                                        wLum, wCx, wCy);
                if ((rLum1 > originalRGBCIE.RLed.Y) || (gLum1 > originalRGBCIE.GLed.Y) || (bLum1 > originalRGBCIE.BLed.Y))
                {
                    isRGB1BrightE = false;
                }
                else
                {
                    isRGB1BrightE = true;
                }
                // wLum is also lowered after the pass that succeeds, so the logged wLum is one
                // less than the value actually solved for.
                wLum--;
            }

            // Each channel is scaled by its share of that primary's maximum luminance: a channel
            // needing half of its Y gets half of MaxFixeledBrightValue, cut off by the byte cast.
            _colorTempBrightInfo.RedBright = (byte)(MaxFixeledBrightValue * (rLum1 / originalRGBCIE.RLed.Y));
            _colorTempBrightInfo.GreenBright = (byte)(MaxFixeledBrightValue * (gLum1 / originalRGBCIE.GLed.Y));
            _colorTempBrightInfo.BlueBright = (byte)(MaxFixeledBrightValue * (bLum1 / originalRGBCIE.BLed.Y));

            // Separator used for the multi-line log entry below.
            string s = "\r\n";

            SystemLogCtrl.Info("色温 = " + value.ToString() + s
                               + "wLum = " + wLum.ToString() + s
                               + "wCx = " + wCx.ToString() + s
                               + "wCy = " + wCy.ToString() + s
                               + "算比例之前：  " + s
                               + "rLum = " + rLum1.ToString() + s
                               + "gLum = " + gLum1.ToString() + s
                               + "bLum = " + bLum1.ToString() + s
                               + "算比例之后发送的值: " + s
                               + "R = " + _colorTempBrightInfo.RedBright.ToString() + s
                               + "G = " + _colorTempBrightInfo.GreenBright.ToString() + s
                               + "B = " + _colorTempBrightInfo.BlueBright.ToString());
        }

        private void InitializeColor()
        {
            // Looks up the temperature whose table RGB equals the current RGB and moves the scroll
            // bar and text box to it; with no match the controls stay as they are.
            if (null != _colorTempBrightInfo)
            {
                // _colorTempList must be non-null here whenever _colorTempBrightInfo is set.
                foreach (int colorTempKey in _colorTempList.Keys)
                {
                    if (_colorTempList[colorTempKey].BlueBright == _colorTempBrightInfo.BlueBright
                        && _colorTempList[colorTempKey].RedBright == _colorTempBrightInfo.RedBright
                        && _colorTempList[colorTempKey].GreenBright == _colorTempBrightInfo.GreenBright)
                    {
                        if (_colorTempList[colorTempKey].ColorTemp > hScrollBar_ColorTemp.Maximum
                            || _colorTempList[colorTempKey].ColorTemp < hScrollBar_ColorTemp.Minimum)
                        {
                            // The first match decides: if it is outside the scroll bar's range,
                            // the search ends without looking at later entries.
                            return;
                        }
                        hScrollBar_ColorTemp.Value = _colorTempList[colorTempKey].ColorTemp;
                        numberTextBox_ColorTemp.Text = _colorTempList[colorTempKey].ColorTemp.ToString();
                        return;
                    }
                }
            }
        }
    }
}
