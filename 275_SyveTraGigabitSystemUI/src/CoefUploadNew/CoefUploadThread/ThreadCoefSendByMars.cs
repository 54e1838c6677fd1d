/*
 * Uploads each queued card's correction coefficients by sending write requests through ServerProxy
 * and blocking until each reply arrives. After the last package it reports which cards succeeded.
 * Run dequeues tasks under _lockerCorrectionCofe and waits on WhEvent when idle.
 * ProtocolEncapsulation sends Coef in one request when the selection covers the whole card,
 * otherwise in one request per selected row. Each card is added to _originalDataDictionary under
 * its key when it starts; once it succeeds it is removed and its key is added to _keys, so entries
 * still left at the end carry Notes on why. ObtainPercentageProgress turns the running Index into
 * a percentage and lets UploadStrategy and UploadTypeImp act on the finished card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using Nova.Correct;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    /// <summary>
    /// 业务：上传系数
    /// </summary>
    public class ThreadCoefSendByMars : BaseWorkThread
    {
        /// <summary>
        /// 线程拆包结果改变事件
        /// </summary>
        public event ProtocolEncapsulationSendDataResultChangedEventHandler ProtocolEncapsulationSendDataResultChanged;

        /// <summary>
        /// 系数上传进度改变事件
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        #region To notify
        /// <summary>
        /// 线程拆包结果发生改变时触发
        /// </summary>
        private void OnProtocolEncapsulationSendDataResultChanged(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs e)
        {
            if (ProtocolEncapsulationSendDataResultChanged != null)
            {
                ProtocolEncapsulationSendDataResultChanged(sender, e);
            }
        }

        /// <summary>
        /// 系数上传百分比改变时触发
        /// </summary>
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
        #endregion To notify

        protected override void Run()
        {
            while (true)
            {
                try
                {
                    QueueCorrectionCofeOriginal queueCorrectionCofe = null;
                    lock (_lockerCorrectionCofe)
                    {
                        if (_queueCorrectionCofe.Count > 0)
                        {
                            queueCorrectionCofe = _queueCorrectionCofe.Dequeue();
                            if (queueCorrectionCofe == null)
                            {
                                // Null is the stop marker from Dispose, and Run ends here.
                                return;
                            }
                        }
                    }
                    if (queueCorrectionCofe != null)
                    {
                        //系数拆包封装
                        ProtocolEncapsulation(queueCorrectionCofe);
                    }
                    else
                    {
                        // The queue is empty, so block until EnqueueTask signals WhEvent.
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // A failure raises the send result event with false and no key data, then the
                    // loop continues with the next task.
                    OnProtocolEncapsulationSendDataResultChanged(this, new ProtocolEncapsulationSendDataResultChangedEventArgs(false, null, null));
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 加入一个任务
        /// </summary>
        public void EnqueueTask(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            lock (_lockerCorrectionCofe)
            {
                _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }
            WhEvent.Set();
        }

        /// <summary>
        /// 释放当前资源
        /// </summary>
        public void Dispose()
        {
            // The null marker sits behind pending tasks, so those are uploaded before the worker
            // stops and WhEvent is closed.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        /// <summary>
        /// 系数组包分发
        /// </summary>
        /// <param name="queueCorrectionCofe"></param>
        private void ProtocolEncapsulation(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            string key = CorrectionGlobal.GetKey(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex);
            // Dictionary.Add throws if this key is already present, for example when the same card
            // arrives again while an earlier entry is still held. Run then reports a failure for
            // this task.
            _originalDataDictionary.Add(key, queueCorrectionCofe);
            int oneConnectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int oneConnectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;
            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + oneConnectHeight;//到这条线为止，y值不为这个值


            #region ThreadCoefSendByMars
            bool sendSuccessful = false;
            // Index counts every card handled, failed ones included, and feeds the percentage. It
            // is only incremented in this class; being public, it can be reset by callers.
            Index++;
            if (oneConnectWidth.Equals(queueCorrectionCofe.Width) && oneConnectHeight.Equals(queueCorrectionCofe.Height))
            {
                // Tags carry Index, and for partial uploads the row too, and a failed reply is
                // logged with its tag.
                string tag = _tagWhole + Index;
                sendSuccessful = SendRequestWriteData(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, queueCorrectionCofe.ScanBoardAddr, tag, queueCorrectionCofe.Coef, key);

                if (sendSuccessful)
                {
                    ObtainPercentageProgress(Index, key);
                }
                else
                {
                    SystemLogCtrl.Error("ThreadCoefSendByMars>> ProtocolEncapsulation>> 整卡上传系数失败：硬件回包异常：" + key + "-" + queueCorrectionCofe.ScanBoardAddr.ToString());
                }
            }
            else
            {
                int y = 0;
                bool rowFailed = false;
                y = queueCorrectionCofe.SelectedRectInScanBd.Y;
                for (; y < endY; y++)
                {
                    string tag = _tagPart + Index + "-" + y;
                    // Coef holds only the selected rectangle, so row y is taken from offset (y −
                    // Y) × width × bytes per point.
                    byte[] writeBuffer = new byte[oneConnectWidth * queueCorrectionCofe.SinglePointByteLength];

                    Array.Copy(queueCorrectionCofe.Coef, (y - queueCorrectionCofe.SelectedRectInScanBd.Y) * oneConnectWidth * queueCorrectionCofe.SinglePointByteLength, writeBuffer, 0, writeBuffer.Length);

                    int startPointIndex = y * queueCorrectionCofe.Width + queueCorrectionCofe.SelectedRectInScanBd.X;
                    // The target address uses the full card width. For example, Width 128, X 10, y
                    // 3 and 3 bytes per point give ScanBoardAddr + (3 × 128 + 10) × 3 =
                    // ScanBoardAddr + 1182.
                    int scanBoardAddr = startPointIndex * queueCorrectionCofe.SinglePointByteLength + queueCorrectionCofe.ScanBoardAddr;

                    sendSuccessful = SendRequestWriteData(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex, queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, scanBoardAddr, tag, writeBuffer, key);
                    if (sendSuccessful)
                    {
                        // Progress is reported at the last row only if no row of the card failed.
                        if (!rowFailed)
                        {
                            AfterAction(key, endY, y);
                        }
                    }
                    else
                    {
                        // Later rows are still sent, but once any row fails the card gets no
                        // progress report and its dictionary entry stays.
                        rowFailed = true;
                        SystemLogCtrl.Error("ThreadCoefSendByMars>> ProtocolEncapsulation>> 局部上传系数失败：硬件回包异常：" + key + "-" + queueCorrectionCofe.ScanBoardAddr.ToString());
                    }
                }
            }
            // Raised once after the last package, even if some cards failed, with the successful
            // keys and the entries left over.
            if (queueCorrectionCofe.IsLastPackage)
            {
                OnProtocolEncapsulationSendDataResultChanged(this, new ProtocolEncapsulationSendDataResultChangedEventArgs(true, _keys, _originalDataDictionary));
            }
            #endregion ThreadCoefSendByMars
        }

        /// <summary>
        /// 写入完成后的动作
        /// <para>1.获取上传百分比</para>
        /// </summary>
        private void AfterAction(string key, int endY, int y)
        {
            // Only the last row of the selection triggers progress, so a partial card counts once,
            // like a whole one.
            if (y == endY - 1)
            {
                ObtainPercentageProgress(Index, key);
            }
        }

        /// <summary>
        /// 发送写入请求消息
        /// </summary>
        private bool SendRequestWriteData(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, int scanBoardAddr, string tag, byte[] data, string key)
        {
            bool result = false;
            // The reply callback stores the request package and signals this event, which turns
            // the asynchronous send into a blocking call.
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            PackageBase package = null;
            ushort addrHigh = (ushort)((scanBoardAddr & 0xFFFF0000) >> 16);
            ushort addrLow = (ushort)(scanBoardAddr & 0xFFFF);
            // The address is split into high and low 16-bit halves for the package; the tag and
            // _onePackageWaitTime are passed along as given.
            PackageRequestWriteData pkgWriteData = new PackageRequestWriteData(commPort, 254, senderIndex, 1, portIndex, connectIndex,
                addrHigh, addrLow, 0, _onePackageWaitTime, tag, false, data, data.Length, null, (object sender, CompletePackageRequestEventArgs e) =>
                {
                    package = e.Request;
                    autoEvent.Set();
                });
            // If the request cannot be handed over, the event is set at once, so the wait below
            // returns immediately with package still null.
            if (!ServerProxy.SendRequestWriteData(pkgWriteData))
            {
                SystemLogCtrl.Error("ThreadCoefSendByMars>> OnWriteCompleteRequest>> 上传失败,超时：" + key);
                result = false;
                autoEvent.Set();
            }
            // Waits at most _oneMaxWaitTime milliseconds. On timeout package stays null, and the
            // method returns false without writing Notes.
            autoEvent.WaitOne(_oneMaxWaitTime, false);
            if (package != null)
            {
                // Success needs all three conditions: AckCode 0, CommResult Successful and
                // PackResult ok. Otherwise the reason goes into the card's Notes and stays with
                // its dictionary entry.
                if (package.AckCode != 0 || package.CommResult != CommResults.Successful || package.PackResult != PackageResults.ok)
                {
                    result = false;
                    _originalDataDictionary[key].Notes = HandlFailedResults(package);
                    SystemLogCtrl.Error(string.Format("ThreadCoefSendByMars>> OnWriteCompleteRequest>> 上传失败：Key-PackResult-CommResult-AckCode-Tag({0}-{1}-{2}-{3}-{4})", key, package.PackResult, package.CommResult, package.AckCode, package.Tag));
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 处理失败结果
        /// </summary>
        private string HandlFailedResults(PackageBase package)
        {
            string note = string.Empty;
            // Reports a single cause in a fixed order: a nonzero AckCode first, then a failed
            // PackResult, then a failed CommResult. An AckCode outside the listed cases gives only
            // the prefix and colon.
            if (package.AckCode != 0)
            {
                //硬件拒絕
                note += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFail") + ":";
                switch ((AckResults)package.AckCode)
                {
                    case AckResults.timeout:
                        note += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailTimeOut");
                        break;
                    case AckResults.replyCrcErr:
                    case AckResults.requestCrcErr:
                        note += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailCrcErr");
                        break;
                    case AckResults.unknownCmd:
                        note += Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailUnknownCmd");
                        break;
                }
            }
            else
            {
                //自定义强制取消
                if (package.PackResult != PackageResults.ok)
                {
                    note += Frm_CorrectionConfig.GetLanguageInfo("CustomeForcedCancel") + "！";
                }
                else
                {
                    //发送失败
                    if (package.CommResult != CommResults.Successful)
                    {
                        note += Frm_CorrectionConfig.GetLanguageInfo("ServiceProcessFail") + "！";
                    }
                }
            }
            return note;
        }

        /// <summary>
        /// 获取百分比
        /// </summary>
        private void ObtainPercentageProgress(int index, string key)
        {
            // A key is listed only once, even if the same card succeeds again.
            if (!_keys.Contains(key))
            {
                _keys.Add(key);
            }
            // Removing the entry marks the card as done; whatever stays in the dictionary is what
            // the final event passes on.
            _originalDataDictionary.Remove(key);
            AfterWriteAction(key);
            // Integer percent, rounded down: Index 3 of ScanBoardCount 8 gives 37. ScanBoardCount
            // starts at 1, so it has to be set for the total number of cards.
            int value = (int)((index / (float)ScanBoardCount) * 100);
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(value));
        }

        private void AfterWriteAction(string key)
        {
            if (BaseCoefUpload == null)
            {
                return;
            }
            // Expects a key of at least four parts separated by '-', with sender, port and connect
            // index in parts 1 to 3. Fewer parts or non-numeric text throw, and Run reports the
            // task as failed.
            var keys = key.Split('-');
            ScanBoardRegionInfo nextOne = new ScanBoardRegionInfo();
            nextOne.SenderIndex = Convert.ToByte(keys[1]);
            nextOne.PortIndex = Convert.ToByte(keys[2]);
            nextOne.ConnectIndex = Convert.ToUInt16(keys[3]);
            // The strategy runs before the upload type's own AfterWriteCoefs, and each runs only
            // if set.
            if (UploadStrategy != null)
            {
                UploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseCoefUpload, UploadTypeImp, nextOne);
            }
            if (UploadTypeImp != null)
            {
                UploadTypeImp.AfterWriteCoefs(BaseCoefUpload, nextOne);
            }
        }

        #region Field

        /// <summary>
        /// 系数队列
        /// </summary>
        private Queue<QueueCorrectionCofeOriginal> _queueCorrectionCofe = new Queue<QueueCorrectionCofeOriginal>();

        private readonly object _lockerCorrectionCofe = new object();

        /// <summary>
        /// 设备服务类
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; } = null;

        /// <summary>
        /// 系数上传策略
        /// </summary>
        internal ISingleCoefUploadStrategy UploadStrategy = null;

        /// <summary>
        /// 系数上传类型
        /// </summary>
        internal ISingleCoefUploadImp UploadTypeImp = null;

        /// <summary>
        /// 当前窗体
        /// </summary>
        internal BaseSingleCoefUpload BaseCoefUpload = null;

        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; } = 0;

        /// <summary>
        /// 扫描板个数
        /// </summary>
        public int ScanBoardCount { get; set; } = 1;
        /// <summary>
        /// The config value is multiplied by 1000 for WaitOne in milliseconds; with 300 the wait is
        /// 300000 ms.
        /// </summary>
        private readonly int _oneMaxWaitTime = global::LCT.Config.ConfigInformation.ConfigValue.GetValueByInt((global::LCT.Config.ConfigInformation.ConfigKey)1, 300) * 1000;

        /// <summary>
        /// 原始数据集合
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _originalDataDictionary = new Dictionary<string, QueueCorrectionCofeOriginal>();

        /// <summary>
        /// Keys of cards whose upload completed, in completion order.
        /// </summary>
        private List<string> _keys = new List<string>();

        /// <summary>
        /// 一包超时时间(Millisecond)
        /// </summary>
        private readonly int _onePackageWaitTime = 3000;

        /// <summary>
        /// Prefixes for request tags; Index is appended, and for row uploads the row as well.
        /// </summary>
        private readonly string _tagWhole = "CorrectionFactorUploadWhole";

        private readonly string _tagPart = "CorrectionFactorUploadPart";
        #endregion Field
    }
}
