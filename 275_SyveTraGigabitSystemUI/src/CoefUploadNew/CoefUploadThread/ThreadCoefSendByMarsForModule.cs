/*
 * Uploads correction coefficients for single modules through a producer-consumer queue. Callers
 * enqueue QueueCorrectionCofeOriginal items, and the worker loop in Run/DoWork dequeues them under
 * _lockerCorrectionCofe and turns each into one or more write requests sent through ServerProxy.
 * Replies arrive in OnWriteModuleCoefCompleteRequest, which parses the request tag to record
 * modules in _successList or _failList and advance progress through IndexModuleOrdinal. When the
 * tag carries _finalSign, it also raises the result event with both lists. A null queue item is
 * the stop marker: IDispose enqueues it and then joins the thread, and IsStop drops pending work
 * but keeps that marker.
 */
using System;
using System.Collections.Generic;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    /// <summary>
    /// 校正系数上传线程（按模组）
    /// </summary>
    public class ThreadCoefSendByMarsForModule : BaseWorkThread
    {
        #region Public method

        /// <summary>
        /// 进队列线程
        /// </summary>
        /// <param name="queueCorrectionCofe">TCP指令结构体</param>
        public void EnqueueTask(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            // The queue is shared with the worker thread, so every access goes through
            // _lockerCorrectionCofe; a null item is accepted here and later ends the worker loop.
            lock (this._lockerCorrectionCofe)
            {
                this._queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }

            // Wakes DoWork if it is blocked on WhEvent because the queue was empty when it last
            // looked.
            WhEvent.Set();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void IDispose()
        {
            // Order matters: the null stop marker must be queued before WaitJoin, otherwise the
            // worker keeps waiting on WhEvent and the join does not return; the event is closed
            // only after the thread has exited.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        /// <summary>
        /// 获得模组失败的列表
        /// </summary>
        /// <returns></returns>
        public List<ModuleIDDisplayInfo> GetFailModuleList()
        {
            // Returns the live list itself, which the reply handler keeps changing while uploads
            // are in flight.
            return _failList;
        }

        /// <summary>
        /// 设置模组失败的数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="failInfo"></param>
        public void SetAnalysisDataFail(string key, QueueCorrectionCofeOriginal value, ModuleIDDisplayInfo failInfo)
        {
            // Matching uses ModuleIDDisplayInfo.Equals, so an entry equal to failInfo is replaced
            // in place rather than added a second time.
            var foundIndex = _failList.FindIndex(a => a.Equals((failInfo)));
            if (foundIndex == -1)
            {
                 _failList.Add(failInfo);
            }
            else
            {
                _failList[foundIndex] = failInfo;
            }
           
        }

        #endregion

        #region 公共属性

        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 模组数量
        /// </summary>
        public int ModuleCount { get; set; }

        /// <summary>
        /// 是否停止上传
        /// </summary>
        public bool IsStop { get; set; }

        #region 事件

        /// <summary>
        /// 上传ID事件
        /// </summary>
        public event ProtocolEncapsulationSendDataResultChangedForModuleEventHandler ProtocolEncapsulationSendDataResultChanged;
        /// <summary>
        /// 更改进度条信息
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        private void OnProtocolEncapsulationSendDataResultChanged(object sender, ProtocolEncapsulationSendDataResultChangedForModuleEventArgs e)
        {
            // Raised from Run, OnWriteModuleCoefCompleteRequest and SetFinalSign; handlers run on
            // whichever thread makes those calls.
            ProtocolEncapsulationSendDataResultChanged?.Invoke(sender, e);
        }

        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            this.CoefUploadPercentChanged?.Invoke(sender, e);
        }

        #endregion

        #endregion

        #region Private method

        /// <summary>
        /// 线程执行方法
        /// </summary>
        protected override void Run()
        {
            // Loops until DoWork reports the stop marker; an exception from one item is reported
            // as a failed result with null lists and logged, and the loop then goes on with the
            // next item instead of ending the thread.
            while (true)
            {
                try
                {
                    if (!DoWork())
                    {
                        return;
                    }
                }
                catch (Exception exc)
                {
                    OnProtocolEncapsulationSendDataResultChanged(this, new ProtocolEncapsulationSendDataResultChangedForModuleEventArgs(false, null, null));
                    SystemLogCtrl.Error(exc.Message);
                    CorrectionLog.LogInfo("Exception >> ThreadCoefSendByMars >> Run " + exc.Message);
                    CorrectionLog.LogException(exc);
                }
            }
        }

        private bool DoWork()
        {
            // Stays null when the queue is empty, which sends the method to wait on WhEvent rather
            // than process anything.
            QueueCorrectionCofeOriginal queueCorrection = null;
            
            //执行上传队列指令
            lock (this._lockerCorrectionCofe)
            {
                if (_queueCorrectionCofe.Count > 0)
                {
                    queueCorrection = this._queueCorrectionCofe.Dequeue();
                    // A dequeued null is the stop marker queued by IDispose, so returning false
                    // ends Run.
                    if (queueCorrection == null)
                    {
                        return false;
                    }
                }
            }

            if (queueCorrection != null)
            {
                // Called outside the lock so EnqueueTask is not held up while requests are built
                // and sent.
                ProtocolEncapsulationFroModule(queueCorrection);
            }
            else
            {
                // Blocks until EnqueueTask signals; the loop then checks the queue again.
                WhEvent.WaitOne();
            }

            return true;
        }

        /// <summary>
        /// 发送系数写入请求
        /// </summary>
        /// <param name="queueCorrectionCofe"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="tag"></param>
        /// <param name="data"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        private bool SendRequestWriteData(QueueCorrectionCofeOriginal queueCorrectionCofe, int scanBoardAddr,
            string tag,
            byte[] data, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Splits the 32-bit address into two 16-bit halves for the request, e.g. 0x00012340
            // gives high 0x0001 and low 0x2340.
            var ramAddrHigh = (ushort) ((scanBoardAddr & 0xFFFF0000) >> 16);
            var ramAddrLow = (ushort) (scanBoardAddr & 0xFFFF);
            // The reply is delivered to recvReplyEvent together with this tag, which is how the
            // handler later learns the module and whether this was its last or final packet; the
            // whole data array is sent.
            PackageRequestWriteData request = new PackageRequestWriteData(queueCorrectionCofe.CommPort, 0xFE,
                queueCorrectionCofe.SenderIndex, 1, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex,
                ramAddrHigh, ramAddrLow, 0, 6000,
                tag, false, data, data.Length, null, recvReplyEvent);
            return ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 计算模组进度
        /// </summary>
        /// <param name="index">当前模组的序数</param>
        private void ObtainModulePercentageProgress(int index)
        {
            // The ratio is computed in floating point, scaled to a percent and truncated, e.g.
            // index 3 with ModuleCount 12 gives 0.25 and so 25.
            int percentCount = (int) ((index / (ModuleCount * 1.0f)) * 100);
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(percentCount));
        }

        private void ProtocolEncapsulationFroModule(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            // On stop, pending items are dropped, but a queued stop marker is put back so the
            // worker can still exit through DoWork.
            if (this.IsStop)
            {
                lock (this._lockerCorrectionCofe)
                {
                    bool hasStopMarker = _queueCorrectionCofe.Contains(null);
                    _queueCorrectionCofe.Clear();
                    if (hasStopMarker)
                    {
                        _queueCorrectionCofe.Enqueue(null);
                    }
                }
                return;
            }

            // This key appears only in the log lines below.
            var portKey = CorrectionGlobal.GetModuleKey(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex,
                queueCorrectionCofe.PortIndex,
                queueCorrectionCofe.ConnectIndex, queueCorrectionCofe.ModuleId);
            var width = queueCorrectionCofe.SelectedRectInScanBd.Width;
            var height = queueCorrectionCofe.SelectedRectInScanBd.Height;
            // Exclusive end row of the selected rectangle, in scan-board rows.
            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + height;
            bool sendResult = false;

            //完成度按模组更改
            if (IndexModuleOrdinal == 0)
            {
                ObtainModulePercentageProgress(IndexModuleOrdinal);
            }

            // When the selection covers the scan board's full width and height, the whole Coef
            // array goes out in one request at ScanBoardAddr with the module tag, so its reply
            // both counts the module and can carry the final marker.
            if (width.Equals(queueCorrectionCofe.Width) && height.Equals(queueCorrectionCofe.Height))
            {
                sendResult = SendRequestWriteData(queueCorrectionCofe,
                    queueCorrectionCofe.ScanBoardAddr,
                    GetTag(queueCorrectionCofe, _tagModule), queueCorrectionCofe.Coef,
                    OnWriteModuleCoefCompleteRequest);
                // A false return is only logged; the module is not added to the fail list here.
                if (!sendResult)
                {
                    CorrectionLog.LogInfo(
                        $"ThreadCoefSendByMars>> ProtocolEncapsulation>> 服务出现异常：{portKey}-{queueCorrectionCofe.ScanBoardAddr}");
                }

                return;
            }
            else
            {
                // Otherwise the selection is written one row at a time, because each row occupies
                // its own span of scan-board memory.
                for (var i = queueCorrectionCofe.SelectedRectInScanBd.Y; i < endY; i++)
                {
                    // Intermediate rows get a tag without _tagModule, so their successful replies
                    // do not count the module; the tag still splits into three parts for the
                    // handler.
                    string tag = "~" + queueCorrectionCofe.ModuleIndex + "~" + queueCorrectionCofe.ModuleId;
                    //标记结束点
                    if (i == endY - 1)
                    {
                        // Only the last row carries the module tag, plus the final marker if this
                        // is the last package, so progress and the result event fire once per
                        // module.
                        tag = GetTag(queueCorrectionCofe, _tagModule);
                    }

                    byte[] coeffByteArr = new byte[width * queueCorrectionCofe.SinglePointByteLength];
                    // Coef rows are packed at the selection's width, so row i starts at byte (i -
                    // Y) * width * SinglePointByteLength.
                    Array.Copy(queueCorrectionCofe.Coef,
                        (i - queueCorrectionCofe.SelectedRectInScanBd.Y) * width *
                        queueCorrectionCofe.SinglePointByteLength, coeffByteArr, 0, coeffByteArr.Length);

                    // The destination is the row's pixel offset within the full-width board
                    // layout. For example, with Y=2, X=4, width=5, Width=10,
                    // SinglePointByteLength=2 and ScanBoardAddr=1000, row 3 copies source bytes
                    // 10..19 and writes them to (3*10+4)*2+1000 = 1068.
                    int scanBoardAddrWithOffset = (i * queueCorrectionCofe.Width + queueCorrectionCofe.SelectedRectInScanBd.X) * queueCorrectionCofe.SinglePointByteLength + queueCorrectionCofe.ScanBoardAddr;
                    sendResult = SendRequestWriteData(queueCorrectionCofe, scanBoardAddrWithOffset, tag, coeffByteArr,
                        OnWriteModuleCoefCompleteRequest);
                    if (!sendResult)
                    {
                        CorrectionLog.LogInfo(
                            $"ThreadCoefSendByMars>> ProtocolEncapsulation>> 服务出现异常：{portKey}-{queueCorrectionCofe.ScanBoardAddr}");
                    }
                }
            }
        }

        /// <summary>
        /// 已上传成功的模组数
        /// </summary>
        private int IndexModuleOrdinal = 0;

        private string GetTag(QueueCorrectionCofeOriginal queueCorrectionCofe, string str)
        {
            // Builds prefix~ModuleIndex~ModuleId; the reply handler reads ModuleIndex from part 1
            // and ModuleId from part 2.
            var targetStr = (str + "~" + queueCorrectionCofe.ModuleIndex + "~" + queueCorrectionCofe.ModuleId);
            if (queueCorrectionCofe.IsLastPackage)
            {
                // For the last package, the final marker is prepended to the first part, e.g.
                // FinalCorrectionFactorModuleUpload~3~M7, so Contains checks for both markers
                // succeed.
                targetStr = $"{_finalSign}{str}~{queueCorrectionCofe.ModuleIndex}~{queueCorrectionCofe.ModuleId}";
            }

            return targetStr;
        }

        private List<ModuleIDDisplayInfo> GetModuleIDDisplayInfo(
            int sender, int port, int scanBd, int moduleIndex, string moduleId, string res)
        {
            // A moduleIndex of int.MaxValue means moduleId holds several ids joined by '|', and
            // each one is expanded into its own entry.
            if (moduleIndex == int.MaxValue)
            {
                var moduleIDDisplays = new List<ModuleIDDisplayInfo>();
                string[] dataModuleIndegity = moduleId.Split('|');
                if (dataModuleIndegity == null || dataModuleIndegity.Length == 0)
                {
                    return new List<ModuleIDDisplayInfo>
                    {
                        new ModuleIDDisplayInfo
                        {
                            IsDefault = false,
                            Sender = sender,
                            Port = port,
                            ScanBd = scanBd,
                            ModuleIndex = moduleIndex,
                            ModuleId = moduleId,
                            UploadRes = res
                        }
                    };
                }

                // Each split id gets its position as ModuleIndex, e.g. "A|B|C" yields indices 0, 1
                // and 2; all share the same sender, port, scan board and result text.
                for (int j = 0; j < dataModuleIndegity.Length; j++)
                {
                    moduleIDDisplays.Add(new ModuleIDDisplayInfo()
                    {
                        IsDefault = false,
                        Sender = sender,
                        Port = port,
                        ScanBd = scanBd,
                        ModuleIndex = j,
                        ModuleId = dataModuleIndegity[j],
                        UploadRes = res
                    });
                }

                return moduleIDDisplays;
            }
            else
            {
                return new List<ModuleIDDisplayInfo>()
                {
                    new ModuleIDDisplayInfo()
                    {
                        IsDefault = false,
                        Sender = sender,
                        Port = port,
                        ScanBd = scanBd,
                        ModuleIndex = moduleIndex,
                        ModuleId = moduleId,
                        UploadRes = res
                    }
                };
            }
        }

        private void OnWriteModuleCoefCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Tag parts are [0] the marker prefix or empty, [1] ModuleIndex and [2] ModuleId, as
            // built in ProtocolEncapsulationFroModule and GetTag.
            string[] info = e.Request.Tag.Split('~');
            var key = CorrectionGlobal.GetModuleKey(e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr,
                e.Request.ScanBoardAddr, info[2]);                //扫描板位置与坐标都要保留
            // A bad pack result, a failed communication or a nonzero hardware ack each mark the
            // packet as failed, whichever row it belongs to.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != Nova.IO.Port.CommResults.Succeed
                                                                || e.Request.AckCode != 0)
            {
                string failWhy = string.Empty;
                // A hardware ack code takes precedence; codes not matched in the switch leave only
                // the generic prefix.
                if (e.Request.AckCode != 0)
                {
                    failWhy += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFail") + ":";
                    switch ((AckResults) e.Request.AckCode)
                    {
                        case AckResults.timeout:
                            failWhy += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailTimeOut");
                            break;
                        case AckResults.requestCrcErr:
                        case AckResults.replyCrcErr:
                            failWhy += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailCrcErr");
                            break;
                        case AckResults.unknownCmd:
                            failWhy += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailUnknownCmd");
                            break;
                    }
                }
                else
                {
                    // Without an ack code, the reason comes from PackResult or CommResult.
                    failWhy += GetFailWhy(e.Request);
                }

                var moduleIDDisplays = GetModuleIDDisplayInfo(e.Request.DesAddr, e.Request.PortAddr,
                    e.Request.ScanBoardAddr, int.Parse(info[1]), info[2], failWhy);

                foreach (var item in moduleIDDisplays)
                {
                    // A failed module is added only when the entry returned by Find has IsDefault
                    // set.
                    var moduleInfo = _failList.Find(a => a.Equals(item));
                    if (moduleInfo.IsDefault)
                    {
                        _failList.Add(item);
                    }

                }

                CorrectionLog.LogInfo(
                    $"ThreadCoefSendByMars>> OnWriteCompleteRequest>> 上传失败：Key-PackResult-CommResult-AckCode-Tag({key}-{e.Request.PackResult}-{e.Request.CommResult}-{e.Request.AckCode}-{e.Request.Tag})");
            }
            else
            {
                // Only replies tagged with _tagModule, meaning a whole-module write or the last
                // row, count modules; successful intermediate rows are ignored.
                if (e.Request.Tag.Contains(_tagModule))
                {
                    var moduleIDDisplays = GetModuleIDDisplayInfo(e.Request.DesAddr, e.Request.PortAddr,
                        e.Request.ScanBoardAddr, int.Parse(info[1]), info[2],
                        Frm_CorrectionConfig.GetLanguageInfo("UploadModuleSuccess"));

                    // Advances by the number of expanded entries, so a '|'-joined tag counts each
                    // id.
                    IndexModuleOrdinal = IndexModuleOrdinal + moduleIDDisplays.Count;
                    ObtainModulePercentageProgress(IndexModuleOrdinal);

                    SetSuccessList(moduleIDDisplays);
                }
            }

            // Checked after either branch, so the final packet raises the result event with both
            // lists whether it succeeded or failed.
            if (e.Request.Tag.Contains(_finalSign))
            {
                OnProtocolEncapsulationSendDataResultChanged(this,
                    new ProtocolEncapsulationSendDataResultChangedForModuleEventArgs(true, _successList, _failList));
            }
        }

        private void SetSuccessList(List<ModuleIDDisplayInfo> moduleList)
        {
            foreach (var item in moduleList)
            {
                // Equal entries are replaced so that a module appears only once in the success
                // list.
                var foundIndex = _successList.FindIndex(a => a.Equals(item));
                if (foundIndex == -1)
                {
                    _successList.Add(item);
                }
                else
                {
                    _successList[foundIndex] = item;
                }
            }
        }

        private string GetFailWhy(PackageBase packageBase)
        {
            string failWhy = string.Empty;
            // PackResult is checked before CommResult; if neither is set, the reason stays empty.
            if (packageBase.PackResult != 0)
            {
                failWhy += Frm_CorrectionConfig.GetLanguageInfo("CustomeForcedCancel") + "！";
            }
            else if (packageBase.CommResult != Nova.IO.Port.CommResults.Succeed)
            {
                failWhy += Frm_CorrectionConfig.GetLanguageInfo("ServiceProcessFail") + "！";
            }

            return failWhy;
        }

        #endregion

        /// <summary>
        /// 强制向界面输出结果，使其刷新。
        /// </summary>
        public void SetFinalSign()
        {
            // Raises the result event with the current lists on demand, without waiting for a
            // reply tagged with _finalSign.
            OnProtocolEncapsulationSendDataResultChanged(this,
               new ProtocolEncapsulationSendDataResultChangedForModuleEventArgs(true, _successList, _failList));
        }
        #region 字段

        /// <summary> 定义待发送系数队列 lock对象</summary>
        private readonly Queue<QueueCorrectionCofeOriginal> _queueCorrectionCofe = new Queue<QueueCorrectionCofeOriginal>();

        /// <summary>定义锁 /// </summary>
        private readonly object _lockerCorrectionCofe = new object();

        /// <summary>上传失败的模组列表</summary>
        private readonly List<ModuleIDDisplayInfo> _failList = new List<ModuleIDDisplayInfo>();
        /// <summary>
        /// Modules whose last write was acknowledged, kept without duplicates by SetSuccessList.
        /// </summary>
        private readonly List<ModuleIDDisplayInfo> _successList = new List<ModuleIDDisplayInfo>();

        /// <summary>
        /// Prefix on the last package's tag; its presence in a reply tag triggers the result event.
        /// </summary>
        private readonly string _finalSign = "Final";

        /// <summary>
        /// Marks the tag of a module's last write; replies carrying it count the module toward
        /// progress.
        /// </summary>
        private readonly string _tagModule = "CorrectionFactorModuleUpload";

        #endregion
    }
}
