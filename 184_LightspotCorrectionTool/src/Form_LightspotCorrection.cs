/*
 * Drives a cross-thread progress dialog and resets selected pixels' correction coefficients to
 * their stored values. It also sends the hardware correction switch command and reads a screen's
 * gamma tables, hardware refresh mode and scanner parameter table. ReadGammaBright only queues
 * asynchronous requests. Each reply comes back through CompleteRequestDealing to RequestComplete,
 * which picks a branch by the request's tag string and writes into _lastInfoList at
 * _iSelectScreen. Because the replies are stored against whichever screen is selected when they
 * arrive, _iSelectScreen must not change between sending the reads and receiving their replies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Resource.Language;
using Common_Correct = SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;

using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using Nova.Lct.Framework.Common.Log;

namespace LightspotCorrectionTool
{
    public partial class Form_LightspotCorrection : Form, ILCTFunctionForm
    {
        #region 解决内存泄露问题
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {

            // BeginInvoke only posts the call to the UI thread and returns at once, so a worker
            // thread asking for the dialog never waits for it to appear.
            if (this.InvokeRequired)
            {
                BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
                return;

            }
            // A dialog that was closed and disposed by CloseProcessingText or by its own window is
            // replaced, and the exit handler is hooked on each new instance.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            // A dialog that is already showing is closed and a fresh one is built, so every call
            // shows the new text in a newly opened dialog rather than reusing the visible one.
            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            _frmProcessing.ShowProcessTextDialog(this, processText);
        }
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Only re-enters itself on the UI thread when raised from another thread; on the UI
            // thread the handler does nothing further.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(_frmProcessing_ExitEvent), new object[] { sender, e });
            }
        }
        // 关闭Loading画面（正常）
        private void CloseProcessingText()
        {
            // Invoke, unlike the BeginInvoke used by the show and refresh methods, blocks the
            // calling thread until the dialog has been torn down.
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
                return;
            }

            // Hide, Close and Dispose run in that order, and the field is cleared so the next
            // ShowProcessingTextDialog builds a new dialog; a second call finds null and does
            // nothing.
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
                _frmProcessing.Dispose();
                _frmProcessing = null;
            }


        }
        // 刷新Loading画面上的内容
        private void RefreshProcessText(string processText)
        {
            // Posted with BeginInvoke like the show call, so the text update runs on the UI thread
            // after any show request posted earlier from the same thread.
            if (this.InvokeRequired)
            {
                BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });

                return;
            }

            // Refreshing when no dialog exists, or after it was disposed, is silently ignored
            // rather than opening one.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                return;
            }
            if (_frmProcessing.Visible)
                _frmProcessing.RefreshText(this, processText);
        }

        #endregion

        #region 界面操作

        /// <summary>
        /// Restores the red, green and blue coefficients of every checked grid row from the stored
        /// set _coefsDB into the working set _coefsNew, then redraws and clears the point
        /// selection.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            // _isEditData stays true while the grid cells are rewritten below and is set back to
            // false only after the redraw.
            _isEditData = true;
            for (int i = 0; i < dataGridView_SelectedPoint.Rows.Count; i++)
            {
                // The check box value is compared through its text, so a boxed true gives "True",
                // lower-cased to "true"; any other value leaves the row untouched.
                bool isSel = dataGridView_SelectedPoint.Rows[i].Cells["select"].Value.ToString().ToLower() == "true";
                if (isSel)
                {
                    // Both cells must hold boxed int values for these casts to succeed.
                    int colNo = (int)dataGridView_SelectedPoint.Rows[i].Cells["colNo"].Value;
                    int rowNo = (int)dataGridView_SelectedPoint.Rows[i].Cells["rowNo"].Value;
                    // Each pixel owns nine consecutive coefficient slots in row-major order; for
                    // example with m_iCols = 10, row 2 and column 3 give (2*10+3)*9 = 207, so
                    // slots 207 to 215 belong to that pixel.
                    int index1 = (rowNo * m_iCols + colNo) * 9;
                    Point p = new Point(colNo, rowNo);
                    // The last of the nine slots must exist in the stored coefficients. A
                    // selected pixel that falls outside is skipped, and the rows after it are
                    // still reset if selected.
                    if (index1 + 8 < _coefsDB.Length)
                    {
                        // All nine slots are copied, not only the three colour entries shown in
                        // the grid, so the whole block for the pixel matches the stored values
                        // again.
                        for (int j = 0; j < 9; j++)
                            _coefsNew[index1 + j] = _coefsDB[index1 + j];

                        // The grid shows one slot per colour, picked by the offsets
                        // m_iSubColorRed, m_iSubColorGreen and m_iSubColorBlue inside the pixel's
                        // nine-slot block.
                        dataGridView_SelectedPoint.Rows[i].Cells["rCoef"].Value = _coefsNew[index1 + m_iSubColorRed];
                        dataGridView_SelectedPoint.Rows[i].Cells["gCoef"].Value = _coefsNew[index1 + m_iSubColorGreen];
                        dataGridView_SelectedPoint.Rows[i].Cells["bCoef"].Value = _coefsNew[index1 + m_iSubColorBlue];
                    }
                    else { continue; }
                }
            }
            // Redrawn once after the loop rather than per row, so all reset pixels appear
            // together.
            DrawDisplayImage(true);
            _isEditData = false;
            _lstSelectedPoint.Clear();
        }

        #endregion

        // 设置亮度校正模式:始终自动tag:setBrightCorrection
        /// <summary>
        /// 发送此命令后，屏上达到分区亮度校正一致效果。
        /// 如果看不到想要的效果，可以重复发几次，确保这个命令发到屏上。
        /// </summary>
        private void setBrightCorrection()
        {
            // Resolves the port address information for the selected screen in SpecifiedMode; only
            // when that lookup succeeds and yields a dictionary is the switch command sent through
            // SendPortData with commonMethod_SendSetHWCorrectionSwitchStateEvent as the per-port
            // handler.
            Dictionary<string, List<ScreenPortAddrInfo>> portAddrInfo = null;
            ScreenGetPortEnum result = CommonMethod.ScreenPortProcess(Common_Correct.ScreenOperationMode.SpecifiedMode, _iSelectScreen,
                                        _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out portAddrInfo, false);
            // On a failed port lookup nothing is sent and the method simply ends.
            if (result == ScreenGetPortEnum.Fail)
            {                                            //获取端口Fail
            }
            else if (portAddrInfo != null)                                    //端口对象获取成功
            {
                CommonMethod.SendPortData(portAddrInfo, commonMethod_SendSetHWCorrectionSwitchStateEvent, null);
                return;
            }
        }

        #region Gamma亮度值设置

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="gammaValue"></param>
        /// <param name="isEnter"></param>
        /// <returns></returns>
        private bool SetGammaBright(int screenIndex, byte gammaValue, bool isEnter)
        {
            // The screen is marked as having entered correction and smart brightness is turned off
            // before the early-exit check, so both hold even when no gamma write follows.
            _lastInfoList[screenIndex].IsEnterCorrenct = true;             //自动设置则默认进入矫正了

            SetIsEnableSmartBright(screenIndex, false);

            // Returning true here reports success without sending anything.
            if (IsUnnecessarySetGamma(screenIndex)) return true;

            byte byGammaTable;
            // The custom gamma settings are taken from the screen's scanner properties through
            // Clone, and the board's gray depth is set on that object before it is turned into a
            // single gamma table byte.
            CustomGammaInfo tempCus = (CustomGammaInfo)_lastInfoList[screenIndex].ScanBdProp.CustomGammaInfo.Clone();
            tempCus.GrayBit = _lastInfoList[screenIndex].ScanBdProp.GrayDepth;
            CustomTransform.CustomGammaInfoToByte(tempCus, out byGammaTable);
            // Hands the byte on to the other SetGammaBright overload together with 255,
            // HDEnableMode.Arith5 and SetGammaType.Custom, and returns that overload's result.
            return SetGammaBright(screenIndex, gammaValue, 255, HDEnableMode.Arith5, isEnter, SetGammaType.Custom, byGammaTable);

        }
        /// <summary>
        /// 读亮度值gamma值
        /// </summary>
        private void ReadGammaBright(int screenIndex)
        {
            string result = string.Empty;
            ScanBoardRegionInfo firstScanInfo = null;
            string portName = string.Empty;

            // Every request below is addressed to the first scanning board found for the screen,
            // through its port name and its sender, port and connect indexes.
            ScreenGetPortEnum getResult = CommonMethod.GetFirstScanBoardInList(Common_Correct.ScreenOperationMode.SpecifiedMode, screenIndex,
                                       _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out portName, out firstScanInfo);
            // If the board lookup fails or returns no board, the problem is only logged and no
            // read requests are sent.
            if (getResult == ScreenGetPortEnum.Fail)                            //设置屏体操作方式超出范围无法进入
            {
                result = "屏体设置超出范围！无法设置亮度和Gamma!";                   //超出范围判断            
                Log.LogDebug(result);                            //记录错误                            
                return;
            }
            else if (firstScanInfo == null)                                     //找不到接收卡对象
            {
                result = "读取对象信息为空！";                       //没有任何规则屏上位置选择            
                Log.LogDebug(result);                            //记录错误                                                                    
                return;
            }
            //发送获取gamma表并赋值给亮度gamma值对象属性
            PackageRequestReadFile reqGetGammaReadFile = TGProtocolParser.ReadRedGammaTable(portName, firstScanInfo.SenderIndex,
                      firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadRedGammaTable",
                      ConstValue.TEMP_GAMMA_FILE, null, CompleteRequestDealing, false);
            // SendRequestReadFile does not wait for the reply; the requests are all queued here
            // and their results reach CompleteRequestDealing later.
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadRedGammaTable:" + ConstValue.TEMP_GAMMA_FILE);

            reqGetGammaReadFile = TGProtocolParser.ReadGreenGammaTable(portName, firstScanInfo.SenderIndex,
                                  firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadGreenGammaTable",
                                  ConstValue.TEMP_GREEN_GAMMA_FILE, null, CompleteRequestDealing, false);
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadGreendGammaTable:" + ConstValue.TEMP_GREEN_GAMMA_FILE);

            reqGetGammaReadFile = TGProtocolParser.ReadBlueGammaTable(portName, firstScanInfo.SenderIndex,
                      firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadBlueGammaTable",
                      ConstValue.TEMP_BLUE_GAMMA_FILE, null, CompleteRequestDealing, false);
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadBlueRedGammaTable:" + ConstValue.TEMP_BLUE_GAMMA_FILE);

            reqGetGammaReadFile = TGProtocolParser.ReadExtendRedGammaTable(portName, firstScanInfo.SenderIndex,
                    firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadExtendRedGammaTable",
                    ConstValue.TEMP_EXTEND_GAMMA_FILE, null, CompleteRequestDealing, false);
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadGreendGammaTable:" + ConstValue.TEMP_EXTEND_GAMMA_FILE);

            reqGetGammaReadFile = TGProtocolParser.ReadExtendGreenGammaTable(portName, firstScanInfo.SenderIndex,
                                  firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadExtendGreenGammaTable",
                                  ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE, null, CompleteRequestDealing, false);
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadGreendGammaTable:" + ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE);

            reqGetGammaReadFile = TGProtocolParser.ReadExtendBlueGammaTable(portName, firstScanInfo.SenderIndex,
                      firstScanInfo.PortIndex, firstScanInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ReadExtendBlueGammaTable",
                      ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE, null, CompleteRequestDealing, false);
            _proxy.SendRequestReadFile(reqGetGammaReadFile);
            Log.LogDebug("读取gamma表：ReadBlueRedGammaTable:" + ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE);


            //读硬件高低刷
            PackageRequestReadData reqGetHDEnableBright = TGProtocolParser.ReadHDEnable(portName, firstScanInfo.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "ReadHDEnable", null, CompleteRequestDealing);
            _proxy.SendRequestReadData(reqGetHDEnableBright);
            //读扫描板参数表
            uint uiAddrReadPara = (1 << 25);//参数表起始地址
            // A raw read of MAX_PARAMETER_TABLE_LEN bytes from that address, tagged
            // "ReadScannerParameters"; its reply rebuilds the screen's ScanBdProp in
            // RequestComplete.
            reqGetHDEnableBright = new PackageRequestReadData(portName, 0xFE, firstScanInfo.SenderIndex, 0x1, firstScanInfo.PortIndex,
                                 firstScanInfo.ConnectIndex, (ushort)(uiAddrReadPara >> 16), (ushort)uiAddrReadPara, 0x0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                 "ReadScannerParameters", MaxValueInfo.MAX_PARAMETER_TABLE_LEN, null, CompleteRequestDealing);
            _proxy.SendRequestReadData(reqGetHDEnableBright);
            Log.LogDebug("读取亮度值!");
        }

        #endregion

        #region Response

        /// <summary>
        /// Shared completion callback for every request sent above; replies with no request
        /// attached are dropped, and the rest are passed on with their result codes and tag.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }

        }

        /// <summary>
        /// A reply counts as successful only when the acknowledgement, the communication result and
        /// the package result are all OK; any other combination takes the failure branch and is
        /// logged first.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, String strTag, PackageBase request)
        {
            string confirmInfo = "";
            if (!(ackType == AckResults.OK && comRes == CommResults.OK && packageRes == PackageResults.OK))
            {
                Log.LogError(String.Format("#sll >> DVICoefficientUpload >> RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}",
                                                   ackType, comRes, packageRes));

                // A failed red table read marks the gamma setup as unsuccessful. The message adds
                // DesAddr + 1 to the text, a one-based number for the target.
                if (strTag == "ReadRedGammaTable")
                {
                    confirmInfo = Frm_CorrectionConfig.GetLanguageInfo("communicationFailNotEnterCor") + (request.DesAddr + 1).ToString() + string.Format("ReadRedGammaTable : ackType >>{0} comRes >>{1} packageRes >>{2}", ackType, comRes, packageRes);
                    Log.LogDebug("获取失败：" + confirmInfo);
                    _isSetGammaSuccessFul = false;
                }
                else if (strTag == "ReadScannerParameters")
                {
                    confirmInfo = Frm_CorrectionConfig.GetLanguageInfo("communicationFailNotEnterCor") + (request.DesAddr + 1).ToString() + string.Format("ReadScannerParameters : ackType >>{0} comRes >>{1} packageRes >>{2}", ackType, comRes, packageRes);
                }
                else if ((strTag == "SetGammaBright_Gamma_Enter") || (strTag == "SetGammaBright_Bright_Enter") || (strTag == "SetRedGammaTable_Enter") || strTag == "SetHDEnable_Enter")
                {
                    return;
                }
                else if ((strTag == "SetGammaBright_Gamma_Exit") || (strTag == "SetGammaBright_Bright_Exit") || (strTag == "SetRedGammaTable_Exit") || strTag == "SetHDEnable_Exit")
                {
                    return;
                }
            }
            else
            {
                //用来判断，（除掉网络过程中失败的情况）ReadRedGammaTable获取完成
                if (strTag == "ReadRedGammaTable")
                {
                    // An index at or past the end of the list is rejected.
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        _isSetGammaSuccessFul = false;
                        return;
                    }
                    string strAllFileName;
                    // When parsing fails, no table is stored and the gamma value on the current
                    // ScanBdProp is set to 28 instead. If the scanner parameter reply arrives
                    // later, it replaces ScanBdProp with a new object and that 28 no longer
                    // applies.
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        // The parser returns a file path; the file is opened with
                        // FileShare.ReadWrite so it can be read while another handle still has it
                        // open.
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // A fresh buffer of GAMMAVALUE_COUNT bytes is allocated for each
                            // reply; a single Read can return fewer bytes than asked for, and any
                            // bytes it does not fill stay zero.
                            _lastInfoList[_iSelectScreen].LastGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }

                    // Counted after both a parsed and an unparsed red table, but not when the
                    // bounds check above returns; none of the other tables changes this counter.
                    _iCountSetGamma++;

                }
                //用来判断，（除掉网络过程中失败的情况）ReadGreenGammaTable获取完成
                if (strTag == "ReadGreenGammaTable")
                {
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        return;
                    }
                    string strAllFileName;
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            _lastInfoList[_iSelectScreen].LastGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastGreenGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }
                }
                //用来判断，（除掉网络过程中失败的情况）ReadBlueGammaTable获取完成
                if (strTag == "ReadBlueGammaTable")
                {
                    // Blue table reply: after the same screen bounds check, a parsed file fills
                    // LastBlueGammaTable and a failed parse sets the gamma value to 28.
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        return;
                    }
                    string strAllFileName;
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            _lastInfoList[_iSelectScreen].LastBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastBlueGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }
                }

                //用来判断，（除掉网络过程中失败的情况）ReadExtendRedGammaTable获取完成
                if (strTag == "ReadExtendRedGammaTable")
                {
                    // Extended red table reply: after the same screen bounds check, a parsed file
                    // fills LastExtendGammaTable and a failed parse sets the gamma value to 28.
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        return;
                    }
                    string strAllFileName;
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            _lastInfoList[_iSelectScreen].LastExtendGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastExtendGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }
                }
                //用来判断，（除掉网络过程中失败的情况）ReadExtendGreenGammaTable获取完成
                if (strTag == "ReadExtendGreenGammaTable")
                {
                    // Extended green table reply: after the same screen bounds check, a parsed
                    // file fills LastExtendGreenGammaTable and a failed parse sets the gamma value
                    // to 28.
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        return;
                    }
                    string strAllFileName;
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            _lastInfoList[_iSelectScreen].LastExtendGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastExtendGreenGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }
                }
                //用来判断，（除掉网络过程中失败的情况）ReadExtendBlueGammaTable获取完成
                if (strTag == "ReadExtendBlueGammaTable")
                {
                    // Extended blue table reply: after the same screen bounds check, a parsed file
                    // fills LastExtendBlueGammaTable and a failed parse sets the gamma value to
                    // 28.
                    if (_iSelectScreen == -1 || _lastInfoList == null || _lastInfoList.Count <= _iSelectScreen)
                    {
                        return;
                    }
                    string strAllFileName;
                    bool isSuccess = TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)request, out strAllFileName);
                    if (!isSuccess)
                    {
                        Log.LogDebug("读取Gamma表错误，设置为默认gamma值（28），并由该值构建表！");
                        _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue = 28;
                    }
                    else
                    {
                        using (FileStream fs = new FileStream(strAllFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            _lastInfoList[_iSelectScreen].LastExtendBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
                            fs.Read(_lastInfoList[_iSelectScreen].LastExtendBlueGammaTable, 0, MaxValue.GAMMAVALUE_COUNT);
                        }
                    }
                }
                else if (strTag == "ReadHDEnable")
                {
                    // Only the upper bound is checked here; the -1 and null checks used for the
                    // table replies are not repeated.
                    if (_iSelectScreen >= _lastInfoList.Count)
                        return;
                    HDEnableMode hdMode = HDEnableMode.Arith5;
                    // The mode written by the parser through its out parameter is what gets stored
                    // for the screen.
                    TGProtocolParser.ParseHDEnable((PackageRequestReadData)request, out hdMode);
                    _lastInfoList[_iSelectScreen].HDMode = hdMode;
                }
                else if (strTag == "ReadScannerParameters")
                {
                    PackageRequestReadData req = request as PackageRequestReadData;
                    // Exactly DataLength bytes are copied out of the reply's data into a new
                    // array, and the screen's scanner properties are rebuilt from that copy,
                    // replacing the previous ScanBdProp object.
                    byte[] tmpParams = new byte[req.DataLength];
                    Array.Copy(req.Data, tmpParams, tmpParams.Length);
                    _lastInfoList[_iSelectScreen].ScanBdProp = new ScanBoardProperty();
                    _lastInfoList[_iSelectScreen].ScanBdProp.FromArray(tmpParams);

                    // The gamma value read from the parameter table is mirrored into _lstGamma at
                    // the same screen index, but only when that list exists and is long enough to
                    // hold the index.
                    if (_lstGamma != null && _lstGamma.Count > _iSelectScreen && _lastInfoList[_iSelectScreen].ScanBdProp != null)
                    {
                        _lstGamma[_iSelectScreen] = _lastInfoList[_iSelectScreen].ScanBdProp.GammaValue;
                    }
                }
            }
        }
        #endregion


    }

}
