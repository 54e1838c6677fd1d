/*
 * Runs one background worker that drains a locked queue of ModelSend items. Each item is sent to
 * serverProxy as a write-data or write-file request, and the worker blocks until that request's
 * completion callback fires. After a successful send it can optionally poll scanner state, and it
 * raises ThreadSendResultChanged with the outcome and a message. EnqueueTask adds an item and
 * signals an auto-reset event that the worker waits on when the queue is empty. Enqueueing null
 * ends the loop; Dispose does that, joins the thread and closes the event. serverProxy must be
 * assigned before items are processed.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using RSG;
using System;
using System.Threading;
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;

public class ThreadSend
{
    /// <summary>
    /// Raised on the worker thread, once per processed item and once for each exception caught in
    /// Run, so handlers that touch UI must marshal to the UI thread.
    /// </summary>
    public event ThreadSendResultChangedEventHandler? ThreadSendResultChanged;

    private void OnThreadSendResultChanged(object? sender, ThreadSendResultChangedEventArgs e)
    {
        if (ThreadSendResultChanged != null)
        {
            ThreadSendResultChanged(sender, e);
        }
    }

    /// <summary>
    /// The thread is created lazily and reused until Stop clears the field. The ThreadState checks
    /// below decide between starting the thread, waking it, or doing nothing when it is already
    /// running (state exactly Background).
    /// </summary>
    public void Start()
    {
        if (_workThread == null)
        {
            _workThread = new Thread(Run);
            // 设置为后台线程
            _workThread.IsBackground = true;
        }
        //真值表
        //线程状态            Start()        Interrupt()         Abort()
        //Unstarted          Background
        //Background                       (异常：线程状态无效)
        //WaitSleepJoin       Running
        //Aborted            Running         (异常：线程状态无效)
        if (_workThread.ThreadState != System.Threading.ThreadState.Background)
        {
            //尚未开启线程的时候，才去开启线程
            if (_workThread.ThreadState == (System.Threading.ThreadState.Background | System.Threading.ThreadState.WaitSleepJoin))
            {
                // A worker blocked in WaitOne is signalled instead of started, because
                // calling Start on a thread that has already started throws.
                _whCorrectionCofe.Set();
            }
            else
            {
                // Reached for a thread that was just created, whose state is Unstarted combined
                // with Background.
                _workThread.Start();
            }
        }
    }
    /// <summary>
    /// 线程停止方法
    /// </summary>
    public void Stop()
    {
        // A worker blocked in WaitOne is interrupted and then aborted; a running worker is only
        // aborted. Items still in the queue are kept, and because the field is cleared, the next
        // Start builds a new thread that resumes draining them.
        if (_workThread?.ThreadState == (System.Threading.ThreadState.Background | System.Threading.ThreadState.WaitSleepJoin))
        {
            _workThread?.Interrupt();
            _workThread?.Abort();
        }

        if (_workThread?.ThreadState == System.Threading.ThreadState.Background)
        {
            _workThread?.Abort();
        }
        // 将线程设为 null，表示已停止
        _workThread = null;
    }

    /// <summary>
    /// 松开线程，让线程运行
    /// </summary>
    private void Run()
    {
        // The loop only exits when a null item is dequeued; exceptions are reported and the loop
        // continues.
        while (true)
        {
            try
            {
                ModelSend? ModelToSend = null;
                // The lock is held only around the dequeue, so a long send below does not block
                // EnqueueTask callers.
                lock (_lockerCorrectionCofe)
                {
                    if (_queueCorrectionCofe.Count > 0)
                    {
                        ModelToSend = _queueCorrectionCofe.Dequeue();
                        //这个是用于线程销毁操作的唯一依据，线程销毁是入队null
                        if (ModelToSend == null)
                        {
                            // Items enqueued after the null sentinel stay in the queue and are
                            // never processed by this thread.
                            return;
                        }
                    }
                }
                //如果队列由数据，则进行处理
                if (ModelToSend != null)
                {
                    //协议封装
                    ProtocolEncapsulation(ModelToSend);
                }
                //如果队列里没数据，则进入阻塞状态，等待EnqueueTask()方法解除阻塞
                else
                {
                    // No wakeup is lost because the event is auto-reset and EnqueueTask sets it
                    // after adding. An item added between the empty check and this wait leaves the
                    // event signalled, so the wait returns at once.
                    _whCorrectionCofe.WaitOne();
                }
            }
            catch (Exception ex)
            {
                // An exception while waiting, such as the one raised when Stop interrupts a
                // blocked worker, is also reported here as a failed result.
                OnThreadSendResultChanged(this, new ThreadSendResultChangedEventArgs(false, ex.Message));
                //记录日志
                TestLog.LogException(ex);
            }
        }
    }
    /// <summary>
    /// 线程入队方法
    /// </summary>
    /// <param name="queueCorrectionCofe">线程队列数据</param>
    public void EnqueueTask(ModelSend? queueCorrectionCofe)
    {
        lock (_lockerCorrectionCofe)
        {
            // Null is accepted on purpose; it is the stop signal read by Run.
            _queueCorrectionCofe.Enqueue(queueCorrectionCofe);
        }
        // The signal is set outside the lock. The worker rechecks the queue under the lock, so the
        // order is still consistent.
        _whCorrectionCofe.Set();
    }
    /// <summary>
    /// 线程销毁方法
    /// </summary>
    public void Dispose()
    {
        //下发点入队null任务，让线程队列自己判断，而不是直接抛异常，
        EnqueueTask(null);
        //先销毁发送
        _workThread?.Join();
        //再销毁阻塞对象
        _whCorrectionCofe.Close();
    }
    /// <summary>
    /// 线程工作方法
    /// </summary>
    /// <param name="modelSend">数据包</param>
    private void ProtocolEncapsulation(ModelSend modelSend)
    {
        // Starts true, so a SendTypes value that matches none of the branches sends nothing and
        // counts as success, which may still lead to polling.
        bool result = true;
        //日志记录
        string msg = $"数据包详情：{modelSend.SelectPortName}-{modelSend.SenderIndex}-{modelSend.PortIndex}-{modelSend.ScanBdIndex}-{modelSend.StrTag}";
        if (modelSend.SendTypes == SendType.WriteData)
        {
            result = SendRequest_writeData(modelSend);
            if (result == false)
            {
                msg += "-下发数据（数据）失败！";
            }
        }
        else if (modelSend.SendTypes == SendType.WriteFile)
        {
            result = SendRequest_writeFile(modelSend);
            if (result == false)
            {
                msg += "-下发数据（文件）失败！";
            }
        }
        else if (modelSend.SendTypes == SendType.WriteMemData)
        {
            result = SendRequest_writeMemData(modelSend);
            if (result == false)
            {
                msg += "-下发数据（内存共享）失败！";
            }
        }
        // Polling runs only when the send succeeded and the item asks for it. Its failure
        // overrides the send result.
        if (result && modelSend.IsPoll)
        {
            int retryInverval = 400;
            int retryCounts = 20;
            // The overall wait is 400 ms × 20 = 8000 ms, matching the interval and count handed to
            // the poller.
            int retryTimeout = retryInverval * retryCounts;
            // A sender or port index of -1 or 255 selects the whole-port check. For example,
            // SenderIndex 2 with PortIndex 1 polls that one scanner, while SenderIndex 255 polls
            // everything on the port.
            if (!(modelSend.SenderIndex != -1
                && modelSend.PortIndex != -1
                && modelSend.SenderIndex != 255)
                || modelSend.PortIndex == 255)
            {
                result = CheckOneComScannerIsFree(this.serverProxy, modelSend.SelectPortName, retryTimeout, retryInverval, retryCounts);
            }
            else
            {
                // Both indexes reach this call only when they are neither -1 nor 255, so the byte
                // casts receive the specific indexes.
                result = CheckScannerIsFree(this.serverProxy, modelSend.SelectPortName, (byte)modelSend.SenderIndex, (byte)modelSend.PortIndex, modelSend.ScanBdIndex, retryTimeout, retryInverval, retryCounts);
            }
            if (result == false)
            {
                msg += "-轮询失败！";
            }
        }
        // Exactly one result event per item, with the failure notes appended to the message.
        OnThreadSendResultChanged(this, new ThreadSendResultChangedEventArgs(result, msg));

    }

    private bool CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
    {
        // Returns true only if the promise settled within the timeout with Success and no
        // exception message; a timeout gives false. The event is disposed only when it was
        // signalled, because a late callback may still call Set on it after a timeout.
        AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
        var pollResult = CheckResult.Success;
        string exMessage = string.Empty;
        PollingScannerRegisterAccessor pcrAccess = new PollingScannerRegisterAccessor(serverProxy);
        PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo()
        {
            Com = selectedPortName,
            Sender = senderIndex,
            Port = portIndex,
            Scanner = (ushort)connectIndex,
        };
        // The interval and execution count are passed to the poller, while the timeout argument
        // limits only how long this method waits.
        Promise<CheckResult> promise = pcrAccess.ExcuteCheck(serverProxy, packInfo, Internal, excutCount);
        promise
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
        // The wait ends on whichever comes first: the Then or Catch callback signalling, or the
        // timeout expiring.
        bool signalled = pollAutoResetEvent.WaitOne(timeout, false);
        if (signalled)
        {
            pollAutoResetEvent.Dispose();
        }
        if (signalled && pollResult == CheckResult.Success && string.IsNullOrEmpty(exMessage))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 单个串口下轮询扫描板是否空闲
    /// </summary>
    /// <param name="serverProxy"></param>
    /// <param name="selectedPortName"></param>
    /// <param name="timeout"></param>
    /// <param name="Internal"></param>
    /// <param name="excutCount"></param>
    /// <returns></returns>
    private bool CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
    {
        // Same wait-and-evaluate pattern as CheckScannerIsFree, but checking every scanner behind
        // the selected port.
        AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
        var pollResult = CheckResult.Success;
        string exMessage = string.Empty;
        PollingScannerRegisterAccessor pcrAccess = new PollingScannerRegisterAccessor(serverProxy);
        Promise<CheckResult> promise = pcrAccess.CheckOneComScannerState(selectedPortName, Internal, excutCount);
        promise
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
            pollAutoResetEvent.Dispose();
        }
        if (signalled && pollResult == CheckResult.Success && string.IsNullOrEmpty(exMessage))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// 向服务器发送写RAM的数据请求
    /// </summary>
    private bool SendRequest_writeData(ModelSend modelSend)
    {
        // Blocks the worker until the request completes. The result comes from the completion
        // callback or from the refusal branch below.
        bool bRes = false;
        using AutoResetEvent locker = new AutoResetEvent(false);
        // A 32-bit address is split into two 16-bit halves. For example, Addr 0x12345678 gives
        // addr_h 0x1234 and addr_l 0x5678.
        ushort addr_h = (ushort)((modelSend.Addr & 0xFFFF0000) >> 16);
        ushort addr_l = (ushort)((modelSend.Addr & 0x0000FFFF));

        PackageRequestWriteData request = new PackageRequestWriteData(
            modelSend.SelectPortName,
            (byte)254, /*下位机回传位置(以便;接收设定结果)*/
            (byte)modelSend.SenderIndex, /*目的应答装置站址*/
            (byte)modelSend.DeviceType, /*目的硬件装置类型*/
            (byte)modelSend.PortIndex, /* PORT地址*/
            (ushort)modelSend.ScanBdIndex, /*目的装置地址*/
            addr_h,
            addr_l,
            0, /*命令附加参数*/
            ((uint)(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT)),//每个包设定10s超时,orgTimeout
            modelSend.StrTag,//关键字
            false,
            modelSend.Data,
            modelSend.Data == null ? 0 : modelSend.Data.Length,
            null,
            delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                PackageRequestWriteData pack = readResult.Request as PackageRequestWriteData;

                // Success requires the package result, the communication result and an acknowledge
                // code of zero together.
                bRes = IsCompleteOK(readResult.Request);

                locker.Set();
            }
            );
        // If the proxy refuses the request, the result is forced to false and the event is set
        // here so the untimed WaitOne below still returns.
        if (!serverProxy.SendRequestWriteData(request))
        {
            bRes = false;
            locker.Set();
        }
        // Waits with no timeout; it returns only after the callback or the refusal branch sets the
        // event.
        locker.WaitOne();
        return bRes;
    }
    /// <summary>
    /// 向服务器发送写RAM的文件请求
    /// </summary>
    private bool SendRequest_writeFile(ModelSend modelSend)
    {
        // Same flow as SendRequest_writeData, but sends a file path with size 0 and judges
        // completion with Global.IsCompleteOK.
        bool bRes = false;
        using AutoResetEvent locker = new AutoResetEvent(false);
        ushort addr_h = (ushort)((modelSend.Addr & 0xFFFF0000) >> 16);
        ushort addr_l = (ushort)((modelSend.Addr & 0x0000FFFF));

        PackageRequestWriteFile request = new PackageRequestWriteFile(
            modelSend.SelectPortName,
            (byte)254, /*下位机回传位置(以便;接收设定结果)*/
            (byte)modelSend.SenderIndex, /*目的应答装置站址*/
            (byte)modelSend.DeviceType, /*目的硬件装置类型*/
            (byte)modelSend.PortIndex, /* PORT地址*/
            (ushort)modelSend.ScanBdIndex, /*目的装置地址*/
            addr_h,
            addr_l,
            0, /*命令附加参数*/
            ((uint)(CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT)),//每个包设定10s超时,orgTimeout
            modelSend.StrTag,//关键字
            false,
            modelSend.FilePath,
            0, //大小 此处自动
            null,
            delegate (object sender, CompletePackageRequestEventArgs writeResult)//完成事件
            {
                PackageRequestWriteFile pack = writeResult.Request as PackageRequestWriteFile;
                bRes = Global.IsCompleteOK(writeResult.Request);

                locker.Set();
            }
        
            );

        // As in SendRequest_writeData, a refused request must signal the event itself to keep the
        // wait below from blocking.
        if (!serverProxy.SendRequestWriteFile(request))
        {
            bRes = false;
            locker.Set();
        }

        locker.WaitOne();
        return bRes;
    }
    /// <summary>
    /// 向服务器发送写RAM的共享内存请求
    /// </summary>
    private bool SendRequest_writeMemData(ModelSend modelSend)
    {
        return false;
    }
    /// <summary>
    /// 检查包是否完成
    /// </summary>
    /// <param name="pack"></param>
    /// <returns></returns>
    private bool IsCompleteOK(PackageBase pack)
    {
        // All three must hold: package result Success, communication result Success and
        // acknowledge code 0.
        return ((pack.PackResult == PackageResults.Success) && (pack.CommResult == IO.Port.CommResults.Success) && (pack.AckCode == 0));
    }
    /// <summary>
    /// 线程实现
    /// </summary>
    Thread? _workThread = null;
    /// <summary>
    /// 通过串口服务器发送数据帧
    /// </summary>
    public ILCTServerBaseProxy serverProxy = null;
    //线程队列
    public System.Collections.Generic.Queue<ModelSend> _queueCorrectionCofe = new System.Collections.Generic.Queue<ModelSend>();


    /// <summary>
    /// Guards every dequeue in Run and every enqueue in EnqueueTask.
    /// </summary>
    private readonly object _lockerCorrectionCofe = new object();

    /// <summary>
    /// Auto-reset, so each Set releases a single wait. Both EnqueueTask and Start signal it to wake
    /// a worker that is blocked in Run.
    /// </summary>
    public EventWaitHandle _whCorrectionCofe = new AutoResetEvent(false);
}
