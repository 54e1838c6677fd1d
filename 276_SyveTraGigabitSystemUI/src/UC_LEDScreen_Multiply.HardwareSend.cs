/*
 * Handles the hardware-send and pre-send validation for the multi-screen configuration control.
 * The two send methods hand work to a background worker (a SendScreenParametersProcessor or a
 * task). The UI thread then polls an AutoResetEvent every 50 ms and pumps messages with
 * Application.DoEvents, so the progress form stays live until the worker signals. Low-delay reads
 * go out one per sender card, each with a string tag, and every reply returns through
 * CompleteOperationReply, which branches on that tag. The validation methods show a localized
 * prompt and return false on the first problem they find.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///描述：多屏配置
    /// </summary>
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region 硬件交互

        /// <summary>
        ///  发送屏体信息到硬件系统
        /// </summary>
        private bool SendScreenParameters()
        {
            SystemLogCtrl.Info("SendScreenParameters开始");
            var res = false;
            // Starts unsignaled. Only the ResultFunc callback sets it, so the polling loop below
            // ends only after the processor reports a result.
            var waitEvent = new AutoResetEvent(false);

            // The processor receives the server proxy and port, plus references to the control's
            // current display, screen, sender and redundancy state. ShowCustomMessage, ParentForm
            // and OnScreenInfoChangedAux are passed in so it can interact with the UI.
            var send = new SendScreenParametersProcessor(_serverProxy, _selectedPortName)
            {
                SelectedPortName = _selectedPortName,
                ModelId = _hwDeviceType.GetHashCode(),
                SyncVideoData = _syncVideoData,

                OldDisplayList = HwSendDisplayList,
                LedDisplayList = _ledDisplayList,
                LedDisplayCaculator = _ledDisplayCaculator,
                GraphicsDVIInfo = _graphicsDviInf,
                LedScreenList = _ledScreenList,
                SenderReduInfoList = _senderReduInfoList,
                Videotype3D1600 = _videotype3D1600,
                SenderProp = _senderProp,

                ShowCustomMessage = ShowCustomMessage,
                ParentForm = ParentForm,
                ResultFunc = (sender, resultData) =>
                    {
                        // res is captured by the lambda, written on the callback and read after
                        // the wait loop. It is assigned before waitEvent.Set, so the loop sees the
                        // final value when it exits.
                        res = resultData.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success;

                        if (!res)
                        {
                            SystemLogCtrl.Error("UC_LEDScreen_Multiply >> SendScreenParameters >> 配屏信息下发失败详情： " + resultData.ResultMsg);
                        }
                        // Signalling last lets the loop at the polling step exit only after res
                        // and the error log are done.
                        waitEvent.Set();
                    },
                OnScreenInfoChangedAux = OnScreenInfoChangedAux,
            };

            // This is a static field, so the language table is shared by every processor instance.
            // It is assigned before Start so progress texts can be localized.
            SendScreenParametersProcessor.S_HsLangTable = _hsLangTable;
            // Progress messages raised by the processor are forwarded to the progress form text
            // through SendScreenParametersProcessor_ProcessingInfo.
            send.ProcessingInfo += SendScreenParametersProcessor_ProcessingInfo;

            // The processor is started before the progress form is shown. ShowProcessFormNonModal
            // returns immediately, so control reaches the wait loop while the send runs.
            send.Start();
            SystemLogCtrl.Info("SendScreenParameters启动");

            string sendingScreenInfo;
            // If the language table has no "SendingScreenInfo" entry, the built-in Chinese text is
            // used instead.
            if (!CustomTransform.GetLanguageString("SendingScreenInfo", _hsLangTable, out sendingScreenInfo))
            {
                sendingScreenInfo = "正在发送屏体信息，请稍后...";
            }
            Nova.Lct.Framework.Global.ProcessHelper.ShowProcessFormNonModal(ParentForm, sendingScreenInfo, false);
            SystemLogCtrl.Info("SendScreenParameters显示进度");
            // WaitOne(50) returns false on timeout. Each timeout runs DoEvents so queued window
            // messages, including progress-text updates, are processed while this method blocks
            // its caller.
            while (!waitEvent.WaitOne(50))
            {
                Application.DoEvents();
            }

            // On success the screen info is committed, and the progress form is left open by this
            // method. Only the failure branch closes it.
            if (res)
            {
                OnScreenInfoChangedAux();
            }
            else
            {
                // The progress form is closed before the warning box so the warning is not shown
                // under it.
                Nova.Lct.Framework.Global.ProcessHelper.CloseProcessForm();
                var prompt = CustomTransform.GetLanguageStringDefault("SendScreenInfoFail", _hsLangTable, "屏体信息发送失败！");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }

            SystemLogCtrl.Info("SendScreenParameters返回：" + res.ToString());
            return res;
        }

        /// <summary>
        /// Runs SetScreenALLWidth and then SetReduInfos on a pool task. The second runs only if the
        /// first returns true, and the result is true only when both succeed without an exception.
        /// </summary>
        private bool SendPostScreenParameters()
        {
            SystemLogCtrl.Info("SendPostScreenParameters开始");
            bool res = false;

            // Same wait pattern as SendScreenParameters: the task signals this event, and the UI
            // thread polls it while pumping messages.
            var waitEvent = new AutoResetEvent(false);
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                var result = false;
                try
                {
                    //设置屏幕总宽度
                    if (!SetScreenALLWidth())
                    {
                        SystemLogCtrl.Info("!SetScreenALLWidth()");
                        // Returning inside the try still runs the finally block, so res is set to
                        // false and the event is signalled.
                        return;
                    }

                    //设置发送卡冗余线
                    if (!SetReduInfos())
                    {
                        SystemLogCtrl.Info("!SetReduInfos()");
                        return;
                    }

                    result = true;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged rather than rethrown. result stays false, so the
                    // method reports failure.
                    SystemLogCtrl.Error("SendPostScreenParameters: " + ex);
                }
                finally
                {
                    // The finally block guarantees the waiting UI thread is released on every
                    // path: success, early return or exception.
                    res = result;
                    waitEvent.Set();
                }
            });

            string sendingScreenInfo;
            if (!CustomTransform.GetLanguageString("SendingScreenInfo", _hsLangTable, out sendingScreenInfo))
            {
                sendingScreenInfo = "正在发送屏体信息，请稍后...";
            }
            Nova.Lct.Framework.Global.ProcessHelper.ShowProcessFormNonModal(ParentForm, sendingScreenInfo, false);
            while (!waitEvent.WaitOne(50))
            {
                Application.DoEvents();
            }

            // As in SendScreenParameters, the progress form is closed here only on failure.
            if (!res)
            {
                Nova.Lct.Framework.Global.ProcessHelper.CloseProcessForm();
            }

            SystemLogCtrl.Info("SendPostScreenParameters返回：" + res.ToString());
            return res;
        }


        /// <summary>
        /// This method is both handed to the processor as OnScreenInfoChangedAux and called
        /// directly after a successful send. Both routes end in
        /// CommitScreenInfoAfterSuccessfulSend.
        /// </summary>
        void OnScreenInfoChangedAux()
        {
            CommitScreenInfoAfterSuccessfulSend();
        }

        private void SendScreenParametersProcessor_ProcessingInfo(object sender, Nova.Lct.Framework.Common.ProcessingInfoEventArgs e)
        {
            // Replaces the text of the open progress form with the processor's current step
            // message.
            Nova.Lct.Framework.Global.ProcessHelper.ResetProcessFormText(e.InfoMsg);
        }

        #endregion

        #region 低延迟

        /// <summary>
        /// 获取低延迟信息
        /// </summary>
        /// <param name="senderList"></param>
        /// <returns></returns>
        private List<SenderLowDelayValid> GetSenderLowDelayInfo(List<ScreenSenderAddrInfo> senderList)
        {
            // Builds one entry per distinct SenderIndex, starting with ValidFail true and
            // IsLowState false. For example, sender indices [0, 1, 0] give two entries, for 0 and
            // 1, because the Find check skips the repeat.
            var senderLowDelayValidList = new List<SenderLowDelayValid>();
            for (var i = 0; i < senderList.Count; i++)
            {
                var co = new SenderLowDelayValid();
                co.SenderIndex = senderList[i].SenderIndex;
                co.ValidFail = true;
                co.IsLowState = false;
                if (senderLowDelayValidList.Find(c => c.SenderIndex == co.SenderIndex) == null)
                {
                    senderLowDelayValidList.Add(co);
                }
            }
            return senderLowDelayValidList;
        }

        //获取所有配置的发送卡信息
        private List<ScreenSenderAddrInfo> GetAllSenderInfo()
        {
            // Uses _oldDisplayList as the source of displays.
            return this.GetAllSenderInfo(_oldDisplayList);
        }

        //获取所有配置的发送卡信息
        private List<ScreenSenderAddrInfo> GetAllSenderInfo(List<ILEDDisplayInfo> displayList)
        {
            // A null list yields an empty result, and null display entries are skipped. Duplicates
            // are judged by List.Contains, that is, by the Equals of ScreenSenderAddrInfo.
            var senderList = new List<ScreenSenderAddrInfo>();
            if (displayList == null)
            {
                return senderList;
            }
            for (var p = 0; p < displayList.Count; p++)
            {
                var displayInfo = displayList[p];
                List<ScreenSenderAddrInfo> sInfo;
                if (displayInfo == null)
                {

                    continue;

                }
                displayInfo.GetScreenSenderAddrInfo(out sInfo);
                for (var k = 0; k < sInfo.Count; k++)
                {
                    if (!senderList.Contains(sInfo[k]))
                    {
                        senderList.Add(sInfo[k]);
                    }
                }
            }
            return senderList;
        }

        /// <summary>
        /// 读取设置
        /// </summary>
        /// <param name="senderList"></param>
        private void ReadLowDelay(List<SenderLowDelayValid> senderList)
        {
            // Sends one asynchronous read per entry without waiting. The last entry gets the tag
            // "ReadLowDelayComplete", which tells CompleteOperationReply to close the progress
            // form. With three senders the tags are ReadLowDelay, ReadLowDelay,
            // ReadLowDelayComplete; with one sender only ReadLowDelayComplete is sent. A null or
            // empty list sends nothing.
            if (senderList != null && senderList.Count > 0)
            {
                for (int i = 0; i < senderList.Count; i++)
                {
                    string str = "ReadLowDelay";
                    if (i == senderList.Count - 1)
                    {
                        str = "ReadLowDelayComplete";
                    }
                    PackageRequestReadData packageRequestReadData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadLowDelayMode(_selectedPortName, (byte)senderList[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, str, null, CompleteOperationReply);
                    // The list entry travels as UserToken so the reply handler can find the
                    // matching item in _senderLowDelayValidList by SenderIndex.
                    packageRequestReadData.UserToken = senderList[i];
                    _serverProxy.SendRequestReadData(packageRequestReadData);
                }
            }
        }

        /// <summary>
        /// 读取单个发送卡低延迟模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        private void ReadLowDelaybySender(byte sender, byte[] data)
        {
            // Reads the low-delay mode of a single sender. The caller's data rides along as
            // UserToken, and CompleteOperationReply passes it to SetAutoScreen only if that sender
            // is not in low-delay mode.
            string info = string.Empty;
            if (!CustomTransform.GetLanguageString("GetLowDelayInfo", _hsLangTable, out info))
            {
                info = "正在获取低延迟信息，请稍后...";
            }
            string tag = "ReadLowDelaybySender";

            var packageRequestReadData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadLowDelayMode(_selectedPortName, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, CompleteOperationReply);
            packageRequestReadData.UserToken = data;
            _serverProxy.SendRequestReadData(packageRequestReadData);
            // The progress form is shown after the request is queued. CompleteOperationReply
            // closes it on every outcome of the "ReadLowDelaybySender" tag.
            ShowProcessForm(info, true);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 根据低延迟状态检查配屏，并检测光电转换
        /// </summary>
        private void SendScreenbyLowDelay()
        {
            // Port validity is always computed, but it is consulted only when _isLowDelay is set.
            // The photoelectric check for the three 660 Pro types is skipped only when low delay
            // is on and the port check fails; that case shows a prompt instead.
            var isLowDelayPortvalid = CommonCaculator.CheckLowDelayPort(_oldDisplayList, _hwDeviceType);
            //低延迟端口判断是否合法
            if (_isLowDelay)
            {
                if (isLowDelayPortvalid)
                {
                    //获取当前所有发送卡信息，判断级联是否存在660Pro光电转换
                    if (_hwDeviceType == NSCardType.NS660Pro || _hwDeviceType == NSCardType.NS660CProIII || _hwDeviceType == NSCardType.NS660ProIII)
                    {
                        CheckIsPhotoeletric();
                    }
                }
                else
                {
                    string prompt = string.Empty;
                    if (!CustomTransform.GetLanguageString("lowDelayScreenTip", _hsLangTable, out prompt))
                    {
                        prompt = "当前配屏中的发送卡存在低延迟，且不满足屏体走线！";
                    }
                    this.ShowCustomMessage(ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
            }
            else
            {
                //获取当前所有发送卡信息，判断级联是否存在660Pro光电转换
                if (_hwDeviceType == NSCardType.NS660Pro || _hwDeviceType == NSCardType.NS660CProIII || _hwDeviceType == NSCardType.NS660ProIII)
                {
                    CheckIsPhotoeletric();
                }
            }
        }

        /// <summary>
        /// 检测发送卡列表是否存在660pro光电转换
        /// </summary>
        private void CheckIsPhotoeletric()
        {
            // Reads the work mode of the configured senders asynchronously; the rest of the method
            // runs in the Then continuation. If any successful read reports PhotoelectricMode, the
            // user is warned, and choosing OK sends one SetWorkModeIn660Pro write.
            bool isPhotoeletric = false;
            var deviceConfigInfoAccessor = new HWConfigAccessor.Accessors.SenderDataManager(_serverProxy);
            //获取当前所有发送卡信息
            List<ScreenSenderAddrInfo> listsender = this.GetAllSenderInfo();
            if (listsender != null && listsender.Count > 0)
            {
                try
                {
                    // Only the number of senders found is passed, not their indices.
                    deviceConfigInfoAccessor.ReadWorkModeCmd(_selectedPortName, listsender.Count).Then(res =>
                        {
                            if (res != null && res.Count > 0)
                            {
                                foreach (var item in res)
                                {
                                    // Entries whose read failed are ignored, so one failed read
                                    // alone never triggers the prompt.
                                    if (item.ReadResult && item.workMode == WorkModeEnum.PhotoelectricMode)
                                    {
                                        isPhotoeletric = true;
                                    }
                                }
                                //做提示，要改光电转换
                                if (isPhotoeletric)
                                {
                                    string tip = string.Empty;
                                    if (!CustomTransform.GetLanguageString("hasPhotoeletricTip", _hsLangTable, out tip))
                                    {
                                        tip = "检测到级联设备中有光电转化，继续发送屏体信息将自动改为发送卡模式！";
                                    }
                                    if (ShowCustomMessage(ParentForm, tip, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) == DialogResult.Cancel)
                                    {
                                        // This return only ends the continuation. No work-mode
                                        // write is sent when the user cancels.
                                        return;
                                    }
                                    else
                                    {
                                        //修改工作模式
                                        var packageRequestWriteData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.
                                            SetWorkModeIn660Pro(_selectedPortName, 0xFF, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 0, null, null);
                                        _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    }
                                }
                            }
                        });
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 命令执行完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteOperationReply(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // Replies may arrive off the UI thread. Invoke re-enters this method synchronously on
            // the UI thread, and the return keeps the body from also running on the calling
            // thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    CompleteOperationReply(sender, e);
                }));
                return;
            }

            // A reply counts as failed if packing, communication or the device acknowledgement
            // reports an error.
            if (e.Request.PackResult != PackageResults.ok
                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                || e.Request.AckCode != 0)
            {
                if (e.Request.Tag == "ReadLowDelay")
                {
                    // A failed intermediate read only raises the flag and leaves the progress form
                    // open. A failure on the final read raises the flag and closes the form.
                    _readLowDelayFail = true;
                }
                else if (e.Request.Tag == "ReadLowDelayComplete")
                {
                    _readLowDelayFail = true;
                    CloseProcessForm();
                }

                #region 获取单个发送卡低延迟
                // A separate check after the ReadLowDelay tags. It closes the form, shows a
                // failure prompt, and leaves SetAutoScreen unreached.
                if (e.Request.Tag == "ReadLowDelaybySender")
                {
                    CloseProcessForm();

                    string info = "";
                    if (!CustomTransform.GetLanguageString("GetLowDelayInfoFail", _hsLangTable, out info))
                    {
                        info = "获取低延迟信息失败！";
                    }
                    this.ShowCustomMessage(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                #endregion 获取单个发送卡低延迟

            }
            else//sucess
            {
                // Success path. For the two batch tags, a parsed LowDelay result marks that
                // sender's entry and sets _isLowDelay. Nothing in this method sets _isLowDelay
                // back to false, so one low-delay sender is enough to keep it true.
                if (e.Request.Tag == "ReadLowDelay")
                {
                    LowDelayMode res;
                    // If parsing fails, or the mode is not LowDelay, the entry keeps IsLowState
                    // false.
                    bool isSucess = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseSenderLowDelayMode((PackageRequestReadData)e.Request, out res);
                    if (isSucess && res == LowDelayMode.LowDelay)
                    {
                        var senderLowDelayValid = (SenderLowDelayValid)e.Request.UserToken;
                        this._senderLowDelayValidList.Find(c => c.SenderIndex == senderLowDelayValid.SenderIndex).IsLowState = true;
                        _isLowDelay = true;
                    }
                }
                else if (e.Request.Tag == "ReadLowDelayComplete")
                {
                    LowDelayMode res;
                    bool isSucess = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseSenderLowDelayMode((PackageRequestReadData)e.Request, out res);
                    if (isSucess && res == LowDelayMode.LowDelay)
                    {
                        var senderLowDelayValid = (SenderLowDelayValid)e.Request.UserToken;
                        this._senderLowDelayValidList.Find(c => c.SenderIndex == senderLowDelayValid.SenderIndex).IsLowState = true;
                        _isLowDelay = true;
                    }

                    // The final batch reply closes the progress form whether or not its own mode
                    // parse succeeded.
                    CloseProcessForm();
                }
                else if (e.Request.Tag == "ReadLowDelaybySender")
                {
                    LowDelayMode res;
                    bool isSucess = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseSenderLowDelayMode((PackageRequestReadData)e.Request, out res);
                    // A reply that cannot be parsed closes the form with no prompt and no further
                    // action.
                    if (!isSucess)
                    {
                        CloseProcessForm();
                        return;
                    }

                    CloseProcessForm();

                    // A sender in low-delay mode blocks automatic screen setup and only shows a
                    // prompt.
                    if (res == LowDelayMode.LowDelay)
                    {
                        string prompt = string.Empty;
                        if (!CustomTransform.GetLanguageString("lowDelaySenderTip", _hsLangTable, out prompt))
                        {
                            prompt = "当前配屏中的发送卡存在低延迟！";
                        }
                        this.ShowCustomMessage(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                    // The device address of the reply is used as the sender id, and the byte data
                    // stored at request time is recovered from UserToken.
                    var senderId = e.Request.DesAddr;
                    var data = (byte[])e.Request.UserToken;
                    // SetAutoScreen runs on a new thread, so this UI-thread handler returns at
                    // once.
                    var t = new Thread(() =>
                    {
                        SetAutoScreen(senderId, data);
                    });
                    t.Start();
                }
            }
        }

        /// <summary>
        /// 发送屏体信息到硬件系统
        /// </summary>
        private void SendToScanBd()
        {
            // The send itself runs on a pool thread in SendScreenIfoCallBack; the progress form is
            // shown here on the calling thread.
            System.Threading.ThreadPool.QueueUserWorkItem(SendScreenIfoCallBack);

            string screenMessage = string.Empty;
            if (!CustomTransform.GetLanguageString("SendingScreenInfo", _hsLangTable, out screenMessage))
            {
                screenMessage = "正在发送屏体信息，请稍后...";
            }

            ShowProcessForm(screenMessage, false);

            // The save flag is set right after the send is queued, before its result is known.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveScreenInfo = true;
            }
        }
        /// <summary>
        /// 指示选择的发送卡端口是否为Serdes
        /// </summary>
        public bool SenderPortIsSerdes(SenderPortLoadedAreaInfo rect)
        {
            // Returns true only for an NS6Pro model whose sender index has a true entry in
            // _senderSerdesPortInfoDic. The ContainsKey test avoids a KeyNotFoundException for
            // senders not in the dictionary.
            return _senderProp.ModalID == (int)NSCardType.NS6Pro && _senderSerdesPortInfoDic.ContainsKey(rect.SenderIndex) && _senderSerdesPortInfoDic[rect.SenderIndex];
        }

        /// <summary>
        /// 判断屏信息是否为空
        /// </summary>
        /// <returns></returns>
        public bool CheckScreenIsEmpety(List<ILEDDisplayInfo> displayInfoList)
        {
            // Returns true when CheckScreenConfigIsEmpety passes, that is, when the list is
            // non-empty and every display has a first scan board. Otherwise that method has
            // already shown the prompt and this returns false.
            if (!CheckScreenConfigIsEmpety(displayInfoList))
                return false;

            return true;
        }

        public bool PrepareAndCheckScreensForSystemConfigSave()
        {
            // Both failure branches below show the same prompt.
            string prompt;
            if (!CustomTransform.GetLanguageString("HaveNoConfigScreen", _hsLangTable, out prompt))
            {
                prompt = "存在没配置的显示屏！";
            }
            //保存临时屏信息和硬件配置信息
            var displayList = new List<ILEDDisplayInfo>();
            //如果获取组屏信息失败
            bool isGot = GetLedDisplayInfoFromUI(ref displayList);
            // Fails if collection from the UI fails or produces no displays. _ledDisplayList is
            // left unchanged in that case.
            if (!isGot || displayList == null || displayList.Count == 0)
            {
                this.ShowCustomMessage(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // 导出拓扑为强制完成条件：未完成则阻断保存
            List<string> unconfigured;
            if (!TryValidateExportTopologyConfigured(displayList, out unconfigured))
            {
                this.ShowCustomMessage(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // _ledDisplayList is replaced only after both the collection and the topology check
            // pass.
            _ledDisplayList = displayList;
            return true;
        }

        /// <summary>
        /// 发送时校验：同一发送卡所管辖区域内配置的亚像素点亮模式必须一致。
        /// （逐模组循环/单模组循环属同一类亚像素点亮模式，需保持一致；
        ///   不同发送卡之间不做此限制。）
        /// </summary>
        /// <returns></returns>
        private bool CheckSenderSubpixelConfigConsistency()
        {
            FlushActiveScreenToOldList(false);

            //key：发送卡地址；value：该发送卡上首次出现的配置组合 <是否开启亚像素, 模式>
            var senderConfigDic = new Dictionary<byte, Tuple<bool, int>>();

            for (int screenIndex = 0; screenIndex < _screenCount; screenIndex++)
            {
                ILEDDisplayInfo displayInfo = null;
                bool isFromScreen = false;
                // Prefers the live standard-type screen control for this index, and falls back to
                // _oldDisplayList at the same index when the UI has none. Indices with neither
                // source are skipped.
                var ledScreen = TryGetLedScreen(screenIndex);
                if (ledScreen != null && ledScreen.UcLedScreenDic.Value.ContainsKey(LEDDisplyType.StandardType))
                {
                    var ucScreen = ledScreen.UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
                    if (ucScreen != null)
                    {
                        ucScreen.GetIsUseVirtual();
                        displayInfo = ucScreen.LEDDisplayInf;
                        isFromScreen = true;
                    }
                }

                //界面中没有对应屏则回退到旧显示列表
                if (!isFromScreen && _oldDisplayList != null && screenIndex < _oldDisplayList.Count)
                {
                    displayInfo = _oldDisplayList[screenIndex];
                }

                if (displayInfo == null)
                {
                    continue;
                }

                bool isVirtualOn = displayInfo.VirtualModeParams != null && displayInfo.VirtualModeParams.IsVirtualScreen;
                //模式未定义时按逐模组循环(0)处理
                int modeValue = -1;
                if (displayInfo.VirtualModeParams != null)
                {
                    var mode = displayInfo.VirtualModeParams.SubpixelLightPointMode;
                    modeValue = Enum.IsDefined(typeof(SubpixelLightPointMode), mode) ? (int)mode : (int)SubpixelLightPointMode.PerModule;
                }

                //取出该显示屏所占用的全部发送卡地址
                List<ScreenSenderAddrInfo> senderList;
                displayInfo.GetScreenSenderAddrInfo(out senderList);
                if (senderList == null || senderList.Count == 0)
                {
                    continue;
                }

                foreach (var sender in senderList)
                {
                    if (!senderConfigDic.ContainsKey(sender.SenderIndex))
                    {
                        // Example: screen 0 records (true, PerModule) for sender 2. If screen 1
                        // also uses sender 2 with (false, PerModule), the comparison below fails,
                        // the prompt is shown, and the method returns false.
                        senderConfigDic[sender.SenderIndex] = new Tuple<bool, int>(isVirtualOn, modeValue);
                    }
                    else
                    {
                        var recorded = senderConfigDic[sender.SenderIndex];
                        if (recorded.Item1 != isVirtualOn || recorded.Item2 != modeValue)
                        {
                            string prompt = "同一发送卡上配置的亚像素开关或模式不同，请检查后重新配置!";
                            this.ShowCustomMessage(this.ParentForm, this.GetLanguageTips("SetDiffereVirtualInSender", prompt), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the key in the language table and returns the given default when the key is
        /// missing.
        /// </summary>
        private string GetLanguageTips(string key, string defual)
        {
            string temp;
            if (!CustomTransform.GetLanguageString(key, _hsLangTable, out temp))
            {
                temp = defual;
            }

            return temp;
        }

        private bool CheckScreenConfigIsEmpety(List<ILEDDisplayInfo> displayInfoList)
        {
            string prompt;
            if (!CustomTransform.GetLanguageString("HaveNoConfigScreen", _hsLangTable, out prompt))
            {
                prompt = "存在没配置的显示屏！";
            }
            // An empty list fails with the "HaveNoConfigScreen" prompt.
            if (displayInfoList.Count == 0)
            {
                this.ShowCustomMessage(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            for (int i = 0; i < displayInfoList.Count; ++i)
            {
                ScanBoardRegionInfo scanBoardInfo;
                // A display with no first scan board counts as unconfigured, and the method stops
                // at the first such display.
                displayInfoList[i].GetFirstScanBoardInList(out scanBoardInfo);
                if (scanBoardInfo == null)
                {
                    this.ShowCustomMessage(this.ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// sendCurrentOnly picks both the prompt and the test. In current-only mode a display fails
        /// if HasAnyUnconfiguredCabinet is true; otherwise it fails only when HasConfiguredTopology
        /// rejects its extracted cabinets. A null or empty list, or a null entry, fails either way.
        /// </summary>
        private bool CheckSendTopologyConfigured(List<ILEDDisplayInfo> displayInfoList, bool sendCurrentOnly)
        {
            string prompt;
            if (sendCurrentOnly)
            {
                prompt = CustomTransform.GetLanguageStringDefault("Complex_SendCurrentScreenUnconfigured", _hsLangTable, "当前屏存在未配置的箱体，无法发送！");
            }
            else if (!CustomTransform.GetLanguageString("HaveNoConfigScreen", _hsLangTable, out prompt))
            {
                prompt = "存在没配置的显示屏！";
            }

            if (displayInfoList == null || displayInfoList.Count == 0)
            {
                this.ShowCustomMessage(ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            for (int i = 0; i < displayInfoList.Count; ++i)
            {
                var displayInfo = displayInfoList[i];
                if (displayInfo == null)
                {
                    this.ShowCustomMessage(ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return false;
                }

                bool invalid;
                if (sendCurrentOnly)
                {
                    invalid = ScreenTopologyExportHelper.HasAnyUnconfiguredCabinet(displayInfo);
                }
                else
                {
                    var cabinets = ScreenTopologyExportHelper.ExtractCabinets(displayInfo);
                    invalid = !ScreenTopologyExportHelper.HasConfiguredTopology(cabinets);
                }

                if (invalid)
                {
                    this.ShowCustomMessage(ParentForm, prompt, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Monitor data sending is stopped before the send. On failure it is resumed here, the
        /// progress form is closed and an error prompt is shown; on success this method does not
        /// resume it.
        /// </summary>
        private void SendScreenIfoCallBack(object state)
        {
            SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.
                Instance().StopMonitorDataSend("UC_LEDScreen_Multiply_SendScreenIfoCallBack");
            if (!SendScreenInfoToHW_PingBoss(true, true))
            {
                SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.
                    Instance().ResumeMonitorDataSend("UC_LEDScreen_Multiply_SendScreenIfoCallBack");

                CloseProcessForm();

                string info = string.Empty;
                if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out info))
                {
                    info = "发送屏体信息失败！";
                }
                this.ShowCustomMessage(ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }
        #endregion
    }
}
