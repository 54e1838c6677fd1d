/*
 * Writes each queued scan board's coefficients to the device through ServerProxy, sending one
 * request for a whole board or one per selected row, and waiting for each reply before sending the
 * next. Boards are tracked in _originalDataDictionary by key. A finished board moves to _keys,
 * runs the configured after-write steps and raises a progress percentage, while a failed one stays
 * in the dictionary with a failure note. After the item flagged IsLastPackage, both collections
 * are raised in the result event. Queueing follows the same EnqueueTask, WhEvent and null-stop
 * pattern as the other upload threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public class ThreadCoefSendByMars : BaseWorkThread
    {
        /// <summary>
        /// Must be set before items arrive; every write request goes through it.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }= null;

        private Queue<QueueCorrectionCofeOriginal> _queueCorrectionCofe = new Queue<QueueCorrectionCofeOriginal>();
        private readonly object _lockerCorrectionCofe = new object();

        internal ISingleCoefUploadStrategy UploadStrategy = null;

        internal ISingleCoefUploadImp UploadTypeImp = null;

        internal BaseSingleCoefUpload BaseCoefUpload = null;

        /// <summary>
        /// Number of items processed so far; used in request tags and as the numerator of the
        /// progress percentage.
        /// </summary>
        public int Index { get; set; } = 0;

        /// <summary>
        /// Expected total of boards; progress is Index / ScanBoardCount * 100.
        /// </summary>
        public int ScanBoardCount { get; set; } = 1;

        /// <summary>
        /// Boards received but not yet finished, keyed by board key; a failed board keeps its
        /// failure reason in Notes and is passed out with the final result.
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _originalDataDictionary = new Dictionary<string, QueueCorrectionCofeOriginal>();

        /// <summary>
        /// Keys of boards whose write completed, each listed once.
        /// </summary>
        private List<string> _keys = new List<string>();

        private readonly string _tagWhole = "CorrectionFactorUploadWhole";

        private readonly string _tagPart = "CorrectionFactorUploadPart";

        #region 事件
        public event ProtocolEncapsulationSendDataResultChangedEventHandler ProtocolEncapsulationSendDataResultChanged;

        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        #endregion

        #region 事件触发
        private void OnProtocolEncapsulationSendDataResultChanged(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs e)
        {
            if (ProtocolEncapsulationSendDataResultChanged != null)
            {
                ProtocolEncapsulationSendDataResultChanged(sender, e);
            }
        }

        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
        #endregion

        #region 线程处理方法
        /// <summary>
        /// On an exception, the failure event carries no key list and no dictionary.
        /// </summary>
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
                                // A null item is the stop signal queued by Dispose.
                                return;
                            }
                        }
                    }

                    if (queueCorrectionCofe != null)
                    {
                        ProtocolEncapsulation(queueCorrectionCofe);
                    }
                    else
                    {
                        WhEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    OnProtocolEncapsulationSendDataResultChanged(this, new ProtocolEncapsulationSendDataResultChangedEventArgs(false,null,null));
                    SystemLogCtrl.Error(ex.Message);
                }

            }
        }

        public void EnqueueTask(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {
            lock (_lockerCorrectionCofe)
            {
                _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }

            WhEvent.Set();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // Work queued before the stop signal is finished before WaitJoin returns.
            EnqueueTask(null);
            WaitJoin();
            WhEvent.Close();
        }

        private void ProtocolEncapsulation(QueueCorrectionCofeOriginal queueCorrectionCofe)
        {

            string key = CorrectionGlobal.GetKey(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex,
                queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex);
                
            // Add throws on a key that is still present (a board not yet finished, or one that
            // failed), so queuing such a board again makes Run report failure for that item.
            _originalDataDictionary.Add(key, queueCorrectionCofe);
            
            int selectWidth = queueCorrectionCofe.SelectedRectInScanBd.Width;
            int selectHeight = queueCorrectionCofe.SelectedRectInScanBd.Height;

            int endY = queueCorrectionCofe.SelectedRectInScanBd.Y + selectHeight;

            // Incremented before sending, so a failed board still advances the count used for
            // later boards' percentages.
            Index++;

            if (selectWidth.Equals(queueCorrectionCofe.Width) && selectHeight.Equals(queueCorrectionCofe.Height))
            {
                // Whole board: one request carries all of Coef to the board's base address.
                bool isSuccess = SendRequestWriteData(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex,
                    queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, queueCorrectionCofe.ScanBoardAddr,
                    $"{_tagWhole}{Index}", queueCorrectionCofe.Coef, key);

                if (isSuccess)
                {
                    ObtainPercentageProgress(Index, key);
                }
                else
                {
                    SystemLogCtrl.Error($"ThreadCoefSendByMars>> ProtocolEncapsulation>> 整卡上传系数失败：硬件回包异常：{key}-{queueCorrectionCofe.ScanBoardAddr}");
                }
            }
            else
            {
                bool allRowsOk = true;
                for (int y = queueCorrectionCofe.SelectedRectInScanBd.Y; y < endY; y++)
                {
                    // The tag makes each row request distinct, e.g. CorrectionFactorUploadPart3-12
                    // for row 12 of the third item.
                    string tag = $"{_tagPart}{Index}-{y}";
                    
                    byte[] row = new byte[selectWidth * queueCorrectionCofe.SinglePointByteLength];
                    // Coef holds the selected rectangle row after row, so row y starts at (y - Y)
                    // * selectWidth * bytes per point.
                    Array.Copy(queueCorrectionCofe.Coef, (y - queueCorrectionCofe.SelectedRectInScanBd.Y) * selectWidth * queueCorrectionCofe.SinglePointByteLength, row, 0, row.Length);

                    int sectionAddr = y * queueCorrectionCofe.Width +
                                      queueCorrectionCofe.SelectedRectInScanBd.X;

                    // Byte address of the row's first selected point; e.g. board width 128, X 10,
                    // y 2 and 6 bytes per point give (2*128+10)*6 = 1596 past ScanBoardAddr.
                    int scanBoardAddr = sectionAddr * queueCorrectionCofe.SinglePointByteLength + queueCorrectionCofe.ScanBoardAddr;

                    bool isSuccess = SendRequestWriteData(queueCorrectionCofe.CommPort, queueCorrectionCofe.SenderIndex,
                        queueCorrectionCofe.PortIndex, queueCorrectionCofe.ConnectIndex, scanBoardAddr,
                        tag, row, key);

                    if (isSuccess)
                    {
                        // Progress for a partial board is reported only when every row,
                        // through the last, succeeds. If any row fails, the board is never counted.
                        if (allRowsOk)
                        {
                            AfterAction(key, endY, y);
                        }
                    }
                    else
                    {
                        // Later rows are still sent after a row fails.
                        allRowsOk = false;
                        SystemLogCtrl.Error($"ThreadCoefSendByMars>> ProtocolEncapsulation>> 局部上传系数失败：硬件回包异常：{key}-{queueCorrectionCofe.ScanBoardAddr}");
                    }
                }
            }

            // Raised after the last item even if that item failed; _keys then lists the finished
            // boards and the dictionary holds those that did not finish.
            if (queueCorrectionCofe.IsLastPackage)
            {
                OnProtocolEncapsulationSendDataResultChanged(this, new ProtocolEncapsulationSendDataResultChangedEventArgs(true, _keys,_originalDataDictionary));
            }
        }

        /// <summary>
        /// 后动作
        /// </summary>
        /// <param name="key"></param>
        /// <param name="endY"></param>
        /// <param name="y"></param>
        private void AfterAction(string key, int endY, int y)
        {
            if (y == endY - 1)
            {
                ObtainPercentageProgress(Index, key);
            }
        }

        /// <summary>
        /// Sends one write and blocks until its callback delivers the reply or the wait times out
        /// after twelve times the simple-file timeout. The callback stores the reply and sets the
        /// local event. If the proxy refuses the request, the event is set at once so the wait does
        /// not run to timeout. No reply means false. A reply counts as true only when the ack,
        /// communication and package results are all OK; otherwise the board's Notes gets the
        /// reason.
        /// </summary>
        private bool SendRequestWriteData(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, int scanBoardAddr, string tag, byte[] data, string key)
        {
            bool result = false;

            // The address is split into 16-bit halves and passed high first, then low.
            ushort addrHight = (ushort)(((scanBoardAddr) & 0xffff0000) >> 16);
            ushort addrLow = (ushort)((scanBoardAddr) & 0xffff);

            AutoResetEvent WaitEvent = new AutoResetEvent(false);

            PackageBase package = null;

            PackageRequestWriteData request = new PackageRequestWriteData(commPort,
        (byte)0xfe,
        senderIndex,
        (byte)0x01,
        portIndex,
        connectIndex,
        addrHight,
        addrLow,
        (byte)0x00,
        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 12,
        tag,
        false,
        data,
        data.Length,
        null,
        (sender, e) =>
        {
            package = e.Request;

            WaitEvent.Set();
        });

            if (!ServerProxy.SendRequestWriteData(request))
            {
                result = false;
                WaitEvent.Set();
            }
            WaitEvent.WaitOne(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 12, false);

            if (package != null)
            {
                if (package.AckCode != (byte)AckResults.OK ||
                    package.CommResult != CommResults.OK ||
                    package.PackResult != ResultEnum.OK)
                {
                    result = false;
                    // The key was added in ProtocolEncapsulation before any send, so the lookup
                    // finds the board.
                    _originalDataDictionary[key].Notes = HandlFailedResults(package);
                    SystemLogCtrl.Error($"ThreadCoefSendByMars>> OnWriteCompleteRequest>> 上传失败：Key-PackResult-CommResult-AckCode-Tag({key}-{package .PackResult.ToString()}-{package.CommResult.ToString()}-{package.AckCode.ToString()}-{package.Tag})");
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a localized reason. An ack failure wins and names a timeout, a CRC error or an
        /// unknown command; other ack codes leave only the prefix. Otherwise PackResult is checked
        /// before CommResult.
        /// </summary>
        private string HandlFailedResults(PackageBase package)
        {
            string result = string.Empty;
            if (package.AckCode != (byte)AckResults.OK)
            {
                result += $"{Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFail")}:";
                switch ((AckResults)package.AckCode)
                {
                    case AckResults.DeviceTimeout: // 网络超时
                        result += $"{Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailTimeOut")}";
                        break;
                    case AckResults.HardWrong: // 接收端CRC错误
                    case AckResults.SoftWrong: // 接收端CRC错误
                        result +=
                            $"{Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailCrcErr")}";
                        break;
                    case AckResults.UnknowOrder: // 未知指令
                        result +=
                            $"{Frm_CorrectionConfig.GetLanguageInfo("HardwarePacketFailUnknownCmd")}";
                        break;
                    default:
                        break;
                }

            }
            else
            {
                if (package.PackResult != ResultEnum.OK)
                {
                    result += Frm_CorrectionConfig.GetLanguageInfo("CustomeForcedCancel") + "！";
                }
                else if (package.CommResult != CommResults.OK)
                {
                    result += Frm_CorrectionConfig.GetLanguageInfo("ServiceProcessFail") + "！";
                }
            }

            return result;
        }

        /// <summary>
        /// 获取百分比进度
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        private void ObtainPercentageProgress(int index, string key)
        {
            // Marks the board finished: it is listed once in _keys, removed from the pending
            // dictionary, and then the after-write steps run.
            if (!_keys.Contains(key))
            {
                _keys.Add(key);
            }

            _originalDataDictionary.Remove(key);

            AfterWriteAction(key);

            // Float division then truncation; e.g. index 3 of 8 boards gives 37.5, reported as 37.
            int percent = (int)(1f * index / ScanBoardCount * 100);

            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(percent));
        }
        #endregion

        private void AfterWriteAction(string key)
        {
            // Does nothing without BaseCoefUpload. Otherwise it reads the second to fourth
            // '-'-separated parts of the key as sender, port and connect indexes. It then runs the
            // strategy step and the implementation step, each only if it is set.
            if (BaseCoefUpload == null)
            {
                return;
            }

            string[] keys = key.Split('-');
            ScanBoardRegionInfo regionScanBoard = new ScanBoardRegionInfo();
            regionScanBoard.SenderIndex = Convert.ToByte(keys[1]);
            regionScanBoard.PortIndex = Convert.ToByte(keys[2]);
            regionScanBoard.ConnectIndex = Convert.ToUInt16(keys[3]);
            if (UploadStrategy != null)
            {
                UploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseCoefUpload, UploadTypeImp, regionScanBoard);
            }
            if (UploadTypeImp != null)
            {
                UploadTypeImp.AfterWriteCoefs(BaseCoefUpload, regionScanBoard);
            }
        }
    }
}
