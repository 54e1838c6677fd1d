/*
 * Handles device replies, screen selection, zoom, closing and mouse input for the adjustment view.
 * Finished read requests come back through CompleteRequestScanBoardParamEvent as a chain keyed by
 * the request Tag: board parameters, then chip data for some chip types, then the video source
 * EDID, after which LightFieldLock is pulsed. Selecting a screen resets the coefficient matrix,
 * rebuilds info.ScanBoardInfoList from cloned boards, can split them into module tiles, sets or
 * reads red gamma tables and redraws. Closing applies the last adjusted screen's settings again,
 * frees the drawing state and deletes coefficient files. The mouse handlers hit-test the zoomed
 * rectangles in _scanBoardGridInfo but draw from _scanBoardGridInfoBase, both indexed in step with
 * info.ScanBoardInfoList, and blnDraw links MouseDown, MouseMove and MouseClick.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Control;
using Nova.Resource.Language;
#endregion




namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗体：亮色调节
    /// </summary>
    public partial class Form_AdjustLines : Form, ILCTFunctionForm
    {
        /// <summary>
        /// 获取盒子参数事件
        /// </summary>
        /// <param name="sender">通讯对象</param>
        /// <param name="e">包对象参数</param>
        public void CompleteRequestScanBoardParamEvent(object sender, CompletePackageRequestEventArgs e)
        {
            // A reply is acted on only when the packet result is ok, the transfer succeeded and
            // the ack code is 0; any other reply ends the chain at this point, so LightFieldLock
            // is not pulsed for that request.
            PackageBase pack = e.Request;
            if (!((pack.PackResult == PackageResults.ok && pack.CommResult == CommResults.Success) && pack.AckCode == 0))
            {
                return;
            }

            // The Tag of the finished request picks the stage. The scan board parameter read
            // issues either a ReadScanner_DMSecond read (for the four LS99xx chip types) or a
            // ReadVideoSourceState read, the DMSecond stage then issues ReadVideoSourceState, and
            // that last stage pulses LightFieldLock. Each follow-up request names this same method
            // as its completion handler, so every reply re-enters here.
            if (pack.Tag == "ReadOnePackageSBParameters")
            {
                //判断参数包数据的字节数组是否为空
                PackageRequestReadData reqParam = (PackageRequestReadData)e.Request;

                byte[] data = null;
                // scanBoardProp is replaced before parsing, so a failed parse still leaves a fresh
                // default object; the ReadScanner_DMSecond stage later reads the chip type from
                // this same instance and fills it, so it must not be swapped between the two
                // stages.
                scanBoardProp = new ScanBoardProperty();
                if (TGProtocolParser.ParseOnePackageSBParameters(reqParam, out data))
                {
                    scanBoardProp.FromArray(data);
                    DriverChipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
                    ScanType = scanBoardProp.StandardLedModuleProp.ScanType;
                    // These fields are taken straight from fixed offsets of the raw array rather
                    // than from scanBoardProp, so data must be long enough to index byte 62.
                    gclkUnitCycle = data[59];
                    partNumPerRef = data[62];
                    // Only the upper seven bits of data[40] are kept, shifted into the high byte,
                    // with data[39] as the low byte. Example: data[40] = 0x05 and data[39] = 0x10
                    // give 5 >> 1 = 2, 2 << 8 = 512, 512 + 16 = 528.
                    refNumPerVs = ((data[40] >> 0x01) << 0x08) + data[39];

                    //判断是否为LS9929/9935/9926/9930，若是，则向接收卡读取流水数
                    if ((scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9929) ||
                        (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9935) ||
                        (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9926) ||
                        (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9930))
                    {
                        // The reply comes back tagged ReadScanner_DMSecond and is handled by the
                        // next branch of this method.
                        execSetAdjust.ReadScanner_DMSecond(_commPortCur, scanBoardProp, _scanBdInfo, new CompletePackageRequestEventHandler(CompleteRequestDriveTypeDealingEvent));
                    }
                    else
                    {
                        execSetAdjust.ReadVideoSourceState(_commPortCur, _scanBdInfo, new CompletePackageRequestEventHandler(CompleteRequestDriveTypeDealingEvent));
                    }
                }
                else
                {
                    // When the parameter package cannot be parsed, the chip-specific read is
                    // skipped and the chain still goes on to the video source read, so the final
                    // pulse can still be reached.
                    execSetAdjust.ReadVideoSourceState(_commPortCur, _scanBdInfo, new CompletePackageRequestEventHandler(CompleteRequestDriveTypeDealingEvent));
                }
            }

            else if (pack.Tag == "ReadScanner_DMSecond")
            {
                byte[] pm;
                int pmLength;

                bool success = TGProtocolParser.ParseScanner_DMSecond((PackageRequestReadData)e.Request, out pm, out pmLength);

                if (success)
                {
                    // The chip type is read again from scanBoardProp as filled in the first stage.
                    // Each branch copies pm.Length bytes into that chip's PmData, which must be at
                    // least that long or Array.Copy throws; SaveLS99XXChipConfig then gets the
                    // updated object by reference.
                    if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9929)
                    {
                        System.Array.Copy(pm, scanBoardProp.LS9929Data.PmData,
                                           pm.Length);

                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9935)
                    {
                        System.Array.Copy(pm, scanBoardProp.LS9935Data.PmData,
                                           pm.Length);

                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9926)
                    {
                        System.Array.Copy(pm, scanBoardProp.LS9926Data.PmData,
                                           pm.Length);

                    }
                    else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType._9930)
                    {
                        System.Array.Copy(pm, scanBoardProp.LS9930Data.PmData,
                                           pm.Length);
                    }




                    //写参数
                    execSetAdjust.SaveLS99XXChipConfig(ref scanBoardProp);

                }

                // Runs whether or not the DMSecond reply parsed, so from this stage the chain
                // always moves on to the video source read.
                execSetAdjust.ReadVideoSourceState(_commPortCur, _scanBdInfo, new CompletePackageRequestEventHandler(CompleteRequestDriveTypeDealingEvent));


            }
            else if (pack.Tag == "ReadVideoSourceState")
            {
                //读取EDID数据后解析场频数据
                byte[] readEDID;
                // The parser's return value is not checked; only a non-null readEDID is used, so
                // FieldRate keeps its previous value when no EDID bytes come back.
                TGProtocolParser.ParseSender_EDIDSpace((PackageRequestReadData)pack, out readEDID);
                if (readEDID != null)
                {
                    FieldRate = ParserEDIDData(readEDID);
                }

                //最后一步读取设置参数完毕
                lock (LightFieldLock)
                {
                    // Monitor.Pulse wakes one thread waiting on LightFieldLock; it is issued last
                    // so the woken thread finds DriverChipType, ScanType, the other fields above
                    // and FieldRate already set. If no thread is waiting at that moment, the pulse
                    // has no effect.
                    System.Threading.Monitor.Pulse(LightFieldLock);
                }
            }
        }

        /// <summary>
        /// Computes the refresh rate from the detailed timing descriptor that starts at byte 54 of
        /// the EDID block: the pixel clock is a 16-bit little-endian value in 10 kHz units, and the
        /// active and blanking sizes are 12-bit values whose upper four bits share bytes 58 and 61.
        /// The array must hold at least 62 bytes.
        /// </summary>
        private int ParserEDIDData(byte[] readEDID)
        {

            int pixelClock = readEDID[54] + (readEDID[55] << 8);
            // Example: byte 56 = 0x80 and byte 58 = 0x71 give 0x80 + (0x70 << 4) = 128 + 1792 =
            // 1920 active pixels; the low nibble of byte 58 belongs to hBlanking below.
            int hActive = readEDID[56] + ((readEDID[58] & 0xf0) << 4);
            int vActive = readEDID[59] + ((readEDID[61] & 0xF0) << 4);
            int hBlanking = readEDID[57] + ((readEDID[58] & 0x0f) << 8);
            int vBlanking = readEDID[60] + ((readEDID[61] & 0x0F) << 8);
            int FrameRate = 60;
            // A zero total frame size falls back to 60 instead of dividing by zero.
            if ((hActive + hBlanking) * (vActive + vBlanking) == 0)
            {
                FrameRate = 60;
            }
            else
            {
                // The rate is the clock in Hz over the pixels per frame, rounded by adding 0.5
                // before truncation. Example: clock 14850, 1920 + 280 by 1080 + 45 gives 148500000
                // / (2200 * 1125) = 148500000 / 2475000 = 60.0, plus 0.5 truncates to 60.
                FrameRate = (int)(pixelClock * 10000f / ( ((hActive + (float)hBlanking)* (vActive + (float)vBlanking)))+0.5);
            }

            

            return FrameRate;
        }

        /// <summary>
        /// 选择显示屏事件
        /// </summary>
        /// <param name="sender">窗体界面选择的显示屏</param>
        /// <param name="e">选择显示屏</param>
        private void comboBox_Screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            //清空系数矩阵
            coefAdjust[0, 0] = 1;
            // The coefficient matrix goes back to the 3x3 identity, the selection and stored
            // coefficients are cleared and the slider is set to 40 before anything else, with
            // SlidersScroll run on null event data as if the slider had moved; even an empty or
            // invalid selection therefore leaves the adjustment reset.
            coefAdjust[0, 1] = 0;
            coefAdjust[0, 2] = 0;
            coefAdjust[1, 0] = 0;
            coefAdjust[1, 1] = 1;
            coefAdjust[1, 2] = 0;
            coefAdjust[2, 0] = 0;
            coefAdjust[2, 1] = 0;
            coefAdjust[2, 2] = 1;

            _selectBordersList.Clear();
            _coefficientsInfo.Clear();
            colorSlider1.Value = 40;
            SlidersScroll(sender, null);
            // An empty selection stops here, after the reset but before any board list, port or
            // drawing state is touched.
            if (comboBox_Screen.Text.Trim() == "")
            {
                return;
            }
            checkBox_Lock.Checked = false;
            string commPort = comboBox_Port.Text.Trim();
            int screenCurID = 0;
            try
            {
                // The combo shows one-based screen numbers, so the text "1" becomes index 0;
                // non-numeric text throws here and the catch below shows the invalid-screen
                // message.
                screenCurID = Convert.ToInt32(comboBox_Screen.Text.Trim()) - 1;
                // -10 marks that no screen has been captured yet. The working board list is
                // rebuilt whenever the selected screen differs from the captured one; the
                // captured screen first gets its own boards back, as the module split replaced them.
                if (_currentScreenID != screenCurID)
                {
                    _currentScreenID = screenCurID;
                    comboBox_Screen_TextChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("从界面获取显示屏序号异常，信息：-----------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }
            // A missing port key or an out-of-range screen index throws in this block and returns
            // through the catch, before _commPortCur and _screenCurID are updated in the next
            // block.
            try
            {
                //取值需要在所有改变重全局变量之前(获得要操作的显示屏的接收卡信息)
                info = _screenInfo[commPort][screenCurID];//可能要大量的开内存                

                // The cloned working list is only filled when empty. Later selections of the same
                // screen reuse it instead of the screen's own list.
                if (_currentScanBoardInfoList.Count == 0)
                {
                    for (int i = 0; i < info.ScanBoardInfoList.Count; i++)
                    {
                        _currentScanBoardInfoList.Add((ScanBoardRegionInfo)info.ScanBoardInfoList[i].Clone());///可能要大量的开内存
                    }                    
                }
                // Without module mode, the new list gets a fresh clone of each working board,
                // numberDic labels another clone with its zero-based position as text, and
                // baseTarget maps each working board to itself.
                List<ScanBoardRegionInfo> scanBordNewInfoList = new List<ScanBoardRegionInfo>();
                baseTarget.Clear();
                numberDic.Clear();
                for (int i = 0; i < _currentScanBoardInfoList.Count; i++)
                {
                    scanBordNewInfoList.Add((ScanBoardRegionInfo)_currentScanBoardInfoList[i].Clone());
                    numberDic.Add((ScanBoardRegionInfo)_currentScanBoardInfoList[i].Clone(), i.ToString());
                    baseTarget.Add(_currentScanBoardInfoList[i], _currentScanBoardInfoList[i]);
                }

                info.ScanBoardInfoList = scanBordNewInfoList;//可能要大量的开内存
                List<ScanBoardRegionInfo> scanBordNewInfoList1 = new List<ScanBoardRegionInfo>();                
                // Module mode replaces every board with a grid of module-sized tiles. Both size
                // checks look only at the first board, and they run after info.ScanBoardInfoList,
                // numberDic and baseTarget were rebuilt above, so an early return leaves those
                // unsplit lists in place and skips drawing. An empty board list makes index 0
                // throw, which the catch reports as an invalid screen.
                if (checkBox_ModuleAdjust.Checked)//按模组调节是否选中                                                                 
                {
                        if (numericUpDown_ModuleCol.Value <= 0 || numericUpDown_ModuleRow.Value <= 0)
                        {
                            CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SetModuleSize, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                            return;
                        }
                        if (info.ScanBoardInfoList[0].Height %  numericUpDown_ModuleRow.Value != 0 || info.ScanBoardInfoList[0].Width % numericUpDown_ModuleCol.Value != 0)
                        {
                            CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ModuleSizeError, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                            return;
                        } 


                        ScanBoardRegionInfo scanBoardRegionInfo = new ScanBoardRegionInfo();
                        int count1 = 1;
                        int count2 = 1;
                        ushort width = (ushort)numericUpDown_ModuleCol.Value;
                        ushort height = (ushort)numericUpDown_ModuleRow.Value; ;
                        numberDic.Clear();
                        baseTarget.Clear();
                        int num = 1;
                        // Each board is cut into Width / width columns and Height / height rows
                        // with integer division. Example: a 128x64 board with a 32x16 module gives
                        // count1 = 4 and count2 = 4, so 16 tiles; on the second board the tile at
                        // row j = 1, column k = 2 sits at X + 64, Y + 16 and is labelled "2-7",
                        // since 1 * 4 + 2 + 1 = 7.
                        for (int i = 0; i < info.ScanBoardInfoList.Count; i++)
                        {
                            count1 = (info.ScanBoardInfoList[i]).Width / width;
                            count2 = (info.ScanBoardInfoList[i]).Height / height;
                            for (int j = 0; j < count2; j++)
                            {
                                for (int k = 0; k < count1; k++)
                                {
                                    scanBoardRegionInfo = new ScanBoardRegionInfo();
                                    scanBoardRegionInfo.ConnectIndex = info.ScanBoardInfoList[i].ConnectIndex;
                                    scanBoardRegionInfo.Height = height;
                                    scanBoardRegionInfo.PortIndex = info.ScanBoardInfoList[i].PortIndex;
                                    scanBoardRegionInfo.SenderIndex = info.ScanBoardInfoList[i].SenderIndex;
                                    scanBoardRegionInfo.Width = width;
                                    scanBoardRegionInfo.X = (ushort)(info.ScanBoardInfoList[i].X + k * width);
                                    scanBoardRegionInfo.Y = (ushort)(info.ScanBoardInfoList[i].Y + j * height);
                                    numberDic.Add(scanBoardRegionInfo, string.Format("{0}-{1}", num, j * count1 + k + 1));
                                    scanBordNewInfoList1.Add(scanBoardRegionInfo);
                                    // baseTarget maps each tile to the board it was cut from,
                                    // while the non-module path maps a board to itself, so a
                                    // lookup by a listed entry yields a whole board in both modes.
                                    baseTarget.Add(scanBoardRegionInfo, info.ScanBoardInfoList[i]);
                                }
                            }
                            num++;
                        }
                        info.ScanBoardInfoList = scanBordNewInfoList1;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("从_screenInfo获取选择显示屏的接收卡信息异常，信息：-----------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }
            try
            {
                //根据参数绘制显示屏幕             
                _commPortCur = comboBox_Port.Text;
                _screenCurID = screenCurID;
                // The port and screen index are committed only after info was read. _scanBdInfo
                // gets the first scan board of the selected display and is the board passed to the
                // gamma read below and to the reads chained in CompleteRequestScanBoardParamEvent.
                _allCommPortLedDisplayDic[_commPortCur][_screenCurID].GetFirstScanBoardInList(out _scanBdInfo);
                // When _isClickDrawGraphic is set the gamma step is skipped; the flag is cleared
                // only if this method reaches its end. Otherwise a previously adjusted screen
                // (_screenOldID not -1) gets SetRedGammaTable, plus SetSenderRedGammaTable when
                // that port's HD mode is Open; with no previous screen the current board's table
                // is read instead, with the flag following the same HD test.
                if (!_isClickDrawGraphic)
                {
                    if (_screenOldID != -1)
                    {
                        //还原上一个选择的显示屏默认参数 
                        if (_allCommPortLedDisplayDic.ContainsKey(_commPortOld))
                        {
                            // The count check keeps _screenOldID in range when the old port now
                            // lists fewer displays.
                            if (_allCommPortLedDisplayDic[_commPortOld].Count > _screenOldID)
                            {
                                execSetAdjust.SetRedGammaTable(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
                                if (_allPortSenderPropDic.ContainsKey(_commPortOld) && _allPortSenderPropDic[_commPortOld].HDEnable == HDEnableMode.Open)
                                {
                                    execSetAdjust.SetSenderRedGammaTable(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_allPortSenderPropDic.ContainsKey(_commPortCur) && _allPortSenderPropDic[_commPortCur].HDEnable == HDEnableMode.Open)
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
            catch
            {
            }
            // Any exception in the gamma block above is swallowed, so drawing still happens; a
            // failure while drawing the topology graph returns before DrawDisplayBmp and leaves
            // _isClickDrawGraphic unchanged.
            try
            {
                //绘制拼接拓扑图                
                DrawTopographyGraph(info, true);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("绘制拼接拓扑图异常，信息：-----------------" + ex.Message);
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }

            //绘制显示屏
            DrawDisplayBmp(info, checkBox_ShowNum.Checked);
            // Turning TopMost on and straight off brings the form to the front without leaving it
            // pinned above other windows.
            TopMost = true;
            TopMost = false;
            _isClickDrawGraphic = false;
        }



        /// <summary>
        /// 缩小按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom runs only once an image is shown. Each click divides the size by 1.1 with
            // rounding, so a width of 500 becomes 454.55 and then 455. zoomL holds only this
            // step's ratio, not a running total, and is set before ZoomInOutScanBoardGridInfo is
            // called.
            if (pictureBox1.BackgroundImage != null || pictureBox1.Image != null)
            {
                picsize = pictureBox1.Size;
                int pw = picsize.Width;
                int ph = picsize.Height;
                picsize.Width = (int)Math.Round((double)(pw / 1.1)); ;
                picsize.Height = (int)Math.Round((double)(ph / 1.1)); ;
                pictureBox1.Size = picsize;
                zoomL = 1 / 1.1;
                //缩放模组网格算法
                ZoomInOutScanBoardGridInfo();
                pictureBox1.Refresh();
            }
        }

        /// <summary>
        /// 放大按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ZoomIn_Click(object sender, EventArgs e)
        {
            if (pictureBox1.BackgroundImage != null || pictureBox1.Image != null)
            {
                // Zoom in is refused once the width reaches oldWidth, so the box can pass that
                // width by at most one step. Each step divides by 0.9: 455 becomes 505.56 and then
                // 506, so a zoom out followed by a zoom in gives 506, not the 500 it started from.
                if (pictureBox1.Width < oldWidth)
                {
                    picsize = pictureBox1.Size;
                    int pw = picsize.Width;
                    int ph = picsize.Height;
                    picsize.Width = (int)Math.Round((double)(pw / 0.9)); ;
                    picsize.Height = (int)Math.Round((double)(ph / 0.9)); ;
                    pictureBox1.Size = picsize;
                    zoomL = 1 / 0.9;
                    //缩放模组网格算法
                    ZoomInOutScanBoardGridInfo();
                    pictureBox1.Refresh();
                }
            }
        }


        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_AdjustLines_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raised before any cleanup starts.
            _isClosing = true;
            //关闭调节窗体时刷新上次调节的显示屏亮色，flag为true：用通讯使能的方式刷新 
            if (_screenOldID > -1)
            {
                // Only a screen adjusted earlier (_screenOldID above -1) is handled, and only
                // while its port and index still exist. The sleeps block the closing thread for
                // 1.5 seconds after the red gamma and 2053 IP core calls, plus 1 more second when
                // the sender table is also set.
                if (_allCommPortLedDisplayDic.ContainsKey(_commPortOld))
                {
                    if (_allCommPortLedDisplayDic[_commPortOld].Count > _screenOldID)
                    {
                        execSetAdjust.SetRedGammaTable(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
                        execSetAdjust.Set2053IPCoreSwitch(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
                        System.Threading.Thread.Sleep(1500);
                        if (_allPortSenderPropDic.ContainsKey(_commPortOld) && _allPortSenderPropDic[_commPortOld].HDEnable == HDEnableMode.Open)
                        {
                            execSetAdjust.SetSenderRedGammaTable(_commPortOld, _allCommPortLedDisplayDic[_commPortOld][_screenOldID], true);
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                }
            }
         
            //释放资源
            //移除执行设置包对象的事件
            if (execSetAdjust != null)
            {
                // Removing handlers with new delegates built from the same methods matches by
                // target and method, so the subscriptions are dropped before execSetAdjust is set
                // to null.
                execSetAdjust.SetAdjustResultEvent -= new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
                execSetAdjust.GammaOperaterEvert -= new ExecSetAdjust.GammaOperaterHandler(execSetAdjust_GammaOperaterEvert); 

                execSetAdjust = null;                
            }


            // Bitmaps are disposed and the grid and selection lists cleared and nulled; mouse
            // handlers that test _bmp or _scanBoardGridInfo for null then return early if they
            // fire after this point.
            if (_bmp!=null)
            {
                _bmp.Dispose();//释放全局变量
                _bmp = null;
            }
            if (_displayBmp != null)
            {
                _displayBmp.Dispose();//释放全局变量
                _displayBmp = null;
            }
            if (_scanBoardGridInfo != null)
            {
                _scanBoardGridInfo.Clear();
                _scanBoardGridInfo = null;
            }
            if (_scanBoardGridInfoBase != null)
            {
                _scanBoardGridInfoBase.Clear();
                _scanBoardGridInfoBase = null;
            }
            if (_selectBordersList != null)
            {
                _selectBordersList.Clear();
                _selectBordersList = null;
            }
            // frmDisplay is closed only while it exists and is not yet disposed.
            if (frmDisplay != null&&!frmDisplay.IsDisposed)
            {
                frmDisplay.Close();                
                frmDisplay = null;
            }
            //调节页面关闭后，删除系数包文件
            try
            {
                // Coefficient files are named from each port and the one-based number ScreenID +
                // 1; files that do not exist are skipped, and any IO exception is swallowed so it
                // does not stop the close.
                foreach (string portName in _screenInfo.Keys)
                {                    
                    for (int i = 0; i < _screenInfo[portName].Count; i++)
                    {
                        int screenID = _screenInfo[portName][i].ScreenID + 1;
                        string FilePath = Path.Combine(coefpathDirectory, GetCoefFileName(portName, screenID.ToString()));
                        if (File.Exists(FilePath))
                        {
                            File.Delete(FilePath);
                        }
                    }
                }
            }
            catch
            { }
            //主动释放GC内存
            GC.Collect();         

        }

        /// <summary>
        /// 画框：鼠标在NotDraw的picturebox中点击并松开鼠标，产生单击事件clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {

            // A single click selects one grid element: a corner or an edge of the first board
            // whose rectangle contains the point.
            Debug.WriteLine("单击------------------");
            // blnDraw is raised by pictureBox1_MouseDown; while it is true the click is ignored as
            // part of a drag.
            if (blnDraw)
            {
                return;
            }
            if (_scanBoardGridInfo == null)
            {
                return;
            }
            if (_scanBoardGridInfo.Count == 0)
            {
                return;
            }
            if (checkBox_Lock.Checked == true)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LockGraphic, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }
            if (pictureBox1.BackgroundImage == null && pictureBox1.Image == null)
            {
                return;
            }
            // The previous selection is cleared before hit testing, so a click that hits nothing
            // leaves the selection list empty.
            if (_selectBordersList != null)
            {
                _selectBordersList.Clear();
            }
            int x = e.X;
            int y = e.Y;

            // Hit testing uses _scanBoardGridInfo, the zoomed rectangles, but the selection is
            // drawn from _scanBoardGridInfoBase at the same index with info.ScanBoardInfoList[i]
            // as its board, so all three lists must keep the same order and length. Tests are
            // strict, so a point exactly on a rectangle's edge misses it. Corners and edges are
            // tried in a fixed order and the first hit returns, so where they overlap the earlier
            // one wins.
            for (int i = 0; i < _scanBoardGridInfo.Count; i++)
            {
                if (x > _scanBoardGridInfo[i].LeftTopPoint.Left && x < _scanBoardGridInfo[i].LeftTopPoint.Right && y > _scanBoardGridInfo[i].LeftTopPoint.Top && y < _scanBoardGridInfo[i].LeftTopPoint.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftTopPoint, 250, SelectBorderType.LeftTopPoint, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].TopBorder.Left && x < _scanBoardGridInfo[i].TopBorder.Right && y > _scanBoardGridInfo[i].TopBorder.Top && y < _scanBoardGridInfo[i].TopBorder.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].TopBorder, 200, SelectBorderType.TopBorder, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].RightTopPoint.Left && x < _scanBoardGridInfo[i].RightTopPoint.Right && y > _scanBoardGridInfo[i].RightTopPoint.Top && y < _scanBoardGridInfo[i].RightTopPoint.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].RightTopPoint, 250, SelectBorderType.RightTopPoint, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].LeftBorder.Left && x < _scanBoardGridInfo[i].LeftBorder.Right && y > _scanBoardGridInfo[i].LeftBorder.Top && y < _scanBoardGridInfo[i].LeftBorder.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftBorder, 200, SelectBorderType.LeftBorder, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].RightBorder.Left && x < _scanBoardGridInfo[i].RightBorder.Right && y > _scanBoardGridInfo[i].RightBorder.Top && y < _scanBoardGridInfo[i].RightBorder.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].RightBorder, 200, SelectBorderType.RightBorder, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].LeftBottomPoint.Left && x < _scanBoardGridInfo[i].LeftBottomPoint.Right && y > _scanBoardGridInfo[i].LeftBottomPoint.Top && y < _scanBoardGridInfo[i].LeftBottomPoint.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftBottomPoint, 250, SelectBorderType.LeftBottomPoint, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].BottomBorder.Left && x < _scanBoardGridInfo[i].BottomBorder.Right && y > _scanBoardGridInfo[i].BottomBorder.Top && y < _scanBoardGridInfo[i].BottomBorder.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].BottomBorder, 200, SelectBorderType.BottomBorder, info.ScanBoardInfoList[i]);
                    return;
                }
                if (x > _scanBoardGridInfo[i].RightBottomPoint.Left && x < _scanBoardGridInfo[i].RightBottomPoint.Right && y > _scanBoardGridInfo[i].RightBottomPoint.Top && y < _scanBoardGridInfo[i].RightBottomPoint.Bottom)
                {
                    DrawSelectedBorder(_scanBoardGridInfoBase[i].RightBottomPoint, 250, SelectBorderType.RightBottomPoint, info.ScanBoardInfoList[i]);
                    return;
                }
            }


        }

        /// <summary>
        /// 图像区域双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on an edge hands it to DealDoubleClick, after which
            // _isDoubleSelectFirstPoint and _isDoubleSelectSecondPoint decide whether the edge's
            // end corners are selected too.
            Debug.WriteLine("双击------------------");
            if (_scanBoardGridInfo == null)
            {
                return;
            }
            if (_scanBoardGridInfo.Count == 0)
            {
                return;
            }
            if (checkBox_Lock.Checked == true)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_LockGraphic, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Info);
                return;
            }
            if (pictureBox1.BackgroundImage == null && pictureBox1.Image == null)
            {
                return;
            }
            // _isDoubleClick is raised before the hit test and stays set even when nothing is hit;
            // unlike the single click, blnDraw is not checked here.
            _isDoubleClick = true;
            if (_selectBordersList != null)
            {
                _selectBordersList.Clear();
            }
            int x = e.X;
            int y = e.Y;
            // Corners are matched but stop the search with no action, so double-clicking a corner
            // only clears the selection list.
            for (int i = 0; i < _scanBoardGridInfo.Count; i++)
            {
                if (x > _scanBoardGridInfo[i].LeftTopPoint.Left && x < _scanBoardGridInfo[i].LeftTopPoint.Right && y > _scanBoardGridInfo[i].LeftTopPoint.Top && y < _scanBoardGridInfo[i].LeftTopPoint.Bottom)
                {
                    break;
                }
                if (x > _scanBoardGridInfo[i].TopBorder.Left && x < _scanBoardGridInfo[i].TopBorder.Right && y > _scanBoardGridInfo[i].TopBorder.Top && y < _scanBoardGridInfo[i].TopBorder.Bottom)
                {
                    DealDoubleClick(_scanBoardGridInfoBase[i].TopBorder, 200, SelectBorderType.TopBorder, info.ScanBoardInfoList[i]);
                    // The first flag adds the corner at the start of the edge and the second the
                    // one at its end: top edge left-top and right-top, left edge left-top and
                    // left-bottom, right edge right-top and right-bottom, bottom edge left-bottom
                    // and right-bottom. A corner already marked IsSelect is not drawn again.
                    if (_isDoubleSelectFirstPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].LeftTopPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftTopPoint, 250, SelectBorderType.LeftTopPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    if (_isDoubleSelectSecondPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].RightTopPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].RightTopPoint, 250, SelectBorderType.RightTopPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    break;
                }
                if (x > _scanBoardGridInfo[i].RightTopPoint.Left && x < _scanBoardGridInfo[i].RightTopPoint.Right && y > _scanBoardGridInfo[i].RightTopPoint.Top && y < _scanBoardGridInfo[i].RightTopPoint.Bottom)
                {
                    break;
                }
                if (x > _scanBoardGridInfo[i].LeftBorder.Left && x < _scanBoardGridInfo[i].LeftBorder.Right && y > _scanBoardGridInfo[i].LeftBorder.Top && y < _scanBoardGridInfo[i].LeftBorder.Bottom)
                {
                    DealDoubleClick(_scanBoardGridInfoBase[i].LeftBorder, 200, SelectBorderType.LeftBorder, info.ScanBoardInfoList[i]);
                    if (_isDoubleSelectFirstPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].LeftTopPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftTopPoint, 250, SelectBorderType.LeftTopPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    if (_isDoubleSelectSecondPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].LeftBottomPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftBottomPoint, 250, SelectBorderType.LeftBottomPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    break;
                }
                if (x > _scanBoardGridInfo[i].RightBorder.Left && x < _scanBoardGridInfo[i].RightBorder.Right && y > _scanBoardGridInfo[i].RightBorder.Top && y < _scanBoardGridInfo[i].RightBorder.Bottom)
                {
                    DealDoubleClick(_scanBoardGridInfoBase[i].RightBorder, 200, SelectBorderType.RightBorder, info.ScanBoardInfoList[i]);
                    if (_isDoubleSelectFirstPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].RightTopPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].RightTopPoint, 250, SelectBorderType.RightTopPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    if (_isDoubleSelectSecondPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].RightBottomPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].RightBottomPoint, 250, SelectBorderType.RightBottomPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    break;
                }
                if (x > _scanBoardGridInfo[i].LeftBottomPoint.Left && x < _scanBoardGridInfo[i].LeftBottomPoint.Right && y > _scanBoardGridInfo[i].LeftBottomPoint.Top && y < _scanBoardGridInfo[i].LeftBottomPoint.Bottom)
                {
                    break;
                }
                if (x > _scanBoardGridInfo[i].BottomBorder.Left && x < _scanBoardGridInfo[i].BottomBorder.Right && y > _scanBoardGridInfo[i].BottomBorder.Top && y < _scanBoardGridInfo[i].BottomBorder.Bottom)
                {
                    DealDoubleClick(_scanBoardGridInfoBase[i].BottomBorder, 200, SelectBorderType.BottomBorder, info.ScanBoardInfoList[i]);
                    if (_isDoubleSelectFirstPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].LeftBottomPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].LeftBottomPoint, 250, SelectBorderType.LeftBottomPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    if (_isDoubleSelectSecondPoint)
                    {
                        if (!_scanBoardGridInfoBase[i].RightBottomPoint.IsSelect)
                        {
                            DrawSelectedBorder(_scanBoardGridInfoBase[i].RightBottomPoint, 250, SelectBorderType.RightBottomPoint, info.ScanBoardInfoList[i]);
                        }
                    }
                    break;
                }
                if (x > _scanBoardGridInfo[i].RightBottomPoint.Left && x < _scanBoardGridInfo[i].RightBottomPoint.Right && y > _scanBoardGridInfo[i].RightBottomPoint.Top && y < _scanBoardGridInfo[i].RightBottomPoint.Bottom)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 画框拖选：鼠标在NotDraw的picturebox中点击开始(down)、移动(move)、放开(up)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bmp == null)
            {
                return;
            }
            if (pictureBox1.Image == null && pictureBox1.BackgroundImage == null)
            {
                return;
            }
            // Starts a drag: start and end both take the press point and blnDraw is raised, which
            // MouseMove uses to draw and MouseClick to ignore clicks. Graphics from CreateGraphics
            // draws straight onto the control, so whatever it draws is lost on the next repaint.
            g = pictureBox1.CreateGraphics();
            start.X = e.X;
            start.Y = e.Y;
            end.X = e.X;
            end.Y = e.Y;
            blnDraw = true;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_bmp == null)
            {
                return;
            }
            if (pictureBox1.Image == null && pictureBox1.BackgroundImage == null)
            {
                return;
            }
            if (blnDraw)
            {
                // Refresh repaints the box first, erasing the rectangle drawn on the previous
                // move, and the new one is then drawn on g from MouseDown.
                pictureBox1.Refresh();
                end.X = e.X;
                end.Y = e.Y;

                int width = end.X - start.X;
                int height = end.Y - start.Y;

                // The four branches put the rectangle's top-left at the smaller x and y so width
                // and height passed are never negative. Example: start (100, 80) and end (60, 120)
                // give width -40 and height 40, so the last branch draws from (60, 80) with size
                // 40 by 40.
                if (width >= 0 && height >= 0)
                {
                    g.DrawRectangle(Pens.OliveDrab,
                            start.X, start.Y, width, height);
                }
                else if (width < 0 && height < 0)
                {
                    g.DrawRectangle(Pens.OliveDrab,
                         end.X, end.Y, -width, -height);
                }
                else if (width >= 0 && height < 0)
                {
                    g.DrawRectangle(Pens.OliveDrab,
                         start.X, end.Y, width, -height);
                }
                else
                {
                    g.DrawRectangle(Pens.OliveDrab,
                         end.X, start.Y, -width, height);
                }
            }
            // Focus moves to panel1 on every mouse move, including when no drag is in progress.
            panel1.Focus();
        }

    }
}
