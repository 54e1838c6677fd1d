/*
 * Handles the correction protocol's callbacks for an on-screen LED correction session, turning
 * each request into local display changes or into commands to sender cards and receiver cards. The
 * shared state is the selected screen (`_currentScreenIndex`), the screen lists
 * (`_ledDisplayList`, `_phyDisplayInfoList`) and `_lastInfoList`. `CheckScreenInfoCallback` stores
 * the pixel size of one module in `_lastInfoList`. The module-based callbacks read that size to
 * turn module rows and columns into inclusive pixel ranges, then pass the request to a pixel-level
 * callback. Solidify requests fan out one store command per port name, and only the last one's
 * completion reports the final outcome. When the network drops, or no screen is found, one cleanup
 * path unlocks and relights the screens, hides the windows, leaves correction mode and notifies
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Correction;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using Nova.Equipment.Protocol.TGProtocol;
using System.Threading.Tasks;
using System.Diagnostics;
using SyveTra.GigabitSystem.Files;
using Nova.SiteManager;
using Nova.Message.Common;
using CommResults = Nova.IO.Port.CommResults;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线矫正
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// 进入效验状态时候需要发送的参数
        /// </summary>
        /// <param name="screenIndex">当前显示屏编号</param>
        /// <param name="packId">校正识别号</param>
        /// <param name="scanBoardp">预配接收卡参数</param>
        /// <param name="req">当前屏幕的网口资源</param>
        /// <param name="enterParam">SetEnterCorrSendParam命令参数</param>
        /// <returns>
        /// true，表示条件已经准备好 
        /// false， 条件没有准备好，不可以进入效验状态
        /// </returns>
        private bool GetEnterCorrectionSendParam(int screenIndex, byte packId, ScanBoardProperty scanBoardp,out List<ScreenRequestParam> req, out CorrectionEnterParam enterParam)
        {
            // Stays false on every early exit and becomes true only after the gamma table, the
            // port requests and the enter parameters are all built.
            bool bRet = false;
            string gammaFilePath = ConstValue.TEMP_GAMMA_FILE;
            enterParam = null;
            req = null;
            // Used only to build the message shown when the screen has no network port
            // information.
            string ScreenName = Frm_CorrectionConfig.GetLanguageInfo("ScreenText");
            string info = "";
            string sInfo = string.Empty;
            string rInfo = string.Empty;
            //——计算1~255级灰的Gamma矫正表——
            byte[] gammaTable = null;//Gamma校正表
            // The same value is written into `scanBoardp.GammaValue` further down, after the table
            // has been built from it.
            byte gammaValue = 10;
            Dictionary<string, List<ScreenPortAddrInfo>> dicScreenPortInfo = null;
            // Resolves the screen's ports into a dictionary keyed by port name; each entry lists
            // the sender and port pairs wired to that screen.
            ScreenGetPortEnum getCode = CommonMethod.ScreenPortProcess(this._screenOperationMode, screenIndex,
                this._selectedPortName, this._ledDisplayList, this._phyDisplayInfoList, out dicScreenPortInfo, false);
            // An out-of-range index is reported and ends the call with `req` and `enterParam`
            // still null. Any other result code goes on as long as the dictionary was filled.
            if (getCode == ScreenGetPortEnum.IndexOut)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("ScreenIndexOut");
                sInfo = info;
                UpdateRecv(sInfo);
                return bRet;
            }
            if (dicScreenPortInfo == null)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("PortIsNull");
                // The screen is shown 1-based, so `screenIndex` 0 is reported as screen 1.
                string strAddrs = ScreenName + (screenIndex + 1).ToString() + Frm_CorrectionConfig.GetLanguageInfo("NetworkPortIsNull") + "！";
                sInfo = strAddrs;
                UpdateRecv(sInfo);
                return false ;
            }
            // Builds the gamma table and may also change `scanBoardp`, since it is passed by ref.
            // On failure the method returns false without a message, and both out parameters stay
            // null.
            if (!GammaCoreProcess.GammaDealCore.ChangeGammaTo1(gammaValue, out gammaTable, ref scanBoardp)) 
            {
                return false;
            }
            // The table is written to the fixed temporary gamma file before any request is built,
            // so that file always holds the table from the last successful build.
            GammaFileCreator.WriteGammaTable(gammaFilePath, gammaTable, true);
            // One request is made for each sender and port pair under each port name. For example,
            // two ports with three pairs each give six requests, all with the same `packId`.
            req = new List<ScreenRequestParam>();
            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> pair in dicScreenPortInfo)
            {
                string portName = pair.Key;
                foreach (ScreenPortAddrInfo item in pair.Value)
                {
                    ScreenRequestParam param = new ScreenRequestParam();
                    param.ComPort = portName;
                    param.ScreenIndex = screenIndex;
                    param.SenderIndex = item.SenderIndex;
                    param.Port = item.PortIndex;
                    param.RecvCardIndex = 0xFFFF;
                    param.PackId = packId;
                    req.Add(param);
                }
            }
            
            // Must be set before `ToArray` below, so that the serialized receiver card parameters
            // carry this gamma value.
            scanBoardp.GammaValue = 10;
            enterParam = new CorrectionEnterParam();
            enterParam.HDEnableMode = HDEnableMode.RedGreenBlueAllWork;
            enterParam.GlobalBrightness = 255;
            // Serializes the receiver card properties after they have been changed by
            // `ChangeGammaTo1` and by the assignment above.
            enterParam.RecvCardParam = scanBoardp.ToArray();
            enterParam.Red8BitGamma = gammaTable;
            string showGamma = "";
            // Builds a comma-separated copy of the table for the log. A table starting 0,1,3 gives
            // "0,1,3," with a trailing comma.
            for (int i = 0; i < enterParam.Red8BitGamma.Length; i++)
            {
                showGamma = string.Format("{0}{1},", showGamma, enterParam.Red8BitGamma[i]);
            }
            Log.SystemLogCtrl.Info("要下发的Gamma表为：" + showGamma);
            // The table is flagged for sending unless `IsUnnecessarySetGamma` says this screen can
            // skip it.
            enterParam.IsNeedSetGammaTable = !this.IsUnnecessarySetGamma(screenIndex);
            bRet = true;
            return bRet;
        }

        #region 监测
        /// <summary>
        /// 开关监测
        /// </summary>
        /// <param name="isStart"></param>
        private void MonitorSwitch(bool isStart)
        {
            // Maps the flag onto the open or close monitor command code.
            int monitorCode = isStart ? (int)OpenMonitorErrorCode.OPEN_MONITOR : (int)OpenMonitorErrorCode.CLOSE_MONITOR;
            try
            {
                // `SendCommand` runs through the delegate's `BeginInvoke` on a worker thread, so
                // the caller does not wait for the monitor client.
                Action open = new Action(() =>
                {
                    SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.Instance().SendCommand(monitorCode, null, null);
                });
                // `EndInvoke` is never called, so the catch below only covers creating and queuing
                // the delegate; errors raised inside `SendCommand` do not reach it.
                open.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
            }
        }
        #endregion

        #region 通讯异常代码

        /// <summary>
        /// Runs the full network-disconnect cleanup with null sender and event arguments, so
        /// `NetDisconnectedNotify` also receives a null event argument.
        /// </summary>
        public void NoScreened()
        {
            this.NetDisconnected(null, null);
        }

        /// <summary>
        /// 处理通讯不通的情况，导致矫正软件需要执行的操作
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">通讯连接不上，通讯退出事件参数</param>
        /// <remarks>
        /// 1.取消遮挡和点亮屏
        /// 2.关闭矫正模式
        /// 3.将矫正界面点击系数设置为false
        /// 4.关闭监测
        /// 5.还原系数
        /// 
        /// 如果还原的时候越过了线程，会导致整个应用程序死掉，所以，让这个代码块直接执行了，将参数改为立即写入
        /// </remarks>
        private void NetDisconnected(object sender, EventArgs e)
        {
            // The work runs on the UI thread only. Calls from other threads are marshalled through
            // `Invoke` in the else branch, which blocks the caller until the cleanup has finished.
            if (!this.InvokeRequired)
            {
                // Clears the connection flag before any screen commands are sent.
                this._whetherConnectNew = false;

                //获取当前的显示屏数量
                if (_ScreenInfo.Count > 0)
                {              
                    // Sends the lock switch off for every screen in `_ScreenInfo`. The call is
                    // skipped when no screen is recorded.
                    _coefManger.SendAllScreenLockSwitchCmd(false, 0, _ScreenInfo);
                }
                if (this._phyDisplayInfoList != null)
                {
                    // Sends the display switch on for the LED screens of each physical display.
                    foreach (PhysicalDisplayInfo pinfo in this._phyDisplayInfoList)
                    {
                        this._coefManger.SendAllScreenDisplaySwitchCmd(true, 0, pinfo.LedInfoDic);
                    }
                }
                // Hides the colour zone form and switches off the display helper, each only if it
                // exists.
                Action hide = new Action(() =>
                {
                    if (this._colorZoneFrm != null)
                        this._colorZoneFrm.Visible = false;

                    if (_displayHelp != null)
                        _displayHelp.DisplayShowSwitch(false);

                }
                );
                // Called while already on the UI thread, so `Invoke` runs the hide action at once,
                // before the display window is hidden.
                this.Invoke(hide);
                SetCorrectionModeEventArgs ea = new SetCorrectionModeEventArgs(ReplyPackageResult.Success);
                ea.IsOpen = false;
                ea.Devicetype = DeviceType.Null;
                this._frmDisplay.Hide();

                string info = Frm_CorrectionConfig.GetLanguageInfo("NetDisconnected");
                UpdateRecv(info);
                // Leaves correction on all screens, keeping the current gamma setting.
                this.AllExitCorrection(SetGammaType.SetGamma_Currunt);

                //开关监测
                MonitorSwitch(false);

                try
                {
                    // Errors from switching correction mode off are ignored, so
                    // `NetDisconnectedNotify` is still reached.
                    CorrectionTransactor_SetCorrectionModeSwitch(false);
                }
                catch (Exception)
                {
                }

                //执行外部方法使按钮恢复初始值
                this.NetDisconnectedNotify(this, e);
            }
            else
            {
                try
                {
                    // Re-enters this same method on the UI thread with the original arguments.
                    EventHandler eventHandle = new EventHandler(this.NetDisconnected);
                    // Any exception from the marshalled call is swallowed, so a failed cleanup is
                    // not reported to the calling thread.
                    this.Invoke(eventHandle, new object[] { sender, e });
                }
                catch (System.Exception e1)
                {
                }
            }

        }
        #endregion

        #region 矫正相关指令
        /// <summary>
        /// 收到屏信息
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">获取显示屏参数事件参数</param>
        /// <remarks>
        /// 'ReceiveScreenInfo'='接收到的显示屏信息:'
        /// 'ColsOfPixelInModule'='单个模组列像素'
        /// 'RowsOfPixelInModule'='单个模组行像素'
        /// 'ColsOfModule'='整个屏模组列数'
        /// 'RowsOfModule'='整个屏模组行数'
        /// 'CheckScreenInfo'='屏信息校验'
        /// </remarks>
        private void CheckScreenInfoCallback(object sender, CheckScreenInfoEventArgs e)
        {
            //底层没有错误
            if (e.EventRes == ReplyPackageResult.Success)
            {
                //将显示屏参数放到字典里保存
                string info = Frm_CorrectionConfig.GetLanguageInfo("ReceiveScreenInfo");
                // Nothing is logged or checked unless the lower layer reported success; other
                // results are left as they arrived.
                UpdateRecv(info);
                info =  Frm_CorrectionConfig.GetLanguageInfo("ColsOfPixelInModule");
                info += e.PixColsInMod.ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("RowsOfPixelInModule");
                info += e.PixRowsInMod.ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("ColsOfModule");
                info += e.ModColsInScr.ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("RowsOfModule");
                info += e.ModRowsInScr.ToString();
                UpdateRecv(info);

                // With no screen list, or a current index past its end, the reply becomes a
                // parameter error and no module size is stored.
                if (this._ledDisplayList == null || this._ledDisplayList.Count <= this._currentScreenIndex)
                {
                    e.EventRes = ReplyPackageResult.ParameterError;
                }
                else
                {
                    Size size = this._ledDisplayList[_currentScreenIndex].GetScreenSize();
                    // The reported module counts times the pixels per module must match the
                    // configured screen size. For example, 8 module columns of 64 pixels give 512,
                    // which must equal the screen width of 512.
                    Size actualSize = new Size(e.ModColsInScr * e.PixColsInMod, e.ModRowsInScr * e.PixRowsInMod);
                    if (actualSize.Width == size.Width && actualSize.Height == size.Height)
                    {
                        e.EventRes = ReplyPackageResult.Success;
                        // Stores the module's pixel width and height. `SetDisplaySectionCallback`,
                        // `SetDisplaySectionRGBCallback` and `SaveCoefsToFlashCallback` later use
                        // them to turn module numbers into pixel ranges.
                        this._lastInfoList[_currentScreenIndex].DivideModWidth = e.PixColsInMod;
                        this._lastInfoList[_currentScreenIndex].DivideModHeight = e.PixRowsInMod;
                    }
                    else
                    {
                        e.EventRes = ReplyPackageResult.ParameterError;
                    }
                }
                // Logs the final verdict, either success or the parameter error set above.
                info = Frm_CorrectionConfig.GetLanguageInfo("CheckScreenInfo") + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(info);
            }
        }

        /// <summary>
        /// 固化命令回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">显示屏固化事件参数</param>
        /// <remarks>
        /// 'Solidify'='固化'
        /// 'ScanBoardInfo'='扫描板信息'
        /// 'SendBoard'='发送板'
        /// 'Port'='端口'
        /// 'ScannerBoard'='扫描板'
        /// 'ScanSolidifyFailed'='扫描板固化失败'
        /// 'ScanSolidifySuccess'='扫描板固化成功'
        /// </remarks>
        public void SolidifyCallback(object sender, SolidifyEventArgs e)
        {
            string info = string.Empty;
            // The word "Solidify" is appended as a literal rather than looked up through
            // `GetLanguageInfo`.
            info = this.RecvInfo + "Solidify" + ChangeCommuResultToString(e.EventRes);
            UpdateRecv(info);

            if (e.EventRes == ReplyPackageResult.Success)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("ScanBoardInfo");
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("SendBoard");
                // The sender, port and scanner addresses are shown 1-based, so address 0 appears
                // as 1.
                info += (e.SendAddr + 1).ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("Port");
                info += (e.PortAddr + 1).ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("ScannerBoard");
                info += (e.ScanAddr + 1).ToString();
                UpdateRecv(info);
                Dictionary<string, List<ScreenPortAddrInfo>> portInfo = null;
                // Looks up the current screen's ports to decide which port names get a store
                // command.
                ScreenGetPortEnum getEnum = CommonMethod.ScreenPortProcess(this._screenOperationMode, _currentScreenIndex,
                    _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out portInfo, false);
                // When the index is out of range or no port was found, no store command is sent
                // and `EventRes` keeps its success value.
                if (getEnum == ScreenGetPortEnum.IndexOut || portInfo.Count == 0)
                {
                    return;
                }
                // Only the last port name gets `isend` set. With three ports, the first two send
                // the plain tag and the third sends the "_end" tag.
                bool isend = false;
                int keyIndex = 0;
                foreach (string portName in portInfo.Keys)
                {
                    keyIndex++;
                    if (keyIndex == portInfo.Keys.Count)
                    {
                        isend = true;
                    }
                    // The same sender, port and scanner address goes to every port name; only the
                    // `isend` flag changes between them.
                    this.SendScannerStoreCommand(portName, e.SendAddr, e.PortAddr, e.ScanAddr, isend);
                }
                // Marks success as soon as the commands are queued. The real store outcome arrives
                // later through `CompletedRestoreScanCommandArgs`.
                e.EventRes = ReplyPackageResult.Success;
            }
        }

        /// <summary>
        /// 发送固化命令
        /// </summary>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanAddr">网线地址</param>
        /// <param name="isend">是否有此包</param>
        private void SendScannerStoreCommand(string portName, byte addr, byte portAddr, ushort scanAddr, bool isend)
        {
            // The tag is the only thing `CompletedRestoreScanCommandArgs` uses to tell the final
            // command apart from the others.
            string tag = string.Empty;
            if (isend)
            {
                tag = "SetParameterStore2SpiFlash_end";
            }
            else
            {
                tag = "SetParameterStore2SpiFlash";

            }
            // Builds the store-to-SPI-flash request with the sender save-parameters timeout, and
            // routes its completion to `CompletedRestoreScanCommandArgs`.
            PackageRequestWriteData scannerCommand = TGProtocolParser.SetParameterStore2SpiFlash
                (portName, addr, portAddr, scanAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, tag, false, 0, null, new CompletePackageRequestEventHandler(this.CompletedRestoreScanCommandArgs));
            _serverProxy.SendRequestWriteData(scannerCommand);
        }

        /// <summary>
        /// TMainSystemScanAccessor
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">CompletePackageRequestEventArgs</param>
        private void CompletedRestoreScanCommandArgs(object sender, CompletePackageRequestEventArgs e)
        {
            string info = string.Empty;
            // Handles the reply on the UI thread only; replies on other threads are sent back
            // through `Invoke` in the else branch.
            if (!this.InvokeRequired)
            {
                // A reply counts as failed if any of the package result, the communication result
                // or the ack code is not the success value.
                if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
                {
                    // Every failed reply is logged, whichever port it came from.
                    Log.SystemLogCtrl.Error(string.Format("Error!!!e.Request.PackResult：{0}，e.Request.CommResult：{1}，e.Request.AckCode：{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                    // Only a failed final command notifies the transactor ("1") and shows the
                    // failure. Failures on earlier ports are logged but not reported.
                    if (e.Request.Tag == "SetParameterStore2SpiFlash_end")
                    {
                        this._CorrectionTransactor.NotifySolidScanActionRes("1");
                        info = Frm_CorrectionConfig.GetLanguageInfo("ScanSolidifyFailed");
                        UpdateRecv(info);
                    }
                }
                else
                {
                    // A successful final command does not notify at once. It first polls the
                    // scanners to confirm their state.
                    if (e.Request.Tag == "SetParameterStore2SpiFlash_end")
                    {
                        // The polling runs on a task, so the UI thread is not held while the
                        // scanners are checked.
                        Task.Factory.StartNew(() =>
                        {
                            SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor scanAccessor =
                                 new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(_serverProxy);
                            // Checks the scanners of the current screen on `_selectedPortName`.
                            // The continuation reports "0" only when the check returns `Success`;
                            // any other result reports "1".
                            scanAccessor.CheckOneScreenScannerState(_selectedPortName, 0, 200, 50, this._ledDisplayList[_currentScreenIndex]).Then(p =>
                            {
                                if (p == PollingScannerRegister.CheckResult.Success)
                                {
                                    this._CorrectionTransactor.NotifySolidScanActionRes("0");
                                    info = Frm_CorrectionConfig.GetLanguageInfo("ScanSolidifySuccess");
                                    UpdateRecv(info);
                                }
                                else
                                {
                                    this._CorrectionTransactor.NotifySolidScanActionRes("1");
                                }
                            });
                        });
                    }
                }
            }
            else
            {
                // Re-enters this handler on the UI thread, blocking the completion thread until it
                // returns.
                CompletedRestoreScanEventHandler eventHandle =
                    new CompletedRestoreScanEventHandler(this.CompletedRestoreScanCommandArgs);
                this.Invoke(eventHandle, new object[] { sender, e });
            }

        }

        /// <summary>
        /// 快速调整行列回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">快速调节行列事件参数</param>
        /// <remarks>
        /// 'SetCoefsCommand'='设置系数命令'
        /// </remarks>
        private void QuicklyAdjustLinesCallback(object sender, QuicklyAdjustLinesEventArgs e)
        {
            // The same string is logged only on success; the final status line below is logged
            // either way.
            string info = Frm_CorrectionConfig.GetLanguageInfo("SetCoefsCommand");

            if (e.EventRes == ReplyPackageResult.Success)
            {
                UpdateRecv(info);

                // Finds every scan board region inside the requested area of the current screen.
                List<ScanBoardRegionInfo> list = _ledDisplayList[_currentScreenIndex].GetAreaScanBdList(e.AreaScreen);
                // The packet is built once and the same bytes go to every region.
                byte[] data = MakePackage(e.Data, e.AreaScreen);

                for (int i = 0; i < list.Count; i++)
                {
                    ScanBoardRegionInfo region = list[i];

                    SetQuicklyAdjustLinesParam(data,
                                               region.SenderIndex,
                                               region.PortIndex,
                                               region.ConnectIndex
                                               );
                }
            }

            info = Frm_CorrectionConfig.GetLanguageInfo("SetCoefs");
            info += ChangeCommuResultToString(e.EventRes);

            UpdateRecv(info);
        }

        /// <summary>
        /// 制造矫正包
        /// </summary>
        /// <param name="data">矫正系数</param>
        /// <param name="rect">矫正区域位置和大小</param>
        /// <returns></returns>
        private byte[] MakePackage(ushort[] data, Rectangle rect)
        {
            // 41 bytes: one leading byte, 8 bytes of rectangle and 16 two-byte values of a 4×4
            // matrix (1 + 8 + 32).
            byte[] setBuffer = new byte[41];

            int x = rect.X;
            int y = rect.Y;
            int width = rect.Width;
            int height = rect.Height;

            setBuffer[0] = 0x01;
            // Each rectangle field is stored low byte first and cut to 16 bits. For example, x =
            // 300 is stored as 0x2C then 0x01.
            setBuffer[1] = (byte)(x);
            setBuffer[2] = (byte)(x >> 8);
            setBuffer[3] = (byte)(y);
            setBuffer[4] = (byte)(y >> 8);
            setBuffer[5] = (byte)(width);
            setBuffer[6] = (byte)(width >> 8);
            setBuffer[7] = (byte)(height);
            setBuffer[8] = (byte)(height >> 8);

            // `k` walks through `data` in order; `offSet` skips the leading byte and the
            // rectangle.
            int k = 0;
            int offSet = 9;
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    ushort value = 0;

                    // The fourth row and fourth column are always zero, so only the inner 3×3
                    // takes values: at most nine, filled row by row, and any further values are
                    // ignored.
                    if (j == 3 || i == 3)
                    {
                        value = 0;
                    }
                    else
                    {
                        // When `data` runs out, `break` ends only the current row. Later rows hit
                        // the same check at once, and their slots keep the zero they were created
                        // with.
                        if (k > data.Length - 1)
                        {
                            break;
                        }
                        value = data[k++];
                    }

                    // Slot s = j*4+i lands at bytes 9+2s and 10+2s. The last slot, 15, fills bytes
                    // 39 and 40.
                    setBuffer[(j * 4 + i) * 2 + offSet] = (byte)(value);
                    setBuffer[(j * 4 + i) * 2 + 1 + offSet] = (byte)(value >> 8);
                }
            }

            return setBuffer;
        }

        /// <summary>
        /// 发送设置区域行列命令
        /// </summary>
        /// <param name="data">设置区域行列数据</param>
        /// <param name="senderIndex">发送板的索引值</param>
        /// <param name="portIndex">端口索引值</param>
        /// <param name="connectIndex">连接数据包序号</param>
        private void SetQuicklyAdjustLinesParam(byte[] data, byte senderIndex, byte portIndex, ushort connectIndex)
        {
            // Sent on `_selectedPortName` with no completion handler, so the result of each
            // region's command is not checked here.
            PackageRequestWriteData command = TGProtocolParser.SetAreaCoefsOperate(this._selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, null, null);
            _serverProxy.SendRequestWriteData(command);
        }

        /// <summary>
        /// 关屏回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">屏蔽回调指令参数</param>
        private void KillDisplayCallback(object sender, KillDisplayEventArgs e)
        {
            // With no screen list, or the current index past its end, the reply becomes a
            // parameter error and nothing is drawn.
            if (this._ledDisplayList == null || this._ledDisplayList.Count <= this._currentScreenIndex)
            {
                e.EventRes = ReplyPackageResult.ParameterError;
            }
            else
            {
                // Covers the whole screen with black (0,0,0) through the RGB pixel callback. A
                // 512×256 screen gives columns 0..511 and rows 0..255.
                Size size = this._ledDisplayList[_currentScreenIndex].GetScreenSize();
                SetDisplaySectionRGBByPixelEventArgs ea = new SetDisplaySectionRGBByPixelEventArgs(e.EventRes);
                ea.BegPixelCol = 0;
                ea.BegPixelRow = 0;
                ea.EndPixelCol = ea.BegPixelCol + size.Width - 1;
                ea.EndPixelRow = ea.BegPixelRow + size.Height - 1;
                ea.Red = 0;
                ea.Green = 0;
                ea.Blue = 0;
                this.SetDisplaySectionRGBByPixelCallback(sender, ea);
                // Passes the pixel-level result back to the caller.
                e.EventRes = ea.EventRes;
            }
        }

        /// <summary>
        /// 屏显颜色分区各各通道控制回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">屏显颜色分区各各通道控制事件参数</param>
        /// <remarks>
        /// 'ShowScreenOrNot'='显示屏亮灭状态'
        /// 'StartModuleColumnNumber'='起始模组列号'
        /// 'StartModuleRowNumber'='起始模组行号'
        /// 'EndModuleColumnNumber'='结束模组列号'
        /// 'EndModuleRowNumber'='结束模组行号'
        /// 'BrightnessOf255'='蓝色全亮度（255级）'
        /// 'Show'='点屏'
        /// 'CorrectionMode'='矫正模式'
        /// </remarks>
        private void SetDisplaySectionCallback(object sender, SetDisplaySectionEventArgs e)
        {
            // Module numbers become inclusive pixel ranges using the module size stored by
            // `CheckScreenInfoCallback`. The index is used without a range check.
            SetDisplaySectionByPixelEventArgs ea = new SetDisplaySectionByPixelEventArgs(e.EventRes);
            //获取分割后的单宽
            int divideModWidth = this._lastInfoList[_currentScreenIndex].DivideModWidth;
            int divideModHeight = this._lastInfoList[_currentScreenIndex].DivideModHeight;
            ea.BegPixelCol = e.BegModColNo * divideModWidth;
            ea.BegPixelRow = e.BegModRowNo * divideModHeight;
            // With a module width of 64, modules 2..3 give a start of 2*64 = 128 and an end of 128
            // + 2*64 - 1 = 255.
            ea.EndPixelCol = ea.BegPixelCol + (e.EndModColNo - e.BegModColNo + 1) * divideModWidth - 1;
            ea.EndPixelRow = ea.BegPixelRow + (e.EndModRowNo - e.BegModRowNo + 1) * divideModHeight - 1;
            ea.DisplayColor = e.DisplayColor;
            ea.Intensity = e.Intensity;
            ea.Pattern = e.Pattern;
            // The pixel callback does the drawing and sets the result that is copied back below.
            this.SetDisplaySectionByPixelCallback(sender, ea);
            e.EventRes = ea.EventRes;
            //执行遮挡
            if (e.EventRes == ReplyPackageResult.Success)
            {
                EnableCorrectionEventArgs enablecorrct = new EnableCorrectionEventArgs(e.EventRes);
                enablecorrct.EnableCorrection = e.bCorrection;
                this.EnableCorrectionCallback(sender, enablecorrct);
            }
        }

        /// <summary>
        /// 屏显颜色分区各各通道控制（最后包含屏的亮灭指令）回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">屏显颜色分区各各通道控制（最后包含屏的亮灭指令）事件参数</param>
        private void SetDisplaySectionRGBCallback(object sender, SetDisplaySectionRGBEventArgs e)
        {
            // Same module-to-pixel conversion as `SetDisplaySectionCallback`, but the request
            // carries explicit red, green and blue values instead of a colour, intensity and
            // pattern.
            SetDisplaySectionRGBByPixelEventArgs ea = new SetDisplaySectionRGBByPixelEventArgs(e.EventRes);
            int divideModWidth = this._lastInfoList[_currentScreenIndex].DivideModWidth;
            int divideModHeight = this._lastInfoList[_currentScreenIndex].DivideModHeight;
            ea.BegPixelCol = e.BegModColNo * divideModWidth;
            ea.BegPixelRow = e.BegModRowNo * divideModHeight;
            ea.EndPixelCol = ea.BegPixelCol + (e.EndModColNo - e.BegModColNo + 1) * divideModWidth - 1;
            ea.EndPixelRow = ea.BegPixelRow + (e.EndModRowNo - e.BegModRowNo + 1) * divideModHeight - 1;
            ea.Red = e.Red;
            ea.Green = e.Green;
            ea.Blue = e.Blue;
            // The pixel-level result decides whether correction is enabled next.
            this.SetDisplaySectionRGBByPixelCallback(sender, ea);
            e.EventRes = ea.EventRes;
            //执行遮挡
            if (e.EventRes == ReplyPackageResult.Success)
            {
                EnableCorrectionEventArgs enablecorrct = new EnableCorrectionEventArgs(e.EventRes);
                enablecorrct.EnableCorrection = e.bCorrection;
                this.EnableCorrectionCallback(sender, enablecorrct);
            }
        }

        /// <summary>
        /// 写当前屏系数回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">写系数事件参数</param>
        private void WriteCoefsCallback(object sender, WriteCoefsEventArgs e)
        {
            
            // The lock allows only one coefficient write at a time. A second caller waits until
            // the first has been signalled as complete.
            lock (this._writeCoefOneTimeLock)
            {
                WriteCoefsByPixelEventArgs ea = new WriteCoefsByPixelEventArgs(e.EventRes);
                ea.BegPixelCol = e.BegPixelCol;
                ea.BegPixelRow = e.BegPixelRow;
                ea.CoefArray = e.CoefArray;
                ea.EndPixelCol = e.EndPixelCol;
                ea.EndPixelRow = e.EndPixelRow;
                // Requests from this path are always written as the common coefficient type.
                ea.CurrCoeftype = SyveTra.GigabitSystem.Common.CoefType.common;
                this.WriteCoefsByPixelCallback(sender, ea);
                //等待34命令
                this._waitForCoefsCompletedMetux.WaitOne();
                // Read after the wait, so it reflects whatever `WriteCoefsByPixelCallback` and the
                // completion handling left in `ea`.
                e.EventRes = ea.EventRes;
            }
        }

        /// <summary>
        /// 保存系数到FLASH回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">系数保存到Flash</param>
        private void SaveCoefsToFlashCallback(object sender, SaveCoefsToFlashEventArgs e)
        {
            // With no screen list, or the current index past its end, the reply becomes a
            // parameter error and nothing is saved.
            if (this._ledDisplayList == null || this._ledDisplayList.Count <= this._currentScreenIndex)
            {
                e.EventRes = ReplyPackageResult.ParameterError;
            }
            else
            {
                int divideModWidth = this._lastInfoList[_currentScreenIndex].DivideModWidth;
                int divideModHeight = this._lastInfoList[_currentScreenIndex].DivideModHeight;
                SaveCoefsToFlashByPixelEventArgs ea = new SaveCoefsToFlashByPixelEventArgs(e.EventRes);
                // 65535 in either module number selects the whole screen instead of a single
                // module.
                if (e.ModColNo == 65535 || e.ModRowNo == 65535)
                {
                    ea.BegPixelCol = 0;
                    ea.BegPixelRow = 0;
                    Size size = this._ledDisplayList[_currentScreenIndex].GetScreenSize();
                    ea.EndPixelCol = ea.BegPixelCol + size.Width - 1;
                    ea.EndPixelRow = ea.BegPixelRow + size.Height - 1;
                }
                else
                {
                    // A single module spans exactly one module size. For example, column 3 with a
                    // width of 64 covers pixels 192..255.
                    ea.BegPixelCol = e.ModColNo * divideModWidth;
                    ea.BegPixelRow = e.ModRowNo * divideModHeight;
                    ea.EndPixelCol = ea.BegPixelCol + divideModWidth - 1;
                    ea.EndPixelRow = ea.BegPixelRow + divideModHeight - 1;
                }
                // The pixel callback performs the save and sets the result copied back below.
                this.SaveCoefsToFlashByPixelCallback(sender, ea);
                e.EventRes = ea.EventRes;
            }
        }
        #endregion

        #region 像素点矫正指令

        /// <summary>
        /// 像素级点屏回调
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">像素级点屏事件参数</param>
        /// <remarks>
        /// 'SetDisplaySectionByPixel'='坐像素级点屏响应：'
        /// 'RecvDisplayInfo'='收到的像素级点屏数据：'
        /// 'StartPixRowColumn'='开始像素行列'
        /// 'EndPixRowColumn'='结束像素行列'
        /// 'Intensity'='亮度'
        /// 'DisplayColor'='显示颜色'
        /// 'Pattern'='显示图案'
        /// </remarks>
        private void SetDisplaySectionByPixelCallback(object sender, SetDisplaySectionByPixelEventArgs e)
        {
            // Calls `SendAllScreenLockSwitchCmd(false, ...)` before anything else. It runs
            // whatever the reply result is, as long as any screen is recorded.
            Log.SystemLogCtrl.Debug("SetDisplaySectionByPixelCallback");

            string info ;
            if (this._ScreenInfo.Count > 0)
            {
                bool flag = false;
                flag = _coefManger.SendAllScreenLockSwitchCmd(false, 0, _ScreenInfo);
                if (!flag)
                {
                    // A failed lock switch is only logged; the draw request still goes ahead.
                    Log.SystemLogCtrl.Info("Flase");
                }
            }
            // The status line is logged before the result is checked, so failures are reported
            // too.
            info = this.RecvInfo + "SetDisplaySectionByPixel" + ChangeCommuResultToString(e.EventRes);
            UpdateRecv(info);
            // Only a successful reply is logged in detail and drawn.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("StartPixRowColumn") + ": （" + e.BegPixelCol.ToString() + "," + e.BegPixelRow.ToString() + "）";
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("EndPixRowColumn") + ": （" + e.EndPixelCol.ToString() + "," + e.EndPixelRow.ToString() + "）";
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("Intensity");
                info += e.Intensity.ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("DisplayColor");
                info += e.DisplayColor.ToString();
                UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("Pattern");
                info += e.Pattern.ToString();
                UpdateRecv(info);

                // An area outside the current screen is rejected as a parameter error and nothing
                // is drawn.
                if (!CheckRequsetAreaValid(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol, e.EndPixelRow, this._currentScreenIndex))
                {
                    Log.SystemLogCtrl.Debug("CheckRequsetAreaValid = false");

                    e.EventRes = ReplyPackageResult.ParameterError;
                }
                else
                {
                    //——构造ColorZoneInfo类——
                    ColorZoneInfo colorZoneInfo = new Nova.Windows.Forms.ColorZoneInfo();
                    // The zone is drawn without edge lines, in the requested pattern, colour and
                    // brightness.
                    colorZoneInfo.IsShowZoneEdgeLine = false;
                    colorZoneInfo.DisplayMode = NetLocalDataChange.DisplayModeNetToZone(e.Pattern);
                    colorZoneInfo.Location = new Point(e.BegPixelCol, e.BegPixelRow);
                    // The ranges are inclusive, so columns 128..255 give a width of 128.
                    colorZoneInfo.Size = new System.Drawing.Size(e.EndPixelCol - e.BegPixelCol + 1, e.EndPixelRow - e.BegPixelRow + 1);
                    colorZoneInfo.BrightPercent = e.Intensity;
                    colorZoneInfo.BackColor = NetLocalDataChange.NetColorToLocalColor(e.DisplayColor);
                    //——界面显示——
                    ShowScreenByScreenInfo(true, Color.Black, colorZoneInfo, e.ShowAlong);
                    // Success is set here only after the zone was passed to
                    // `ShowScreenByScreenInfo`.
                    e.EventRes = ReplyPackageResult.Success;

                    Log.SystemLogCtrl.Debug("CheckRequsetAreaValid = true");
                }

                // The response line carries the final result, either success or the parameter
                // error from the area check.
                info = this.ResponseInfo + "SetDisplaySectionByPixel" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(info);

                Log.SystemLogCtrl.Debug("End");
            }
        }
        #endregion
    }
}
