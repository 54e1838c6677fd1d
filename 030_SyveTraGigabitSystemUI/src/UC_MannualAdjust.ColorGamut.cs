/*
 * Drives the colour gamut and colour temperature panels of the manual adjustment control. Gamut
 * presets are read per screen from a folder built from the screen serial. They fill a pop-button
 * board that ends in a "+" button, which opens the professional settings dialog and rebuilds the
 * board when the dialog closes. Clicking a preset pushes its original and target CIE values into
 * the view model and, once it is initialised, to the hardware. Colour temperature comes either
 * from a table board or from a scroll bar and text box snapped to hundreds. On release, the RGB
 * gains are looked up in the temperature table or computed from the panel primaries, then sent.
 * SetColorRestoreConfigInfo has to run before either loader, because both read _screenInfoPath.
 */
using System;
using ColorTemperatureXML = Nova.ColorTemperatureXML;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.Log;
using Nova.Control.Button;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 手动调显的红绿蓝的RGB通道亮度值
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
        /// <summary>
        /// Passes each view-model message upward with the physical screen name in front, so
        /// listeners can tell which screen reported it.
        /// </summary>
        private void _viewModel_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
        {
            string lctScreenInfo = FrmMain_DisplayAdjustment.GetLangControlText("Screen", "屏");
            // With no physical display set, the name is not refreshed and the prefix is whatever
            // _scrName last held.
            if (_physicalDisplayInfo != null)
            {
                _scrName = ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfo, lctScreenInfo);
            }
            // A new args object is built so only the text gains the prefix; the message level is
            // carried over as is.
            e = new OutPutCommunicateInfoEventArgs(_scrName + " " + e.Msg, e.MsgLevel);
            this.VMCommunicateMsgEvent?.Invoke(this, e);
        }

        #region 色域校正界面
        /// <summary>
        /// 设置获取色域校正的配置文件
        /// </summary>
        /// <param name="screenSn">当前选择的屏的Sn码</param>
        private void SetColorRestoreConfigInfo(string screenSn)
        {
            // The part before the first dash is treated as the serial; any text after a dash is a
            // screen index.
            string[] strarr = screenSn.Split('-');

            string strSn = strarr[0];
            // An empty serial part, as from "" or "-1", returns early: _screenInfoPath keeps its
            // old value and no folder is created.
            if (string.IsNullOrEmpty(strSn))
            {
                return;
            }

            // Only a 16-character serial with exactly one suffix gets a per-screen subfolder; any
            // other shape, including a serial with no dash, maps straight to a folder named by the
            // serial part.
            if (strSn.Length == 16 && strarr.Length == 2)
            {
                // The suffix is read as hex and made one-based: "-0" gives Screen1 and "-A" gives
                // Screen11. A suffix that is not hex makes Convert.ToInt32 throw.
                int screenCount = Convert.ToInt32(strarr[1], 16) + 1;
                // Regroups the 16 characters into four dash-separated blocks of four, so
                // "AAAABBBBCCCCDDDD" becomes "AAAA-BBBB-CCCC-DDDD" under the config folder.
                strSn = string.Format("{0}-{1}-{2}-{3}", strSn.Substring(0, 4), strSn.Substring(4, 4), strSn.Substring(8, 4), strSn.Substring(12, 4));
                _screenInfoPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + strSn + "\\" + "Screen" + screenCount;
            }
            else
            {
                _screenInfoPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + strSn;
            }
            // Makes sure the folder exists, so later loads and saves under _screenInfoPath have a
            // target; an existing folder is left as it is.
            if (!Directory.Exists(_screenInfoPath))
                Directory.CreateDirectory(_screenInfoPath);
        }

        /// <summary>
        /// 加载色域校正文件,包括自定义文件跟默认文件
        /// </summary>
        /// <param name="sn">待加载的色域校正文件的Sn</param>
        private void LoadAddColorRestoreListFromFile(string sn)
        {
            //获取配置文件路径
            SetColorRestoreConfigInfo(sn);

            // The custom preset file sits in the per-screen folder set just above, which is why
            // this step has to follow SetColorRestoreConfigInfo.
            _colorRestoreFilePath = Path.Combine(_screenInfoPath, ConstValue.Color_RESTORE_LIST_FILE_SUFFIX_NAME);
            CustomTransform.LoadColorRestoreInfoListFile(_colorRestoreFilePath, out _colorRestoreInfoList);

            //如果为空，加载默认的配置文件
            if (_colorRestoreInfoList == null)
            {
                // The default list is loaded only when the custom file gives null. After a
                // successful custom load, _defaultRestoreInfoList keeps whatever it held before.
                CustomTransform.LoadColorRestoreInfoListFile(ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME, out _defaultRestoreInfoList);
            }
        }

        /// <summary>
        /// 初始化校正色域的信息
        /// </summary>
        public void InitColorRestoreInfoTable()
        {
            #region 自定义校色域

            string colorRestoreName;
            //如果自定义的校正文件为空，加载默认的
            if (_colorRestoreInfoList == null)
            {
                // Each pass overwrites the field, so the buttons come from the AddColorRestoreInfo
                // of the last list entry. An empty list leaves the previous
                // _colorRestoreAddInfoList in place.
                for (int i = 0; i < _defaultRestoreInfoList.Count; i++)
                {
                    _colorRestoreAddInfoList = ((_defaultRestoreInfoList[i].Clone()) as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }
            else
            {
                // Same last-entry-wins assignment, taken from the custom list.
                for (int i = 0; i < _colorRestoreInfoList.Count; i++)
                {
                    _colorRestoreAddInfoList = ((_colorRestoreInfoList[i].Clone()) as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }

            colorRestoreName = string.Empty;
            // The board is created only if absent and is not cleared here; rebuilds go through
            // ResetColorRestoreInfoTable, which clears first.
            if (popButtonBoard_LayoutTable == null)
                popButtonBoard_LayoutTable = new Nova.Control.PopButtonBoard();
            for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
            {
                colorRestoreName = _colorRestoreAddInfoList[i].ColorRestoreName;

                popButtonBoard_LayoutTable.AddButton(colorRestoreName, "");

                // The preset whose name equals the saved selection gets an Empty border and its
                // index is stored. Right after AddButton that index is PopButtonCount - 1, so the
                // third preset gives 2.
                if (_colorRestoreAddInfoList[i].ColorRestoreName == SelectedColorGamutValue)
                {
                    _selectedColorGamutIndex = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    Nova.Control.Button.PopButton currentPopButton = popButtonBoard_LayoutTable.GetPopButton(_selectedColorGamutIndex);
                    if (currentPopButton != null)
                    {
                        currentPopButton.ButtonBorderStyle = ButtonBorderStyleType.Empty;
                    }
                }

                //鼠标提示
                popButtonBoard_LayoutTable.GetPopButton(i).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            }

            // A trailing button with no text is added after the presets. Because it is always
            // last, the click and hover handlers find it through PopButtonCount - 1.
            popButtonBoard_LayoutTable.AddButton("", "");

            //“+”按钮的图片显示效果，加载这个图片
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Size = SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_normalEx.Size;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_normalEx;//新加调整阴影而加载的图片
            //“+”按钮的鼠标滑过提示
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            //“+”的点击事件
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Click += new EventHandler(button_AddColorRegion_Click);

            //全不启用
            if (SelectedColorGamutValue == FrmMain_DisplayAdjustment.GetLangControlText("Disable", "不启用"))
            {
                // When the saved selection is the translated "Disable" text, the original-gamut
                // button is marked with an Empty border instead of any preset.
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Empty;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// 校正色域按钮的鼠标滑过
        /// </summary>
        private void UC_MannualAdjust_PopButtionRestoreTableMouseHover(object sender, EventArgs e)
        {
            //由于在语言的切换时自定加的按钮不会切换语言，因此这里用鼠标滑过的时候动态设置语言提示信息
            if (_colorRestoreAddInfoList != null)
            {
                // Tooltips are set again from each button's current text on every hover, covering
                // the preset buttons 0 to Count - 1 of _colorRestoreAddInfoList.
                for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
                {
                    toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutTable.GetPopButton(i), popButtonBoard_LayoutTable.GetPopButton(i).Text);
                }
            }

            string addToolTipTrannlate = button_AddColorRegion.Text;
            // The "+" tooltip uses the colour-temperature add key for its translation, with the
            // gamut add button's text as the fallback.
            addToolTipTrannlate = FrmMain_DisplayAdjustment.GetLangControlText("button_AddColorTemp", addToolTipTrannlate);
            toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1), addToolTipTrannlate);//色域添加的鼠标滑过
        }

        /// <summary>
        /// 自动调整色温的按钮的鼠标滑过
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void UC_MannualAdjust_PopButtionColorTempTableMouseHover(object sender, EventArgs e)
        {
            // Any exception while refreshing the tooltips is caught and dropped, so a hover never
            // propagates an error.
            try
            {
                //由于在语言的切换时自定加的按钮不会切换语言，因此这里用鼠标滑过的时候动态设置语言提示信息
                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                {
                    // The same per-hover refresh as the gamut board, driven by the number of
                    // segments in _colorTempTable.
                    for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                    {
                        toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutColorTempTable.GetPopButton(i), popButtonBoard_LayoutColorTempTable.GetPopButton(i).Text);
                    }
                }

                string addToolTipTrannlate = button_AddColorTemp.Text;
                addToolTipTrannlate = FrmMain_DisplayAdjustment.GetLangControlText("button_AddColorTemp", addToolTipTrannlate);
                // The last button on the colour-temperature board is its "+" button.
                toolTip_PopButtion.SetToolTip(popButtonBoard_LayoutColorTempTable.GetPopButton(popButtonBoard_LayoutColorTempTable.PopButtonCount - 1), addToolTipTrannlate);//调整色温添加的鼠标滑过
            }
            catch
            {
            }
        }

        /// <summary>
        /// 表格的上点击处理事件:主要设置色温和色域的颜色选中与不选中的
        /// </summary>
        /// <param name="serder">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void popButtonBoard_LayoutColorRestoreTable_PopButtonClick(object serder, Nova.Control.PopButtonClickEventArgs e)
        {
            // An index equal to the last position is the "+" button. Its own Click handler opens
            // the dialog, so nothing else happens here.
            if (popButtonBoard_LayoutTable.PopButtonCount == e.Index + 1)
            {
                return;
            }
            else if (!DetectSeverWhenSetInfo())
            {
                //撤回等按钮变换
                if (popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)
                {
                    // If the server check fails, the border is flipped back, undoing the click's
                    // visual change, and nothing is applied.
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.Empty;
                }
                else
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.ContourLine;
                }
            }
            else if (!DetectScreenInfoIsValid(false))
            {
                //撤回等按钮变换
                if (popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)
                {
                    // The same revert is done when the screen info check fails.
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.Empty;
                }
                else
                {
                    popButtonBoard_LayoutTable.GetPopButton(e.Index).ButtonBorderStyle = ButtonBorderStyleType.ContourLine;
                }
            }
            else
            {
                // -1 means nothing was applied. It stays -1 unless the clicked button is among the
                // buttons GetGrooveButtonRange reports.
                _selectedPopButtonIndex = -1;

                List<Nova.Control.Button.PopButton> popButtons;
                popButtonBoard_LayoutTable.GetGrooveButtonRange(out popButtons);

                Nova.Control.Button.PopButton popBotton = popButtonBoard_LayoutTable.GetPopButton(e.Index);

                if (popButtons != null && popButtons.Count != 0 && popBotton != null)
                {
                    if (popButtons.Contains(popBotton))
                    {
                        //赋值当前的色域保存信息，并告诉FPGA显示
                        if (_colorRestoreAddInfoList != null && _colorRestoreAddInfoList.Count > 0)
                        {
                            // Button i was built from list entry i, since the board is filled in
                            // list order, so e.Index picks the matching preset's original and
                            // target CIE.
                            _viewModel.OriganalRGBCIE = _colorRestoreAddInfoList[e.Index].OriganalCIE;
                            _colorRestoreAddInfoList[e.Index].TagetCIE.CopyTo(_viewModel.TargetRGBCIE);
                        }

                        _selectedPopButtonIndex = e.Index;
                        SelectedColorGamutValue = popBotton.Text;

                        //原始色域禁用状态
                        popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.ContourLine;

                        // Applying a preset also marks the original-gamut button with ContourLine
                        // and turns IsUseWhenPWOn on.
                        _viewModel.IsUseWhenPWOn = true;

                        // While the view model initialises, IsUseWhenPWOn's setter writes nothing, so the
                        // values are written here; otherwise the setter has written them.
                        if (_viewModel.IsInit)
                            _viewModel.SetInfoToHW(true, true);
                    }
                }

                // A clicked button outside the reported range gets an Empty border and the event
                // is logged. The log text prints _selectedColorTempIndex.
                if (_selectedPopButtonIndex == -1)
                {
                    if (popBotton != null)
                    {
                        popBotton.ButtonBorderStyle = ButtonBorderStyleType.Empty;
                    }
                    SystemLogCtrl.Info("选中的色温值为空,默认选中当前点击的色温：索引为：" + _selectedColorTempIndex);
                }
            }
        }

        private void button_AddColorRegion_Click(object sender, EventArgs e)
        {
            // One dialog is built and reused across clicks; a new one is made only when none
            // exists or the last one was disposed.
            if (_frmProfessor == null || _frmProfessor.IsDisposed)
            {
                // The pressed image shows on the "+" button while the dialog is open; the normal
                // image is put back after the table is rebuilt.
                popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_pressed;
                //初始化校正界面
                _frmProfessor = new Form_ProfessorSetting(_curSenderRedundancyDic);
                // The dialog is fully configured before it is shown: category 1, language, font,
                // hardware save info, server proxy and gain step info.
                _frmProfessor.ConfigCategory = 1;
                _frmProfessor.UpdateLanguage(FrmMain_DisplayAdjustment.LanFileName, FrmMain_DisplayAdjustment.LanFileName);
                _frmProfessor.UpdateFont(FrmMain_DisplayAdjustment.CurrentFont);
                _frmProfessor.SaveInfoToHW = _saveDataToHWInfo;
                _frmProfessor.ServerProxy = _serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = _screenGainStepInfoDict;
                // The dialog receives a one-item list that holds only this control's physical
                // display.
                List<PhysicalDisplayInfo> physicalDisplayInfoList = new List<PhysicalDisplayInfo>();
                physicalDisplayInfoList.Add(_physicalDisplayInfo);
                _frmProfessor.PhysicalDisplayInfoList = physicalDisplayInfoList;
            }
            if (_frmProfessor.IsDisposed)
            {
                return;
            }
            // Modal call: the reload below runs only after the dialog closes.
            _frmProfessor.ShowDialog();

            //重新加载下当前选择的色域效正
            LoadAddColorRestoreListFromFile(_physicalDisplayInfo.PhysicalScreenSN);
            // Rereads the per-screen file and rebuilds the board so presets added or edited in the
            // dialog appear. _physicalDisplayInfo must be non-null here.
            ResetColorRestoreInfoTable();

            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_normalEx; //新加调整阴影而加载的图片
        }

        /// <summary>
        /// 重置校正色域配置
        /// </summary>
        public void ResetColorRestoreInfoTable()
        {
            #region 自定义校色域

            string colorRestoreName;
            //如果自定义的校正文件为空，加载默认的
            if (_colorRestoreInfoList == null)
            {
                // With no custom file, the saved selection name and index are cleared before the
                // default presets are built, so no default button is marked from an earlier
                // choice.
                _selectedColorGamutIndex = -1;
                SelectedColorGamutValue = "";
                for (int i = 0; i < _defaultRestoreInfoList.Count; i++)
                {
                    _colorRestoreAddInfoList = ((_defaultRestoreInfoList[i].Clone()) as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }
            else
            {
                for (int i = 0; i < _colorRestoreInfoList.Count; i++)
                {
                    _colorRestoreAddInfoList = ((_colorRestoreInfoList[i].Clone()) as ColorRestoreInfoList).AddColorRestoreInfo;
                }
            }

            colorRestoreName = string.Empty;
            // Clearing first keeps the board matched to the list, so button i still maps to entry
            // i, which the click handler relies on for indexing.
            popButtonBoard_LayoutTable.Clear();
            for (int i = 0; i < _colorRestoreAddInfoList.Count; i++)
            {
                colorRestoreName = _colorRestoreAddInfoList[i].ColorRestoreName;

                popButtonBoard_LayoutTable.AddButton(colorRestoreName, "");

                if (_colorRestoreAddInfoList[i].ColorRestoreName == SelectedColorGamutValue)
                {
                    _selectedColorGamutIndex = popButtonBoard_LayoutTable.PopButtonCount - 1;
                    Nova.Control.Button.PopButton currentPopButton = popButtonBoard_LayoutTable.GetPopButton(_selectedColorGamutIndex);
                    if (currentPopButton != null)
                    {
                        currentPopButton.ButtonBorderStyle = ButtonBorderStyleType.Empty;
                    }
                }

                //鼠标提示
                popButtonBoard_LayoutTable.GetPopButton(i).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            }
            if (popButtonBoard_LayoutTable == null)
                popButtonBoard_LayoutTable = new Nova.Control.PopButtonBoard();
            // The "+" button is appended last and wired the same way as in
            // InitColorRestoreInfoTable.
            popButtonBoard_LayoutTable.AddButton("", "");

            //“+”按钮的图片显示效果，加载这个图片
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Size = SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_normalEx.Size;
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).BackgroundImage = SyveTra.GigabitSystem.UI.Properties.Resources.brightness_gamut_add_normalEx;//新加调整阴影而加载的图片

            //“+”按钮的鼠标滑过提示
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).MouseHover += UC_MannualAdjust_PopButtionRestoreTableMouseHover;
            //“+”的点击事件
            popButtonBoard_LayoutTable.GetPopButton(popButtonBoard_LayoutTable.PopButtonCount - 1).Click += new EventHandler(button_AddColorRegion_Click);
            #endregion
        }

        /// <summary>
        /// 校准色域获取到原始色域的状态信息
        /// </summary>
        private void popButtonBoard_Original_PopButtonClick(object serder, Nova.Control.PopButtonClickEventArgs e)
        {
            // Finding the original-gamut button with a ContourLine border sets it to Empty and
            // ends the handler.
            if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)//如果为实线状态
            {
                popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Empty;
            }
            else if (!DetectSeverWhenSetInfo())
            {
                //撤回等按钮变换
                if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Empty;
                }
                else
                {
                    // If the server check fails, the border is set back and nothing is applied.
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.ContourLine;
                }
            }
            else if (!DetectScreenInfoIsValid(false))
            {
                //撤回等按钮变换
                if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)
                {
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Empty;
                }
                else
                {
                    // The same revert is done when the screen info check fails.
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.ContourLine;
                }
            }
            else
            {

                // Stays -1 unless the clicked button is among the buttons GetGrooveButtonRange
                // reports.
                int currenSelectIndex = -1;

                List<Nova.Control.Button.PopButton> popButtons;
                popButtonBoard_Original.GetGrooveButtonRange(out popButtons);

                Nova.Control.Button.PopButton popBotton = popButtonBoard_Original.GetPopButton(e.Index);
                // The index and name are recorded before the range check, so they change even when
                // nothing is applied afterwards.
                _selectedPopButtonIndex = e.Index;
                SelectedColorGamutValue = popBotton.Text;

                if (popButtons != null && popButtons.Count != 0 && popBotton != null)
                {
                    if (popButtons.Contains(popBotton))
                    {
                        currenSelectIndex = e.Index;
                    }
                }

                if (currenSelectIndex == -1)
                {
                    // A button outside the reported range gets an Empty border and the view model
                    // is left as it is.
                    popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle = ButtonBorderStyleType.Empty;
                }
                else
                {
                    // The border style decides whether IsUseWhenPWOn is set true or false. The
                    // preset board's borders are then all reset through
                    // SetSelectClrColorRestoreIsEmpty.
                    if (popButtonBoard_Original.GetPopButton(0).ButtonBorderStyle == ButtonBorderStyleType.ContourLine)//如果为实线状态
                    {
                        _viewModel.IsUseWhenPWOn = true;
                    }
                    else
                    {
                        _viewModel.IsUseWhenPWOn = false;
                    }

                    //把其他类别的边框色设置为全不选中的颜色
                    SetSelectClrColorRestoreIsEmpty();
                }
            }
        }

        /// <summary>
        /// 采用离散色温时，采用粗略调整还是精确调整
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void radioButton_RoughlyAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler acts only when its button becomes checked, and it unchecks the
            // other button to keep the pair exclusive.
            if (radioButton_RoughlyAdjust.Checked)
            {
                // CustomValue mode enables the scroll bar, text box and range labels, disables the
                // table board, and clears table selections through SetSelectClrTempIsEmpty.
                _colorTempAdjustType = ColorTempAdjustmentType.CustomValue;
                radioButton_AccurateAdjust.Checked = false;
                hScrollBar_ColorTemp.Enabled = true;
                numberTextBox_ColorTemp.Enabled = true;
                label_High.Enabled = true;
                label_Low.Enabled = true;
                label_K.Enabled = true;
                popButtonBoard_LayoutColorTempTable.Enabled = false;

                //把其他类别的边框色设置为全不选中的颜色
                SetSelectClrTempIsEmpty();
            }
        }

        /// <summary>
        /// 采用自定义色温时，是粗略调整，还是精确调整
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void radioButton_AccurateAdjust_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_AccurateAdjust.Checked)
            {
                // ColorTempTable mode does the reverse: free entry is disabled and the table board
                // is enabled. No selection is cleared here.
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

        /// <summary>
        /// 当SCROLL BAR 滚动改变时进行触发
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件参数</param>
        private void hScrollBar_ColorTemp_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll value is truncated to hundreds, so 6543 becomes 6500. The text box
            // follows every scroll event.
            int colortemp = int.Parse(hScrollBar_ColorTemp.Value.ToString());
            colortemp = colortemp / 100 * 100;
            numberTextBox_ColorTemp.Text = colortemp.ToString();
            if (e != null)
            {
                // Only EndScroll computes and sends, so dragging sends nothing until the bar is
                // released.
                if (e.Type == ScrollEventType.EndScroll)
                {
                    // The gains are computed before the server and screen checks, so
                    // _colorTempBrightInfo updates even when sending is skipped.
                    ClcRGBValueByForm(colortemp);//根据色温值计算出RGB数据

                    if (!DetectSeverWhenSetInfo())
                    {
                        return;
                    }
                    if (!DetectScreenInfoIsValid(false))
                    {
                        return;
                    }

                    // The cached string forms of the three gains and the global brightness are
                    // updated only when values are actually sent.
                    _strRBright = _colorTempBrightInfo.RedBright.ToString();
                    _strGBright = _colorTempBrightInfo.GreenBright.ToString();
                    _strBBright = _colorTempBrightInfo.BlueBright.ToString();
                    _strGlobalBright = _globalBright.ToString();

                    // Red, green and blue are sent as three separate calls, in that order.
                    SendRedBrightness(_colorTempBrightInfo.RedBright);
                    SendGreenBrightness(_colorTempBrightInfo.GreenBright);
                    SendBlueBrightness(_colorTempBrightInfo.BlueBright);

                    //发送后通知SBParameters曾亮度刷新页面
                    if (this.RefreshSBParametersInfoEvent != null)
                    {
                        // Listeners are told to refresh after the send; EventArgs.Empty is passed
                        // as the sender argument as well.
                        RefreshSBParametersInfoEvent.Invoke(EventArgs.Empty, EventArgs.Empty);
                    }
                }
            }
        }

        private void numberTextBox_ColorTemp_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Text that is not numeric makes Convert.ToInt32 throw before any range check.
            int number = Convert.ToInt32(numberTextBox_ColorTemp.Text);
            // The upper limit is Maximum - 100, so with a Maximum of 10000 the largest accepted
            // value is 9900. Out-of-range text is replaced by the scroll value.
            if (number > hScrollBar_ColorTemp.Maximum - 100 || number < hScrollBar_ColorTemp.Minimum)  //减去100是因为hScrollBar_ColorTemp的每个值都被Mod 100
            {
                numberTextBox_ColorTemp.Text = hScrollBar_ColorTemp.Value.ToString();
            }

            int temp = 0;
            // Only four-digit text is applied. Text such as "800" or "10000" instead shows the
            // scroll bar value, snapped to hundreds.
            if (numberTextBox_ColorTemp.Text.Length != 4)
            {
                temp = int.Parse(hScrollBar_ColorTemp.Value.ToString());
                temp = temp / 100 * 100;
                numberTextBox_ColorTemp.Text = temp.ToString();
            }
            else
            {
                temp = int.Parse(numberTextBox_ColorTemp.Text);
                temp = temp / 100 * 100;
                // 6543 becomes 6500 and is put on the scroll bar. The scroll handler is then
                // called with EndScroll, so Enter takes the same compute-and-send path as
                // releasing the bar.
                hScrollBar_ColorTemp.Value = temp;
                hScrollBar_ColorTemp_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, temp));
            }
        }

        private void numberTextBox_ColorTemp_TextChanged(object sender, EventArgs e)
        {
            // An emptied box is refilled with "0", so the Enter and Leave handlers parse it as
            // zero and then fall back to the scroll value.
            if (string.IsNullOrEmpty(numberTextBox_ColorTemp.Text))
            {
                numberTextBox_ColorTemp.Text = "0";
            }
        }

        /// <summary>
        /// 当文本框失去焦点时，校验值是否在设定的范围之内，如果不是则设置成滚动条当前的值
        /// </summary>
        private void numberTextBox_ColorTemp_Leave(object sender, EventArgs e)
        {
            // Leave only checks the range. It neither snaps to hundreds nor sends, so a valid
            // value waits in the box until Enter is pressed.
            int number = Convert.ToInt32(numberTextBox_ColorTemp.Text);
            if (number > hScrollBar_ColorTemp.Maximum - 100 || number < hScrollBar_ColorTemp.Minimum)   //减去100是因为hScrollBar_ColorTemp的每个值都被Mod 100
            {
                numberTextBox_ColorTemp.Text = hScrollBar_ColorTemp.Value.ToString();
            }
        }

        /// <summary>
        /// 加载色域校正文件
        /// </summary>
        private void LoadAddColorRestoreListFromFile()
        {
            //加载默认的色域文件跟自定义的文件
            _factroySettingFilePath = Path.Combine(_screenInfoPath, ConstValue.FACTROYCFG);
            // Loading counts as failed when the factory config file is missing or parses to null.
            bool loadResult = true;
            if (!File.Exists(_factroySettingFilePath))
            {
                loadResult = false;
            }
            else
            {
                FactroyConfigXml.LoadConfigFile(_factroySettingFilePath, out _factroySettingCfg);
                if (_factroySettingCfg == null)
                {
                    loadResult = false;
                }
            }

            //如果加载不成功加载全局默认的配置
            if (!loadResult)
            {
                // On failure the global default gamut goes into _defaultRestoreInfo. When the file
                // is missing, _factroySettingCfg keeps its earlier value, and ClcRGBValue checks
                // that before _defaultRestoreInfo.
                CustomTransform.LoadColorRestoreInfoFile(ConstValue.COLOR_RESTORE_FILE_NAME, out _defaultRestoreInfo);
            }
        }

        /// <summary>
        /// 获取xy坐标
        /// </summary>
        private bool GetXYFromTemperature(double t, out double x, out double y)
        {
            // Delegates to _calColorTemp. A false result means there is no chromaticity for that
            // temperature, and ClcRGBValue then stops.
            return _calColorTemp.GetXYFromTemperature(t, out x, out y);
        }

        /// <summary>
        /// Rgb转白点
        /// </summary>
        private void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy,
                                            double gLum, double gCx, double gCy,
                                            double bLum, double bCx, double bCy,
                                            out double wLum, out double wCx, out double wCy)
        {
            // Combines the three primaries, each given as luminance, x, y, into one white point,
            // also given as luminance, x, y.
            _calColorTemp.RGBCxCyToWhiteCxCy(rLum, rCx, rCy,
                                            gLum, gCx, gCy,
                                            bLum, bCx, bCy,
                                            out wLum, out wCx, out wCy);
        }

        /// <summary>
        /// 白点转rgb
        /// </summary>
        private void RGBCxCyFromWhiteCxCy(out double rLum, double rCx, double rCy,
                                            out double gLum, double gCx, double gCy,
                                            out double bLum, double bCx, double bCy,
                                            double wLum, double wCx, double wCy)
        {
            // The reverse direction: from the primary chromaticities and a white target it returns
            // the luminance each primary must give.
            _calColorTemp.RGBCxCyFromWhiteCxCy(out rLum, rCx, rCy,
                                            out gLum, gCx, gCy,
                                            out bLum, bCx, bCy,
                                            wLum, wCx, wCy);
        }

        /// <summary>
        /// 用文件的数据重新计算RGB
        /// </summary>
        /// <param name="value"></param>
        private void ClcRGBValueByForm(int value)
        {
            // The table is used only on an exact key match. If it holds 6500 but not 6600, a
            // request for 6600 is computed instead.
            if (_colorTempList != null && _colorTempList.Count > 0 && _colorTempList.ContainsKey(value))
            {
                try
                {
                    _colorTempBrightInfo.RedBright = (byte)_colorTempList[value].RedBright;
                    _colorTempBrightInfo.GreenBright = (byte)_colorTempList[value].GreenBright;
                    _colorTempBrightInfo.BlueBright = (byte)_colorTempList[value].BlueBright;
                }
                catch
                {
                    // Any exception while reading or converting the table entry falls back to the
                    // computed gains.
                    ClcRGBValue(value);
                }
            }
            else
            {
                ClcRGBValue(value);
            }
        }

        /// <summary>
        /// 计算白平衡目标点
        /// </summary>
        /// <param name="value"></param>
        private void ClcRGBValue(int value)
        {
            {
                double wLum = 0;
                double wCx = 0;
                double wCy = 0;
                //获取默认原始色域的值
                RGBCIE originalRGBCie = new RGBCIE();
                // The primaries come from the factory config if present, otherwise from the
                // default gamut info, otherwise from an empty RGBCIE.
                if (_factroySettingCfg != null)
                {
                    originalRGBCie = _factroySettingCfg.OriganalRGBCIE;
                }
                else if (_defaultRestoreInfo != null)
                {
                    originalRGBCie = _defaultRestoreInfo.OriganalCIE;
                }

                //读取自定义的三基色坐标
                string colorDatafilePath = ConstValue.COMMONDATA_PATH + "ColorData.txt";
                ColorTemperatureXML.ColorData colorData = null;
                // When ColorData.txt loads, all nine values (x, y and Y for each primary) override
                // the ones chosen above.
                if (ColorTemperatureXML.ColorDataTool.LoadColorDataFromFile(colorDatafilePath, ref colorData))
                {
                    originalRGBCie.RLed.Cx = colorData.RedCx;
                    originalRGBCie.RLed.Cy = colorData.RedCy;
                    originalRGBCie.RLed.Y = colorData.RedY;
                    originalRGBCie.GLed.Cx = colorData.GreenCx;
                    originalRGBCie.GLed.Cy = colorData.GreenCy;
                    originalRGBCie.GLed.Y = colorData.GreenY;
                    originalRGBCie.BLed.Cx = colorData.BlueCx;
                    originalRGBCie.BLed.Cy = colorData.BlueCy;
                    originalRGBCie.BLed.Y = colorData.BlueY;
                }

                // Starts from the white the primaries give at full drive; its luminance wLum is
                // the first target.
                RGBCxCyToWhiteCxCy(originalRGBCie.RLed.Y, originalRGBCie.RLed.Cx, originalRGBCie.RLed.Cy,
                   originalRGBCie.GLed.Y, originalRGBCie.GLed.Cx, originalRGBCie.GLed.Cy,
                   originalRGBCie.BLed.Y, originalRGBCie.BLed.Cx, originalRGBCie.BLed.Cy,
                   out wLum, out wCx, out wCy);

                double x10 = 0, y10 = 0;
                // With no xy for the temperature, the method returns with _colorTempBrightInfo
                // unchanged, so the caller sends the previous gains.
                if (!GetXYFromTemperature(value, out x10, out y10))
                {
                    return;
                }

                bool isGetComputerValue = false;
                double rLum = 0, gLum = 0, bLum = 0;
                // Lowers the target white luminance by 1 each pass until every primary's required
                // luminance is within its full-drive Y, which gives the brightest white reachable
                // at the target xy.
                while (!isGetComputerValue)
                {
                    RGBCxCyFromWhiteCxCy(out rLum, originalRGBCie.RLed.Cx, originalRGBCie.RLed.Cy,
                         out gLum, originalRGBCie.GLed.Cx, originalRGBCie.GLed.Cy,
                         out bLum, originalRGBCie.BLed.Cx, originalRGBCie.BLed.Cy,
                         wLum, x10, y10);

                    if (rLum > originalRGBCie.RLed.Y || gLum > originalRGBCie.GLed.Y || bLum > originalRGBCie.BLed.Y)
                        isGetComputerValue = false;
                    else
                        isGetComputerValue = true;

                    // The decrement also runs on the final pass, so the logged wLum is one below
                    // the luminance that produced the final gains.
                    wLum -= 1;
                }

                // Each gain is the fraction of full drive scaled to MaxFixeledBrightValue. An rLum
                // equal to half of RLed.Y gives half the maximum, truncated by the byte cast.
                _colorTempBrightInfo.RedBright = (byte)(MaxFixeledBrightValue * (rLum / originalRGBCie.RLed.Y));
                _colorTempBrightInfo.GreenBright = (byte)(MaxFixeledBrightValue * (gLum / originalRGBCie.GLed.Y));
                _colorTempBrightInfo.BlueBright = (byte)(MaxFixeledBrightValue * (bLum / originalRGBCie.BLed.Y));

                string str = "\r\n";

                SystemLogCtrl.Info("色温 = " + value + str
                           + "wLum = " + wLum + str
                           + "wCx = " + x10 + str
                           + "wCy = " + y10 + str
                           + "算比例之前：  " + str
                           + "rLum = " + rLum + str
                           + "gLum = " + gLum + str
                           + "bLum = " + bLum + str
                           + "算比例之后发送的值: " + str
                           + "R = " + _colorTempBrightInfo.RedBright + str
                           + "G = " + _colorTempBrightInfo.GreenBright + str
                           + "B = " + _colorTempBrightInfo.BlueBright);
            }
        }

        /// <summary>
        /// 起始化颜色色温
        /// </summary>
        private void InitializeColor()
        {
            // Reverse lookup: finds a table temperature whose three gains equal the current ones
            // and shows it on the scroll bar and text box.
            if (_colorTempBrightInfo != null)
            {
                foreach (int temp in _colorTempList.Keys)
                {
                    if (_colorTempList[temp].BlueBright == _colorTempBrightInfo.BlueBright && _colorTempList[temp].RedBright == _colorTempBrightInfo.RedBright && _colorTempList[temp].GreenBright == _colorTempBrightInfo.GreenBright)
                    {
                        // A matching temperature outside the scroll bar range ends the search
                        // without touching the controls; later entries are not tried.
                        if (_colorTempList[temp].ColorTemp > hScrollBar_ColorTemp.Maximum || _colorTempList[temp].ColorTemp < hScrollBar_ColorTemp.Minimum)
                        {
                            return;
                        }

                        hScrollBar_ColorTemp.Value = _colorTempList[temp].ColorTemp;
                        numberTextBox_ColorTemp.Text = _colorTempList[temp].ColorTemp.ToString();
                        // The first matching entry wins, even if more than one temperature has the
                        // same gains.
                        break;
                    }
                }
            }
        }
    }
}
