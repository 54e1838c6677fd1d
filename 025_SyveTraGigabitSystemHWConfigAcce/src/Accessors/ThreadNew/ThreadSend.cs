/*
 * Runs one background worker that drains a queue of ModelSend items and sends each one to hardware
 * through serverProxy. For each request it blocks until the reply callback fires. Producers call
 * EnqueueTask, which adds an item under a lock and signals an auto-reset event. The worker
 * dequeues under the same lock, then sends the item outside the lock and, if asked, polls until
 * the scan board reports free. After each item it raises ThreadSendResultChanged with a success
 * flag and a detail string. A null item ends the worker loop, and Dispose relies on this before
 * joining; serverProxy has to be set before items are processed because every send and poll goes
 * through it.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using AddressMappingScanner = LCT.DataManager.TGDataManager.AddressMappingScanner;
using UploadDataType = LCT.DataManager.TGDataManager.UploadDataType;
using CommonGlobal = LCT.Global.Global.CommonGlobal;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew
{
    public class ThreadSend
    {
        /// <summary>
        /// Holds everything needed to write one register byte. This lets the acceleration on/off
        /// writes use fixed indices (255, 255, ushort.MaxValue) instead of the ones in a ModelSend.
        /// </summary>
        private struct RegisterByteForRunLineContext
        {
            public string SelectPortName;
            public DeviceTypes DeviceType;
            public byte SenderIndex;
            public byte PortIndex;
            public ushort ScanBdIndex;
            public uint RegAddr;
            public byte Value;
            public string Tag;
        }
        /// <summary>
        /// 修正系数发送队列
        /// </summary>
        public Queue<ModelSend> _queueCorrectionCofe = new Queue<ModelSend>();
        /// <summary>
        /// Guards _queueCorrectionCofe. It is shared by EnqueueTask (the producer side) and Run
        /// (the worker).
        /// </summary>
        private readonly object _lockerCorrectionCofe = new object();
        /// <summary>
        /// Auto-reset event: each Set releases one WaitOne. A Set that arrives while the worker is
        /// busy stays signalled, so the next WaitOne returns at once and an item enqueued during a
        /// send is not missed.
        /// </summary>
        public EventWaitHandle _whCorrectionCofe = new AutoResetEvent(false);

        /// <summary>
        /// Null until Start runs, and set back to null by Stop.
        /// </summary>
        private Thread _workThread;
        /// <summary>
        /// Used for every write request and passed to the polling accessor; it is not checked for
        /// null.
        /// </summary>
        public ILCTServerBaseProxy serverProxy;

        /// <summary>
        ///线程启动
        /// </summary>
        public void Start()
        {
            // The thread is created lazily. Stop sets it back to null and an ended thread is
            // replaced, so the next Start builds a fresh thread, and items still queued are picked up by it.
            if (_workThread == null || (_workThread.ThreadState & ThreadState.Stopped) != 0)
            {
                // A background thread does not keep the process alive after foreground threads
                // end.
                _workThread = new Thread(Run) { IsBackground = true };
            }
            // Background alone means running. Background with WaitSleepJoin means blocked in
            // WaitOne, so setting the event wakes it when idle, while a send in progress is left
            // to finish before the loop checks the queue again.
            if (_workThread.ThreadState != ThreadState.Background) //如果线程不是启动态
            {
                if (_workThread.ThreadState == (ThreadState.WaitSleepJoin | ThreadState.Background))
                {
                    _whCorrectionCofe.Set();
                }
                else
                {
                    // A freshly created thread reports Unstarted plus Background, so it reaches
                    // this branch and is started.
                    _workThread.Start();
                }
            }
        }
        /// <summary>
        ///线程停止
        /// </summary>
        public void Stop()
        {
            // Stop only acts on a worker that is waiting (WaitSleepJoin plus Background) or
            // running (Background). In either case the worker is aborted. The queue is left
            // untouched, so items still in it wait for the next Start.
            if (_workThread?.ThreadState == (ThreadState.WaitSleepJoin | ThreadState.Background))
            {
                _workThread?.Interrupt();
                _workThread?.Abort();
            }
            if (_workThread?.ThreadState == ThreadState.Background)
            {
                _workThread?.Abort();
            }

            _workThread = null;
        }

        public event ThreadSendResultChangedEventHandler ThreadSendResultChanged;

        private void OnThreadSendResultChanged(object sender, ThreadSendResultChangedEventArgs e)
        {
            if (ThreadSendResultChanged != null)
            {
                ThreadSendResultChanged(sender, e);
            }
        }

        /// <summary>
        /// The loop never exits except on a null item. Any exception inside it is reported, and the
        /// loop then continues with the next item.
        /// </summary>
        private void Run()
        {
            while (true)
            {
                try
                {
                    ModelSend modelSend = null;
                    lock (_lockerCorrectionCofe)
                    {
                        // With an empty queue, modelSend stays null and the worker goes on to wait
                        // on the event.
                        if (_queueCorrectionCofe.Count > 0)
                        {
                            var model = _queueCorrectionCofe.Dequeue();
                            // A null item is the stop sentinel queued by Dispose. Because it sits
                            // behind earlier items, those items are processed before the loop
                            // breaks.
                            if (model == null)
                            {
                                break;
                            }
                            modelSend = model;
                        }
                    }
                    // The item is processed outside the lock, so EnqueueTask is not blocked while
                    // a slow send is in progress.
                    if (modelSend != null)
                    {
                        ProtocolEncapsulation(modelSend);
                    }
                    else
                    {
                        // Waits with no time limit; a Set from EnqueueTask or Start wakes it.
                        _whCorrectionCofe.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // The failing item was already dequeued, so it is dropped. Listeners get the
                    // exception message with a false flag.
                    OnThreadSendResultChanged(this, new ThreadSendResultChangedEventArgs(false, ex.Message));
                    SystemLogCtrl.Error(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Also accepts null, which works as the stop sentinel. The event is set after the lock is
        /// released.
        /// </summary>
        public void EnqueueTask(ModelSend queueCorrectionCofe)
        {
            lock (_lockerCorrectionCofe)
            {
                _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
            }
            this._whCorrectionCofe.Set();
        }

        public void Dispose()
        {
            // Queues the sentinel behind any pending items. Join then waits until the worker has
            // processed them and left the loop, and only after that is the event closed.
            EnqueueTask(null);
            _workThread?.Join();
            _whCorrectionCofe.Close();
        }

        #region 数据处理与协议封装

        /// <summary>
        /// Dispatches on SendTypes; any other value sends nothing and keeps bOK true. Listeners
        /// always get exactly one ThreadSendResultChanged per item, carrying the final bOK and the
        /// accumulated detail string.
        /// </summary>
        private void ProtocolEncapsulation(ModelSend modelSend)
        {
            bool bOK = true;
            //被拆分的数据包包括
            string str = string.Format("数据包详情：{0}-{1}-{2}-{3}-{4}", modelSend.SelectPortName, modelSend.SenderIndex, modelSend.PortIndex, modelSend.ScanBdIndex, modelSend.StrTag);
            if (modelSend.SendTypes == SendType.WriteAll)
            {
                bOK = this.SendRequest_writeData(modelSend);    // 默认写数据
                if (!bOK) { str += "-下发数据（数据）失败！"; }
            }
            else if (modelSend.SendTypes == SendType.WriteFile)
            {
                bOK = this.SendRequest_writeFile(modelSend);
                if (!bOK) { str += "-下发数据（文件）失败！"; }
            }
            else if (modelSend.SendTypes == SendType.WriteMemData)
            {
                bOK = this.SendRequest_writeMemData(modelSend);
                if (!bOK) { str += "-下发数据（内存共享）失败！"; }
            }

            // Polling runs only after a successful send, and only when the item asks for it.
            if (bOK && modelSend.IsPoll)     // 判断是否需要轮询
            {
                int interval = 400;
                int ExecCount = 20;
                // 400 ms interval times 20 executions gives an 8000 ms overall wait limit for the
                // poll.
                int TimeOut = interval * ExecCount;
                // If SenderIndex or PortIndex is -1 or 255, the whole COM port is polled.
                // Otherwise one scanner is polled, addressed by the sender, port and scan-board
                // indices.
                if (modelSend.SenderIndex == -1 || modelSend.PortIndex == -1 || modelSend.SenderIndex == 255 || modelSend.PortIndex == 255)
                {
                    bOK = CheckOneComScannerIsFree(serverProxy, modelSend.SelectPortName, TimeOut, interval, ExecCount);
                }
                else
                {
                    bOK = CheckScannerIsFree(serverProxy, modelSend.SelectPortName, (byte)modelSend.SenderIndex, (byte)modelSend.PortIndex, modelSend.ScanBdIndex, TimeOut, interval, ExecCount);

                }
                if (!bOK)
                {
                    str += "-轮询失败！";
                }
            }
            //调用窗体提醒list添加信息提示
            OnThreadSendResultChanged(this, new ThreadSendResultChangedEventArgs(bOK, str));

        }
        #region 轮询是否空闲
        /// <summary>
        /// Turns the promise-style register check into a blocking call. The callbacks record the
        /// result or the error message and set a local event, and the caller waits at most
        /// `timeout` milliseconds. It returns false on timeout, on a result other than Success, or
        /// when an error message was recorded.
        /// </summary>
        private bool CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;
            var pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
            pollingScannerRegisterAccessor.ExcuteCheck(
                serverProxy,
                new PollingScannerRegisterAccessor.PackInfo()
                {
                    Com = selectedPortName,
                    Sender = senderIndex,
                    Port = portIndex,
                    Scanner = (ushort)connectIndex,
                },
                Internal,
                excutCount)
                .Then(result =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    })
                .Catch(ex =>
                    {
                        exMessage = ex.Message;
                        pollAutoResetEvent.Set();
                    });
            bool signalled = pollAutoResetEvent.WaitOne(timeout, false);
            if (signalled)
            {
                // The event is closed only when a callback has already set it. After a timeout it
                // stays open, because a late callback may still call Set on it.
                pollAutoResetEvent.Close();
            }
            if (!signalled || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same blocking pattern as CheckScannerIsFree, but it checks every scanner on the COM port
        /// through CheckOneComScannerState.
        /// </summary>
        private bool CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;
            var pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
            pollingScannerRegisterAccessor.CheckOneComScannerState(
                selectedPortName,
                Internal,
                excutCount)
                .Then(result =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    })
                .Catch(ex =>
                    {
                        exMessage = ex.Message;
                        pollAutoResetEvent.Set();
                    });
            bool signalled = pollAutoResetEvent.WaitOne(timeout, false);
            if (signalled)
            {
                pollAutoResetEvent.Close();
            }
            if (!signalled || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 协议封装
        /// <summary>
        /// 数据包打包
        /// </summary>
        private bool SendRequest_writeData(ModelSend modelSend)
        {
            // Splits the 32-bit address into two 16-bit halves; for example, Addr 0x12345678 gives
            // high 0x1234 and low 0x5678. The call then blocks until the reply callback sets the
            // event.
            bool bRes=false;
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort high_ushortaddr = (ushort)(((modelSend.Addr) & 0xFFFF0000) >> 16);
            ushort low_ushortaddr = (ushort)((modelSend.Addr) & 0xFFFF);

            Nova.Message.Common.PackageRequestWriteData req = new PackageRequestWriteData(
                modelSend.SelectPortName,
                254,
                (byte)modelSend.SenderIndex,
                (byte)modelSend.DeviceType,
                (byte)modelSend.PortIndex,
                (ushort)modelSend.ScanBdIndex,
                high_ushortaddr,
                low_ushortaddr,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                modelSend.StrTag,
                false,
                modelSend.Data,
                modelSend.Data == null ? 0 : modelSend.Data.Length,
                null,
                (sender, readResult) =>
                {
                    // Success requires an ok package result, a Success comm result and an AckCode
                    // of 0.
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();
                }
                );
            // If the proxy rejects the request, the event is set here. Otherwise WaitOne below,
            // which has no time limit, would wait for a callback that never comes.
            if (!serverProxy.SendRequestWriteData(req))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();
            return bRes;
        }

        /// <summary>
        /// 文件包打包
        /// </summary>
        private bool SendRequest_writeFile(ModelSend modelSend)
        {
            // The accelerated path is taken only when the global accelerate flag is on and the
            // address is one of the two table addresses. Every other file write falls through to
            // the plain file request below.
            if (CommonGlobal.IsScanboardAccelerateSend)
            {
                if (modelSend.Addr == AddressMapping.ScanBoardRunLineTableAddr ||
                    modelSend.Addr == AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
                {
                    // The three-byte physical table address selects ThreeBytePhysicalTableData;
                    // the run-line table address selects RunLineTable.
                    UploadDataType uploadDataType = modelSend.Addr == AddressMappingScanner.Sender_ThreeBytePhysicalTableData
                        ? UploadDataType.ThreeBytePhysicalTableData
                        : UploadDataType.RunLineTable;
                    // 先启用加速接收。
                    RegisterByteForRunLineContext enableAcceleration = new RegisterByteForRunLineContext
                    {
                        SelectPortName = modelSend.SelectPortName,
                        DeviceType = DeviceTypes.Scan,
                        SenderIndex = 255,
                        PortIndex = 255,
                        ScanBdIndex = ushort.MaxValue,
                        RegAddr = 0x020001E9u,
                        Value = 0x01,
                        Tag = "SendToSenderSpeedCmd_Open"
                    };

                    // The result of this enable write is not checked; only the accelerated
                    // sequence decides the return value.
                    SendScannerRegisterByteForRunLine(enableAcceleration);

                    bool bAccelerated;
                    try
                    {
                        bAccelerated = SendAcceleratedScanBoardRunLineTable(modelSend, uploadDataType);
                    }
                    finally
                    {
                        // 不管下发成功还是失败，都恢复到关闭加速的模式。
                        RegisterByteForRunLineContext disableAcceleration = new RegisterByteForRunLineContext
                        {
                            SelectPortName = modelSend.SelectPortName,
                            DeviceType = DeviceTypes.Scan,
                            SenderIndex = 255,
                            PortIndex = 255,
                            ScanBdIndex = ushort.MaxValue,
                            RegAddr = 0x020001E9u,
                            Value = 0x00,
                            Tag = "SendToSenderSpeedCmd_Close"
                        };
                        // Because this runs in a finally block, the disable write is sent even if
                        // the accelerated sequence throws. The exception still propagates
                        // afterwards to Run.
                        SendScannerRegisterByteForRunLine(disableAcceleration);
                    }
                    if (!bAccelerated)
                    {
                        SystemLogCtrl.Error(string.Format("ThreadSend:SendRequest_writeFile 加速下发失败, addr=0x{0:X8}, tag={1}", modelSend.Addr, modelSend.StrTag));
                    }
                    return bAccelerated;
                }
            }

            // Plain file write: the same split-address and wait-for-callback pattern as
            // SendRequest_writeData, but it sends FilePath with the file timeout and uses the
            // framework IsCompleteOK.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort high_ushortaddr = (ushort)(((modelSend.Addr) & 0xFFFF0000) >> 16);
            ushort low_ushortaddr = (ushort)((modelSend.Addr) & 0xFFFF);
            Nova.Message.Common.PackageRequestWriteFile req = new PackageRequestWriteFile(
                modelSend.SelectPortName,
                254,
                (byte)modelSend.SenderIndex,
                (byte)modelSend.DeviceType,
                (byte)modelSend.PortIndex,
                (ushort)modelSend.ScanBdIndex,
                high_ushortaddr,
                low_ushortaddr,
                0,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                modelSend.StrTag,
                false,
                modelSend.FilePath,
                0,
                null,
                (sender, writeResult) =>
                {
                    bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(writeResult.Request);
                    locker.Set();
                }
                );
            if (!serverProxy.SendRequestWriteFile(req))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Close();
            return bRes;
        }

        private bool SendRequest_writeMemData(ModelSend modelSend)
        {
            return false;
        }

        private bool IsCompleteOK(PackageBase pack)
        {
            return pack.PackResult == PackageResults.ok &&
                pack.CommResult== CommResults.Success &&
                pack.AckCode==0;
        }

        /// <summary>
        /// Runs seven register and file steps in a fixed order. A failing step only clears
        /// allSuccess and does not stop the sequence, so the clearing steps 5 to 7 always run after
        /// the file transfer. Every register write uses the indices from modelSend.
        /// </summary>
        private bool SendAcceleratedScanBoardRunLineTable(ModelSend modelSend, UploadDataType uploadDataType)
        {
            bool allSuccess = true;

            // 1. 打开加速接收使能。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x02000177u,
                0x02,
                "SetFpgaAccelerateEnable_RunLine"))
            {
                allSuccess = false;
            }

            // 2. 配置文件上传类型。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x0200017Bu,
                (byte)uploadDataType,
                "SetUploadType_RunLine"))
            {
                allSuccess = false;
            }

            // 3. 预置扫描板接收上下文标志。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x010000B4u,
                0x05,
                "PrepareReceiveAcceleratedRunLine"))
            {
                allSuccess = false;
            }

            System.Threading.Thread.Sleep(50);

            // 4. 下发文件到 0x32000000。
            if (!SendFileToAddrSync(modelSend, 0x32000000u))
            {
                allSuccess = false;
            }

            // 5. 清除接收上下文标志。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x010000B4u,
                0x00,
                "CompleteReceiveAcceleratedRunLine"))
            {
                allSuccess = false;
            }

            // 6. 恢复文件上传类型。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x0200017Bu,
                0x00,
                "ClearUploadType_RunLine"))
            {
                allSuccess = false;
            }

            // 7. 关闭加速接收使能。
            if (!SendScannerRegisterByteForRunLine(
                modelSend,
                0x02000177u,
                0x00,
                "ClearFpgaAccelerateEnable_RunLine"))
            {
                allSuccess = false;
            }

            return allSuccess;
        }

        /// <summary>
        /// Builds the register context from modelSend's port name, device type and indices,
        /// narrowing the indices to byte and ushort.
        /// </summary>
        private bool SendScannerRegisterByteForRunLine(ModelSend modelSend, uint regAddr, byte value, string tag)
        {
            return SendScannerRegisterByteForRunLine(new RegisterByteForRunLineContext
            {
                SelectPortName = modelSend.SelectPortName,
                DeviceType = modelSend.DeviceType,
                SenderIndex = (byte)modelSend.SenderIndex,
                PortIndex = (byte)modelSend.PortIndex,
                ScanBdIndex = (ushort)modelSend.ScanBdIndex,
                RegAddr = regAddr,
                Value = value,
                Tag = tag
            });
        }

        /// <summary>
        /// Writes a single byte to a register and blocks until the reply callback fires. For
        /// example, 0x020001E9 splits into high 0x0200 and low 0x01E9. If the proxy rejects the
        /// request, it closes the event and returns false straight away.
        /// </summary>
        private bool SendScannerRegisterByteForRunLine(RegisterByteForRunLineContext ctx)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            bool bRes = false;
            ushort high = (ushort)(ctx.RegAddr >> 16);
            ushort low = (ushort)(ctx.RegAddr & 0xFFFF);
            PackageRequestWriteData req = new PackageRequestWriteData(
                ctx.SelectPortName,
                254,
                ctx.SenderIndex,
                (byte)ctx.DeviceType,
                ctx.PortIndex,
                ctx.ScanBdIndex,
                high,
                low,
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ctx.Tag,
                false,
                new byte[] { ctx.Value },
                1,
                null,
                (sender, result) =>
                {
                    bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(result.Request);
                    locker.Set();
                }
            );
            if (!serverProxy.SendRequestWriteData(req))
            {
                locker.Close();
                return false;
            }

            locker.WaitOne();
            locker.Close();
            return bRes;
        }

        /// <summary>
        /// Same file request as the plain path in SendRequest_writeFile, but aimed at targetAddr;
        /// 0x32000000 gives high 0x3200 and low 0x0000. A rejected request closes the event and
        /// returns false without waiting.
        /// </summary>
        private bool SendFileToAddrSync(ModelSend modelSend, uint targetAddr)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            bool bRes = false;
            ushort high = (ushort)((targetAddr & 0xFFFF0000) >> 16);
            ushort low = (ushort)(targetAddr & 0xFFFF);
            PackageRequestWriteFile req = new PackageRequestWriteFile(
                modelSend.SelectPortName,
                254,
                (byte)modelSend.SenderIndex,
                (byte)modelSend.DeviceType,
                (byte)modelSend.PortIndex,
                (ushort)modelSend.ScanBdIndex,
                high,
                low,
                0,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                modelSend.StrTag,
                false,
                modelSend.FilePath,
                0,
                null,
                (sender, result) =>
                {
                    bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(result.Request);
                    locker.Set();
                }
            );
            if (!serverProxy.SendRequestWriteFile(req))
            {
                locker.Close();
                return false;
            }

            locker.WaitOne();
            locker.Close();
            return bRes;
        }
        #endregion
        #endregion
    }
}
