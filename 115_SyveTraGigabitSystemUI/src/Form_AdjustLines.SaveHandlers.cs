/*
 * Handles picture-box selection, the shared colour slider, layout toggles, and saving, exporting
 * and restoring the line-brightness coefficients for the screen picked in the port and screen
 * combo boxes. A drag in the picture box becomes a corner-normalised rectangle passed to
 * GetAllRectSelectBorders. The channel radio buttons map each stored coefficient in coefAdjust
 * onto the one colorSlider1, and SlidersScroll applies the slider value. Saving writes
 * _coefficientsInfo to a file named from the port and screen text, then hands the data to
 * execSetAdjust from a worker thread that immediately marshals back to the UI thread;
 * execSetAdjust_SetAdjustResultEvent later closes the progress dialog and resets the form. Gamma
 * callbacks write chip-specific gamma data, and recovery requests go through _serverProxy with a
 * completion callback that reports the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_AdjustLines : Form, ILCTFunctionForm
    {
        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Repaint first, then clear blnDraw before any of the early returns below, so the drag
            // state is reset however this handler exits.
            pictureBox1.Refresh();
            blnDraw = false;
            // A selection needs at least one of the column or row checkboxes ticked.
            if (!checkBox_Col.Checked && !checkBox_Row.Checked)
            {
                return;
            }
            if (null == _bmp)
            {
                return;
            }
            // While the lock checkbox is ticked, no selection is made and the user is told the
            // graphic is locked.
            if (checkBox_Lock.Checked)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LockGraphic, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            // Drag extent from start to end; either component is negative when the drag went left
            // or up.
            int wide = end.X - start.X;
            int high = end.Y - start.Y;
            // A zero-size drag is treated as a click. If a double click has just set
            // _isDoubleClick, this mouse-up only clears the flag, so the click handler does not
            // run on top of the double click.
            if (wide == 0 && high == 0)
            {
                if (_isDoubleClick)
                {
                    _isDoubleClick = false;
                }
                else
                    pictureBox1_MouseClick(sender, e);
                return;
            }
            if (null == pictureBox1.Image && null == pictureBox1.BackgroundImage)
            {
                return;
            }
            // Without Ctrl held, a new drag replaces the previous selection.
            // ClearLastselectBordersList runs before the list is emptied so it can still see the
            // old borders. With Ctrl held, new borders are added to the existing ones.
            if (!isPressCtrl)
            {
                if (null != _selectBordersList && _selectBordersList.Count != 0)
                {
                    ClearLastselectBordersList();
                    _selectBordersList.Clear();
                }
            }
            // GetAllRectSelectBorders takes the top-left then the bottom-right corner, and the
            // four branches reorder coordinates by drag direction. Example: start (50,10) and end
            // (20,40) give wide -30 and high 30, so the last branch passes (20,10) and (50,40).
            if (wide >= 0 && high >= 0)
            {
                GetAllRectSelectBorders(start, end);
            }
            else if (wide < 0 && high < 0)
            {
                GetAllRectSelectBorders(end, start);
            }
            else if (wide >= 0 && high < 0)
            {
                GetAllRectSelectBorders(new Point(start.X, end.Y), new Point(end.X, start.Y));
            }
            else
            {
                GetAllRectSelectBorders(new Point(end.X, start.Y), new Point(start.X, end.Y));
            }
        }

        /// <summary>
        /// Resets the adjustment. It needs a non-empty _scanBoardGridInfo and an unlocked graphic.
        /// It redraws the graph from info, empties the coefficient and selection lists, and returns
        /// all three channel coefficients to 1. It is also called with null arguments after a
        /// successful save.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (null == _scanBoardGridInfo)
            { return; }

            if (_scanBoardGridInfo.Count == 0)
            {
                return;
            }
            if (checkBox_Lock.Checked)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LockGraphic, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // The coefficient and selection lists are cleared only when an image is shown; with no
            // image they keep their contents.
            if (pictureBox1.BackgroundImage != null || pictureBox1.Image != null)
            {
                DrawTopographyGraph(info, false);
                _coefficientsInfo.Clear();
                _selectBordersList.Clear();
            }

            // Setting TopMost true and then false brings the form to the front without leaving it
            // top-most.
            TopMost = true;
            TopMost = false;

            //将之前调节的系数给清掉
            coefAdjust[0, 0] = 1;
            coefAdjust[1, 1] = 1;
            coefAdjust[2, 2] = 1;

            // 40 is the slider position that the channel handlers compute for a coefficient of 1
            // via (coef - 1) * 200 + 40, so this matches the reset coefficients.
            colorSlider1.Value = 40;
            SlidersScroll(sender, null);
        }

        /// <summary>
        /// Shade mode collapses the form to a 1000x225 strip with groupBox1 and groupBox4 hidden
        /// and a fixed, non-maximisable border. Unticking restores 1000x750 with a sizable border.
        /// </summary>
        private void checkBox_Shade_CheckedChanged(object sender, EventArgs e)
        {
            // A maximised window is restored to Normal first, so the Size set below applies to the
            // visible window.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }


            if (checkBox_Shade.Checked)
            {
                this.Size = new Size(1000, 225);
                this.groupBox1.Visible = false;
                this.groupBox4.Visible = false;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
            }
            else
            {
                this.Size = new Size(1000, 750);
                this.groupBox1.Visible = true;
                this.groupBox4.Visible = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
            }
        }

        private void Form_AdjustLines_KeyDown(object sender, KeyEventArgs e)
        {
            // isPressCtrl follows the Control modifier on key down. Any key up clears it, so
            // releasing any key ends the additive selection used by pictureBox1_MouseUp.
            isPressCtrl = e.Control;
        }

        private void Form_AdjustLines_KeyUp(object sender, KeyEventArgs e)
        {
            isPressCtrl = false;
        }

        private void radioButton_Red_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens until both bitmaps exist. The handler also fires on uncheck, but it
            // only acts for the button that became checked.
            if (_bmp == null || _displayBmp == null)
            {
                return;
            }
            if (radioButton_Red.Checked)
            {
                // Maps the red coefficient to a slider position, clamped to the slider range.
                // Example: 1.1 gives 0.1 * 200 + 40 = 60, and 0.9 gives 20. SlidersScroll then
                // applies the value and the display bitmap is redrawn, with numbers if
                // checkBox_ShowNum is ticked.
                int value = (int)((coefAdjust[0, 0] - 1) * 200 + 40);
                if (value > colorSlider1.Maximum)
                {
                    value = colorSlider1.Maximum;
                }
                if (value < colorSlider1.Minimum)
                {
                    value = colorSlider1.Minimum;
                }
                this.colorSlider1.Value = value;
                SlidersScroll(sender, null);
                DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            }
        }

        private void radioButton_Green_CheckedChanged(object sender, EventArgs e)
        {
            if (_bmp == null || _displayBmp == null)
            {
                return;
            }
            if (radioButton_Green.Checked)
            {
                // Same mapping as the red handler, using the green coefficient coefAdjust[1, 1].
                int value = (int)((coefAdjust[1, 1] - 1) * 200 + 40);
                if (value > colorSlider1.Maximum)
                {
                    value = colorSlider1.Maximum;
                }
                if (value < colorSlider1.Minimum)
                {
                    value = colorSlider1.Minimum;
                }
                this.colorSlider1.Value = value;
                SlidersScroll(sender, null);
                SlidersScroll(sender, null);
                DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            }
        }

        private void radioButton_blue_CheckedChanged(object sender, EventArgs e)
        {
            if (_bmp == null || _displayBmp == null)
            {
                return;
            }
            if (radioButton_blue.Checked)
            {
                // Same mapping as the red handler, using the blue coefficient coefAdjust[2, 2].
                int value = (int)((coefAdjust[2, 2] - 1) * 200 + 40);
                if (value > colorSlider1.Maximum)
                {
                    value = colorSlider1.Maximum;
                }
                if (value < colorSlider1.Minimum)
                {
                    value = colorSlider1.Minimum;
                }
                this.colorSlider1.Value = value;
                SlidersScroll(sender, null);
                SlidersScroll(sender, null);
                DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            }
        }

        private void radioButton_white_CheckedChanged(object sender, EventArgs e)
        {
            if (_bmp == null || _displayBmp == null)
            {
                return;
            }
            if (radioButton_white.Checked)
            {
                // White resets all three coefficients to 1 and puts the slider at 40, the position
                // for 1, before applying it and redrawing.
                coefAdjust[0, 0] = 1;
                coefAdjust[1, 1] = 1;
                coefAdjust[2, 2] = 1;
                colorSlider1.Value = 40;
                SlidersScroll(sender, null);

                DrawDisplayBmp(info, checkBox_ShowNum.Checked);

            }
        }

        /// <summary>
        /// 初始化寄存器操作支持发送卡的屏列表
        /// </summary>
        private void ScreenDataChange(Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
        {
            // Rebuilds _screenInfo from scratch, using the same keys as the input dictionary. Each
            // key gets one InputScreenInfo per display, and its ScreenID is the display's index in
            // that list. A null or empty input leaves _screenInfo empty.
            _screenInfo.Clear();
            if (null == allCommPortLedDisplayDic || 0 == allCommPortLedDisplayDic.Count)
            {
                return;
            }
            foreach (var c in allCommPortLedDisplayDic)
            {
                _screenInfo.Add(c.Key, new List<InputScreenInfo>());
                for (int i = 0; i < c.Value.Count; i++)
                {
                    InputScreenInfo inScreenInfoUC = new InputScreenInfo();
                    inScreenInfoUC.ScreenID = i;
                    inScreenInfoUC.ScreenPosition = c.Value[i].GetScreenPosition();
                    inScreenInfoUC.ScreenSize = c.Value[i].GetScreenSize();
                    // Scan boards are requested for the whole screen: a rectangle starting at
                    // (0,0) with the screen's own size.
                    inScreenInfoUC.ScanBoardInfoList = c.Value[i].GetAreaScanBdList(new Rectangle(new Point(0, 0), inScreenInfoUC.ScreenSize));
                    // Boards whose SenderIndex is 255 are dropped. The j-- after RemoveAt
                    // re-checks index j, which now holds the next board, so adjacent matches are
                    // not skipped.
                    for (int j = 0; j < inScreenInfoUC.ScanBoardInfoList.Count; j++)
                    {
                        if (255 == inScreenInfoUC.ScanBoardInfoList[j].SenderIndex)
                        {
                            inScreenInfoUC.ScanBoardInfoList.RemoveAt(j);
                            j--;
                        }
                    }
                    _screenInfo[c.Key].Add(inScreenInfoUC);
                }
            }
        }

        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            // Saving needs at least one collected coefficient. Otherwise the user is told and
            // nothing is started.
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoCoef, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            // Each channel coefficient is turned into a fixed-point integer by multiplying by 2048
            // and truncating. Example: 1.1 * 2048 = 2252.8, stored as 2252.
            coefAdjust[0, 0] = (int)(coefAdjust[0, 0] * 2048);
            coefAdjust[1, 1] = (int)(coefAdjust[1, 1] * 2048);
            coefAdjust[2, 2] = (int)(coefAdjust[2, 2] * 2048);
            // SaveToFlash starts on a new thread while the UI thread opens the modal processing
            // dialog. This file closes that dialog either on the write-failure path or in the
            // result event.
            System.Threading.Thread setThread = new System.Threading.Thread(new ThreadStart(SaveToFlash));
            setThread.Start();
            this.TopMost = false;
            ShowProcessingTextDialog(str_SaveToFlash, false);
        }

        private void SaveToFlash()
        {
            // Called from the worker thread, this re-enters itself through Invoke so every step
            // runs on the UI thread. Invoke blocks the worker until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { SaveToFlash(); }));
                return;
            }
            //开始操作，进度条显示 TRUE ,发送启用亮度调节命令 开始写入数据
            OnSaveToFlashStart(null, null);
            WriteOrReadLines writePoint = new WriteOrReadLines();
            // The file name comes from the port text, with ':' replaced by '_' because colons are
            // not allowed in Windows file names, plus the screen text.
            // crystalButton_SaveToXml_Click builds the same path to export this file.
            string strFileName = GetCoefFileName(this.comboBox_Port.Text.Replace(":", "_"), this.comboBox_Screen.Text);
            string fullPath = System.IO.Path.Combine(coefpathDirectory, strFileName);
            // If writing the file fails, the dialog is closed, the failure is shown, and the end
            // notification is sent. execSetAdjust is not called in that case.
            if (!writePoint.WriteLines(_coefficientsInfo, fullPath))
            {
                CloseProcessingText();
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveFalied, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                //结束操作，进度条关闭，发送 启用亮度调节命令
                OnSaveToFlashEnd(null, null);
                return;
            }
            // On success the dialog stays open here. In this file, only
            // execSetAdjust_SetAdjustResultEvent closes it on this path.
            execSetAdjust.SetAreaAdjustData(_coefficientsInfo, true);
        }

        private void SaveToFlashArea(object sendArea)
        {
            // Same flow as SaveToFlash, but it receives the target area boxed as object from
            // ParameterizedThreadStart. It re-invokes through SaveToFlashAreaInfodele to carry
            // that argument to the UI thread.
            if (this.InvokeRequired)
            {
                SaveToFlashAreaInfodele d = new SaveToFlashAreaInfodele(SaveToFlashArea);
                this.Invoke(d, new object[] { sendArea });
                return;
            }
            //开始操作，进度条显示 TRUE ,发送启用亮度调节命令 开始写入数据
            OnSaveToFlashStart(null, null);
            WriteOrReadLines writePoint = new WriteOrReadLines();
            string strFileName = GetCoefFileName(this.comboBox_Port.Text.Replace(":", "_"), this.comboBox_Screen.Text);
            string fullPath = System.IO.Path.Combine(coefpathDirectory, strFileName);
            if (!writePoint.WriteLines(_coefficientsInfo, fullPath))
            {
                CloseProcessingText();
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveFalied, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                //结束操作，进度条关闭，发送 启用亮度调节命令
                OnSaveToFlashEnd(null, null);
                return;
            }
            // The area is passed on to SetAreaAdjustData, so the same coefficient list can be
            // written to the factory, user or merchant area.
            execSetAdjust.SetAreaAdjustData(_coefficientsInfo, true, sendArea);
        }

        /// <summary>
        /// 写数据到FLASH后的事件
        /// </summary>
        /// <param name="isResult"></param>
        private void execSetAdjust_SetAdjustResultEvent(bool isResult)
        {
            // A result that arrives after the form is disposed or while _isClosing is set is
            // ignored, so there is no Invoke on a form being torn down.
            if (null == this || this.IsDisposed == true || _isClosing)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { execSetAdjust_SetAdjustResultEvent(isResult); }));
                return;
            }
            // The processing dialog opened by the save buttons is closed before either result
            // message is shown.
            CloseProcessingText();
            if (isResult)
            {
                // The lock is cleared first because button1_Click returns early while
                // checkBox_Lock is ticked. The reset then clears the saved coefficients and
                // selection and puts the channel coefficients back to 1.
                this.checkBox_Lock.Checked = false;
                button1_Click(null, null);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveOK, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveFalied, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            // The end notification is sent for both success and failure.
            OnSaveToFlashEnd(null, null);
        }
        int _screenCurID;                         //显示屏ID
        /// <summary>
        /// -1 means no screen has been recorded by a successful gamma read. button4_Click does
        /// nothing while the value is out of range for the old port's display list.
        /// </summary>
        int _screenOldID = -1;                    //旧的显示屏
        string _commPortCur = string.Empty;  //串口名称+":"+接收卡名称
        string _commPortOld = string.Empty;  //旧的串口名称+":"+接收卡名称

        private void execSetAdjust_GammaOperaterEvert(bool isResult, GammaOperaterType gammaType, bool isOldGamma)
        {
            try
            {
                // Gamma callback, handled on the UI thread. Any exception thrown inside is caught
                // and ends the handler without a message.
                if (null == this || this.IsDisposed == true || _isClosing)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { execSetAdjust_GammaOperaterEvert(isResult, gammaType, isOldGamma); }));
                    return;
                }
                if (isResult)
                {
                    if (gammaType == GammaOperaterType.Read)
                    {
                        // A successful read records the current port and screen as the old ones,
                        // which button4_Click later targets.
                        _commPortOld = _commPortCur;
                        _screenOldID = _screenCurID;

                        // The current screen index must exist in the current port's display list
                        // before the chip-specific writes index into it.
                        if (_allCommPortLedDisplayDic.ContainsKey(_commPortCur) && _allCommPortLedDisplayDic[_commPortCur].Count > _screenCurID)
                        {
                            //9929A 需要先写Gamma.bin文件
                            if (DriverChipType == ChipType.MBI5024 || DriverChipType == ChipType.MBI5024D)
                            {
                                // MBI5024 and MBI5024D use the full timing parameters. The
                                // MBI5153/5253/5354 group and the MBI5154/5256 group each pass
                                // only the chip, refNumPerVs and partNumPerRef. Other chip types
                                // write no gamma file but still get the red gamma table and switch
                                // below.
                                execSetAdjust.WriteGammaFIle(DriverChipType, partNumPerRef, ScanType, gclkUnitCycle, refNumPerVs, FieldRate);
                            }
                            else if (DriverChipType == ChipType.MBI5153 || DriverChipType == ChipType.MBI5253 || DriverChipType == ChipType.MBI5354)
                            {
                                execSetAdjust.Write2055GammaFIle(DriverChipType, refNumPerVs, partNumPerRef);
                            }
                            else if (DriverChipType == ChipType.MBI5154 || DriverChipType == ChipType.MBI5256)
                            {
                                execSetAdjust.Write2163GammaFIle(DriverChipType, refNumPerVs, partNumPerRef);//简易调节2163
                            }

                            execSetAdjust.SetRedGammaTable(_commPortCur, _allCommPortLedDisplayDic[_commPortCur][_screenCurID], false);
                            // The one-second pause on the UI thread keeps the red gamma table
                            // write ahead of the IP core switch.
                            Thread.Sleep(1000);
                            execSetAdjust.Set2053IPCoreSwitch(_commPortCur, _allCommPortLedDisplayDic[_commPortCur][_screenCurID], false);
                        }
                        // The sender-side red gamma table is written only when the port's sender
                        // properties report HDEnable as SenderVersion12.
                        if (_allPortSenderPropDic.ContainsKey(_commPortCur) && _allPortSenderPropDic[_commPortCur].HDEnable == HDEnableMode.SenderVersion12)
                        {
                            execSetAdjust.SetSenderRedGammaTable(_commPortCur, _allCommPortLedDisplayDic[_commPortCur][_screenCurID], false);
                            Thread.Sleep(1000);
                        }
                    }
                    else
                    {
                        // A successful non-read operation triggers a red gamma read for
                        // _scanBdInfo only when isOldGamma is set. The boolean passed is true only
                        // for SenderVersion12 senders.
                        if (isOldGamma)
                        {
                            //简易调节读取GAMMA值
                            if (_allPortSenderPropDic.ContainsKey(_commPortCur) && _allPortSenderPropDic[_commPortCur].HDEnable == HDEnableMode.SenderVersion12)
                            {
                                execSetAdjust.ReadRedGammaTable(_commPortCur, _scanBdInfo, true);
                            }
                            else
                            {
                                execSetAdjust.ReadRedGammaTable(_commPortCur, _scanBdInfo, false);
                            }
                        }
                    }
                }
                else
                {
                    if (gammaType == GammaOperaterType.Read)
                    {
                        // A failed read clears the old screen ID, so button4_Click stays inactive
                        // until a later read succeeds.
                        _screenOldID = -1;
                    }
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_GammaFaild, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
            }
        }

        private void checkBox_ShowNum_CheckedChanged(object sender, EventArgs e)
        {
            // Redraw only when both bitmaps exist; toggling before a graphic is drawn just changes
            // the checkbox.
            if (_bmp != null && _displayBmp != null)
            {
                DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            }
        }

        private void linkLabel_Original_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The slider returns to 40 even with no bitmaps, but the value is applied through
            // SlidersScroll only when both bitmaps exist.
            this.colorSlider1.Value = 40;
            if (_bmp != null && _displayBmp != null)
            {
                SlidersScroll(sender, null);
            }
        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// 切换字体
        /// </summary>
        /// <param name="windowFont"></param>
        /// <returns></returns>
        public bool UpdateFont(Font windowFont)
        {
            // The font change is delegated to _fontAdjuster, and the method reports success
            // unconditionally.
            _fontAdjuster.UpdateFont(windowFont);
            return true;
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The path is stored first, so frmDisplay receives the same file. Control captions are
            // updated, then this form's strings are read from the "Form_AdjustLines_String"
            // section into _hashtable and applied by UpdateLanguage().
            _languageFilePath = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_AdjustLines_String", out _hashtable);
            UpdateLanguage();
            frmDisplay.LanguageFilePath = _languageFilePath;
            return true;
        }
        #endregion

        private void radioButton_RGBFist_CheckedChanged(object sender, EventArgs e)
        {
            // Coefficients and slider are reset on both check and uncheck of this mode button. The
            // button states below change only when it becomes checked.
            coefAdjust[0, 0] = 1;
            coefAdjust[1, 1] = 1;
            coefAdjust[2, 2] = 1;
            colorSlider1.Value = 40;
            SlidersScroll(sender, null);
            if (radioButton_RGBFist.Checked)
            {

                radioButton_blue.Checked = false;
                radioButton_Green.Checked = false;
                // Checking red here fires radioButton_Red_CheckedChanged, which maps the reset
                // coefficient 1 back to slider 40. In this mode only the three single-channel
                // buttons can be chosen.
                radioButton_Red.Checked = true;
                radioButton_white.Checked = false;

                radioButton_blue.Enabled = true;
                radioButton_Green.Enabled = true;
                radioButton_Red.Enabled = true;
                radioButton_white.Enabled = false;
            }

        }

        private void radioButton_WhiteFirst_CheckedChanged(object sender, EventArgs e)
        {
            coefAdjust[0, 0] = 1;
            coefAdjust[1, 1] = 1;
            coefAdjust[2, 2] = 1;
            colorSlider1.Value = 40;
            SlidersScroll(sender, null);
            if (radioButton_WhiteFirst.Checked)
            {

                radioButton_blue.Checked = false;
                radioButton_Green.Checked = false;
                radioButton_Red.Checked = false;
                // White-first mode is the mirror case: only the white button stays enabled and it
                // is selected, so its handler resets all three coefficients.
                radioButton_white.Checked = true;

                radioButton_blue.Enabled = false;
                radioButton_Green.Enabled = false;
                radioButton_Red.Enabled = false;
                radioButton_white.Enabled = true;
            }
        }

        private void comboBox_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 turns extended-screen drawing off, and any other index turns it on. The
            // redraw happens only when info has scan boards.
            if (0 == comboBox_Mode.SelectedIndex)
            {
                _isUseExtendScreen = false;
            }
            else
            {
                _isUseExtendScreen = true;
            }
            if (null == info || null == info.ScanBoardInfoList || info.ScanBoardInfoList.Count == 0)
            {
                return;
            }
            DrawDisplayBmp(info, checkBox_ShowNum.Checked);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Steps the slider down one position unless it is already at its minimum. In the (coef
            // - 1) * 200 + 40 mapping, one step corresponds to 0.005 of coefficient.
            if (this.colorSlider1.Value == colorSlider1.Minimum)
            {
                return;
            }
            colorSlider1.Value = colorSlider1.Value - 1;
            SlidersScroll(sender, null);

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Steps the slider up one position unless it is already at its maximum, then applies
            // it.
            if (this.colorSlider1.Value == colorSlider1.Maximum)
            {
                return;
            }
            colorSlider1.Value = colorSlider1.Value + 1;
            SlidersScroll(sender, null);
        }

        private void crystalButton_SaveToXml_Click(object sender, EventArgs e)
        {
            // Export copies the coefficient file written by the save path for the current port and
            // screen. If that file does not exist yet, the save-failed message is shown instead.
            string strFileName = GetCoefFileName(this.comboBox_Port.Text.Replace(":", "_"), this.comboBox_Screen.Text);
            string fullPath = System.IO.Path.Combine(coefpathDirectory, strFileName);
            if (System.IO.File.Exists(fullPath))
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = @"|*.qal";
                saveFileDialog1.FileName = Path.GetFileName(fullPath);
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Any existing destination file is deleted first because File.Copy without the
                    // overwrite flag throws when the target exists.
                    if (File.Exists(saveFileDialog1.FileName))
                    {
                        File.Delete(saveFileDialog1.FileName);
                    }
                    File.Copy(fullPath, saveFileDialog1.FileName);
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveOK, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SaveFalied, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        private void linkLabel_attentions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clicking sets the tooltip title and text; the tooltip appears on a later hover over
            // the link.
            toolTip1.ToolTipTitle = str_Title;
            toolTip1.SetToolTip(linkLabel_attentions, str_tipInfo);
        }

        private void checkBox_ModuleAdjust_Click(object sender, EventArgs e)
        {
            // Module adjustment needs positive module column and row counts and at least one scan
            // board in info. Otherwise even the panel state is left unchanged.
            if (0 >= this.numericUpDown_ModuleCol.Value || 0 >= this.numericUpDown_ModuleRow.Value || null == info.ScanBoardInfoList || 0 == info.ScanBoardInfoList.Count) return;
            panel_ModuleSize.Enabled = checkBox_ModuleAdjust.Checked;
            // The graphic is redrawn only if the first scan board divides evenly into modules.
            // Example: a width of 128 with 4 module columns leaves remainder 0 and proceeds; with
            // 3 columns the remainder is 2 and it stops.
            if (0 != info.ScanBoardInfoList[0].Height % this.numericUpDown_ModuleRow.Value || 0 != info.ScanBoardInfoList[0].Width % this.numericUpDown_ModuleCol.Value)
            {
                return;
            }

            // The flag is set before reusing the screen-selection handler, which runs with
            // _isClickDrawGraphic already true.
            _isClickDrawGraphic = true;
            comboBox_Screen_SelectedIndexChanged(sender, e);
        }

        private void crystalButton_DrawGraphic_Click(object sender, EventArgs e)
        {
            // With module adjustment on, the module size must be positive and must divide the
            // first scan board of _currentScanBoardInfoList exactly. Each failure shows its own
            // message. Without module adjustment the graphic is drawn directly.
            if (checkBox_ModuleAdjust.Checked)
            {
                if (0 >= this.numericUpDown_ModuleCol.Value || 0 >= this.numericUpDown_ModuleRow.Value)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SetModuleSize, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                if (null != _currentScanBoardInfoList && _currentScanBoardInfoList.Count > 0)
                {
                    if (0 != _currentScanBoardInfoList[0].Height % this.numericUpDown_ModuleRow.Value || 0 != _currentScanBoardInfoList[0].Width % this.numericUpDown_ModuleCol.Value)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ModuleSizeError, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                }
            }
            _isClickDrawGraphic = true;
            comboBox_Screen_SelectedIndexChanged(sender, e);
        }

        private void comboBox_Screen_TextChanged(object sender, EventArgs e)
        {
            // info gets a new list of clones, so the Clear below leaves info's boards intact and
            // separate from the objects in _currentScanBoardInfoList.
            if (null != _currentScanBoardInfoList && _currentScanBoardInfoList.Count != 0)
            {
                List<ScanBoardRegionInfo> temp = new List<ScanBoardRegionInfo>();
                for (int i = 0; i < _currentScanBoardInfoList.Count; i++)
                {
                    temp.Add(_currentScanBoardInfoList[i].Clone() as ScanBoardRegionInfo);
                }
                info.ScanBoardInfoList = temp;
            }
            // _currentScanBoardInfoList must be non-null here, since it is cleared
            // unconditionally. Module adjustment is then switched off and its panel disabled.
            _currentScanBoardInfoList.Clear();
            this.checkBox_ModuleAdjust.Checked = false;
            panel_ModuleSize.Enabled = checkBox_ModuleAdjust.Checked;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The target is the port and screen recorded by the last successful gamma read. It is
            // used only if that screen still exists in the port's display list.
            if (!_allCommPortLedDisplayDic.ContainsKey(_commPortOld) || _screenOldID < 0 || _screenOldID >= _allCommPortLedDisplayDic[_commPortOld].Count)
            {
                return;
            }
            execSetAdjust.SetSender12RedGammaTable(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
            // After the sender red gamma table write, the handler blocks the UI thread for one
            // second.
            Thread.Sleep(1000);
        }

        private void Form_AdjustLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            string TAMP = null;
            // Typed characters are buffered in _keyList and compared, concatenated, with KET. When
            // the buffer already holds KET.Length characters, or Backspace is pressed, the buffer
            // is emptied and that key is dropped, so a match must start from an empty buffer.
            int i = _keyList.Count;
            if (!(i >= 0 && i < KET.Length) || e.KeyChar == Convert.ToChar(Keys.Back))
            {
                _keyList.Clear();
                return;
            }
            _keyList.Add(e.KeyChar.ToString());
            _keyList.ForEach(s => { TAMP += string.Format("{0}", s); });
            // A full match empties the buffer and reveals the factory save and recovery buttons.
            if (TAMP == KET)
            {
                _keyList.Clear();
                ShowButton();
            }
        }

        private void ShowButton()
        {
            this.crystalButton_saveToFactory.Visible = true;
            this.crystalButton_recoveryToFactory.Visible = true;
        }

        private void crystalButton_saveToFD_Click(object sender, EventArgs e)
        {
            // Same checks and 2048 fixed-point conversion as the hardware save. The worker runs
            // SaveToFlashArea with FactoryArea as its argument.
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoCoef, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            coefAdjust[0, 0] = (int)(coefAdjust[0, 0] * 2048);
            coefAdjust[1, 1] = (int)(coefAdjust[1, 1] * 2048);
            coefAdjust[2, 2] = (int)(coefAdjust[2, 2] * 2048);
            Thread setThread = new Thread(new ParameterizedThreadStart(SaveToFlashArea));
            setThread.Start(SendArea.FactoryArea);
            this.TopMost = false;
            ShowProcessingTextDialog(str_SaveToFactory, false);
        }
        private void crystalButton_saveToUZ_Click(object sender, EventArgs e)
        {
            // Same flow as the factory save, targeting SendArea.UserArea.
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoCoef, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            coefAdjust[0, 0] = (int)(coefAdjust[0, 0] * 2048);
            coefAdjust[1, 1] = (int)(coefAdjust[1, 1] * 2048);
            coefAdjust[2, 2] = (int)(coefAdjust[2, 2] * 2048);
            Thread setThread = new Thread(new ParameterizedThreadStart(SaveToFlashArea));
            setThread.Start(SendArea.UserArea);
            this.TopMost = false;
            ShowProcessingTextDialog(str_SaveToUser, false);
        }

        private void crystalButton_saveMerchant_Click(object sender, EventArgs e)
        {
            // Same flow as the factory save, targeting SendArea.MerchantArea.
            if (_coefficientsInfo.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_NoCoef, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            coefAdjust[0, 0] = (int)(coefAdjust[0, 0] * 2048);
            coefAdjust[1, 1] = (int)(coefAdjust[1, 1] * 2048);
            coefAdjust[2, 2] = (int)(coefAdjust[2, 2] * 2048);
            Thread setThread = new Thread(new ParameterizedThreadStart(SaveToFlashArea));
            setThread.Start(SendArea.MerchantArea);
            this.TopMost = false;
            ShowProcessingTextDialog(str_SaveToMerchant, false);
        }

        /// <summary>
        /// 恢复出厂值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_recoveryToFactory_Click(object sender, EventArgs e)
        {
            RecoveryDataToHW(SendArea.FactoryArea);
        }

        private void crystalButton_recoveryToMerchant_Click(object sender, EventArgs e)
        {
            RecoveryDataToHW(SendArea.MerchantArea);
        }

        private void crystalButton_recoveryToUser_Click(object sender, EventArgs e)
        {
            RecoveryDataToHW(SendArea.UserArea);
        }

        private void RecoveryDataToHW(SendArea sendArea)
        {
            // Chooses the request sub-address by area: 0xA1 for user, 0xA3 for merchant, and 0xA2
            // for factory or any other value.
            byte subAddr;
            if (sendArea == SendArea.UserArea)
            {
                subAddr = 0xA1;
            }
            else if (sendArea == SendArea.MerchantArea)
            {
                subAddr = 0xA3;
            }
            else
            {
                subAddr = 0xA2;
            }
            // The request is addressed to the sender, port and scan-board broadcast addresses on
            // the port named in comboBox_Port. CompleteRecoveryDataToHWRequest is its completion
            // handler. No progress dialog is shown while it runs.
            PackageRequestWriteData pRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.RecoveryCoefficientStore2SpiFlash(this.comboBox_Port.Text.Trim(), SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveDataToHW", false, subAddr, null, new CompletePackageRequestEventHandler(CompleteRecoveryDataToHWRequest));
            _serverProxy.SendRequestWriteData(pRequest);
        }

        /// <summary>
        /// 恢复出厂值事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRecoveryDataToHWRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion may arrive off the UI thread, so it re-invokes itself before showing
            // a message.
            if (this.InvokeRequired)
            {
                this.Invoke(new CompletePackageRequestEventHandler(CompleteRecoveryDataToHWRequest), new object[] { sender, e });
                return;
            }
            // Success requires an ok package result, a SUCCESS communication result and an
            // acknowledge code of 0. Any other combination is reported as a recovery failure.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.SUCCESS || e.Request.AckCode != 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_RecoveryFalied, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_RecoveryOK, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, and the base Form
            // disposal always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
