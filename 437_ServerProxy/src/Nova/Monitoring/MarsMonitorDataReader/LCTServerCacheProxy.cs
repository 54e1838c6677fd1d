/*
 * Queues read and write requests and sends them one at a time on a background thread instead of on
 * the caller's thread. Each public SendRequest override checks IsRegisted, plus a positive length
 * for data reads and writes. It then wraps the package in a PackageRequestSendInfo with its type
 * and receive time and appends it to a capped queue. The worker thread started by Initalize
 * dequeues entries, logs each through PackageLogService, and hands it to the matching base-class
 * send method. SetCacheEnable pauses dequeuing while callers keep queuing, SetCacheDisable resumes
 * it, and Terminate stops the worker; an AutoResetEvent wakes the worker after each of these.
 */
using System;
using System.Collections.Concurrent;
using Nova.Message.Common;
using System.Threading;
using SyveTra.Message.Client;
using Log4NetLibrary;
using System.Diagnostics;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    class LCTServerCacheProxy : LCTServerMessageProxy
    {
        Thread _sendThread = null;
        /// <summary>
        /// Filled by the SendRequest overrides on callers' threads and drained by the worker.
        /// _queueLockObj is held for each enqueue and dequeue, so the size check and the drop of
        /// the oldest entry happen as one step.
        /// </summary>
        ConcurrentQueue<PackageRequestSendInfo> _requestList = new ConcurrentQueue<PackageRequestSendInfo>();
        /// <summary>
        /// While true the worker takes nothing from the queue, so requests pile up until the cap
        /// starts dropping the oldest ones.
        /// </summary>
        bool _isCache = false;
        /// <summary>
        /// Read at the top of every worker loop pass; Terminate sets it and Initalize clears it.
        /// </summary>
        bool _isExit = false;
        /// <summary>
        /// Wakes the worker when a request is queued, when caching is turned on or off, or on
        /// Terminate, so an idle worker does not spin.
        /// </summary>
        AutoResetEvent _autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// The check is Count &gt; 50000 and runs before the add, so the queue tops out at 50001
        /// entries. At 50000 nothing is dropped and the add makes 50001; at 50001 one is dropped
        /// and the add makes 50001 again.
        /// </summary>
        readonly int MAXQueueCount = 50000;
        object _queueLockObj = new object();
        /// <summary>
        /// Pause in milliseconds after the worker catches an exception, so a failure that repeats
        /// does not loop at full speed.
        /// </summary>
        int _sendSleepMil = 20;
        Log4netService _log = new Log4netService("CacheServer");
        /// <summary>
        /// Logs each package as the worker sends it; built in the constructor over the same
        /// "CacheServer" log.
        /// </summary>
        PackageLogService _pservice = null;
        public LCTServerCacheProxy()
        {
            // The four handlers only write debug lines, three of them with the current equipment
            // table text.
            EquipmentChangeEvent += LCTServerCacheProxy_EquipmentChangeEvent;
            CompleteConnectEquipment += LCTServerCacheProxy_CompleteConnectEquipment;
            CompleteConnectAllController += LCTServerCacheProxy_CompleteConnectAllController;
            ServerProcessChanged += LCTServerCacheProxy_ServerProcessChanged;
            _log = new Log4netService("CacheServer");
            _pservice = new PackageLogService(_log);
            // This is a static switch, so it turns off that library log for every user in the
            // process, not just this instance.
            SyveTra.GigabitSystem.Log.SystemLogCtrl.LogEnable = false;
        }

        void LCTServerCacheProxy_ServerProcessChanged(object sender, EventArgs e)
        {
            _log.Debug("LCTServerCacheProxy_ServerProcessChanged:服务进程变更");
        }
        void LCTServerCacheProxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            _log.Debug("LCTServerCacheProxy_CompleteConnectAllController" + EquipmentTableHelper.EquipmentTableToString(EquipmentTable));
        }
        void LCTServerCacheProxy_CompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            _log.Debug("LCTServerCacheProxy_CompleteConnectEquipment" + EquipmentTableHelper.EquipmentTableToString(EquipmentTable));
        }
        void LCTServerCacheProxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            _log.Debug("LCTServerCacheProxy_EquipmentChangeEvent:" + EquipmentTableHelper.EquipmentTableToString(EquipmentTable));
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initalize()
        {           
            // The base class is initialized before the worker starts. Clearing _isExit lets a
            // proxy started again after Terminate run a new worker loop.
            base.Initalize();
            _isExit = false;
            _sendThread = new Thread(ThreadSendWork);
            // Background thread, so it does not keep the process alive at shutdown.
            _sendThread.IsBackground = true;
            _sendThread.Start();
        }
        /// <summary>
        /// 结束
        /// </summary>
        public override void Terminate()
        {
            _isExit = true;
            // Setting the event after the flag wakes a worker blocked in WaitOne so it can see
            // _isExit and leave the loop.
            _autoEvent.Set();
            _log.Debug("LCTServerCacheProxy_Terminate:Terminate");
            base.Terminate();
            // If the worker is still running after the base shuts down, it is aborted rather than
            // waited on.
            if (_sendThread != null && _sendThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                _sendThread.Abort();
            }
        }

        // <summary>
        /// 线程发送工作
        /// </summary>
        private void ThreadSendWork()
        {
            while (!_isExit)
            {
                PackageRequestSendInfo sendInfo = null;
                try
                {
                    // When caching, sendInfo stays null and the worker falls through to WaitOne.
                    if (!_isCache)
                    {
                        // The count is checked first so an empty queue does not take the lock.
                        // TryDequeue can still come back empty, which leaves sendInfo null.
                        if (_requestList.Count > 0)
                        {
                            lock (_queueLockObj)
                            {
                                _requestList.TryDequeue(out sendInfo);
                            }
                        }
                    }
                    if (sendInfo != null)
                    {
                        // Logging first hooks the package's begin and complete events before the
                        // base send can raise them.
                        _pservice.LogPackage(sendInfo.ReceivePackage);
                        // Each override sets PackageType together with the matching package class,
                        // so the as-casts below get the type they expect.
                        switch (sendInfo.PackageType)
                        {
                            case PackageType.ReadData:
                                // Calls go through base because the overrides on this class only
                                // enqueue; calling them here would put the request back on the
                                // queue.
                                base.SendRequestReadData(sendInfo.ReceivePackage as PackageRequestReadData);
                                break;
                            case PackageType.ReadFile:
                                base.SendRequestReadFile(sendInfo.ReceivePackage as PackageRequestReadFile);
                                break;
                            case PackageType.ReadMem:
                                base.SendRequestReadMemData(sendInfo.ReceivePackage as PackageRequestReadMemData);
                                break;
                            case PackageType.WirteData:
                                base.SendRequestWriteData(sendInfo.ReceivePackage as PackageRequestWriteData);
                                break;
                            case PackageType.WirteFile:
                                base.SendRequestWriteFile(sendInfo.ReceivePackage as PackageRequestWriteFile);
                                break;
                            case PackageType.WirteMem:
                                base.SendRequestWriteMemData(sendInfo.ReceivePackage as PackageRequestWriteMemData);
                                break;
                            default:
                                break;
                        }
                        // A 2 ms gap between sends paces requests; while the queue has entries the
                        // worker keeps dequeuing without waiting.
                        Thread.Sleep(2);
                    }
                    else
                    {
                        // Blocks until EnqueueRequest, a cache toggle or Terminate sets the event.
                        // A set that arrived while the worker was busy is kept by the
                        // AutoResetEvent, so the next wait returns at once and the loop rechecks.
                        _autoEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // The request that failed has already been dequeued and is not put back.
                    Trace.WriteLine("ThreadSendWork:" + ex.Message + ":" + ex.StackTrace);
                    Thread.Sleep(_sendSleepMil);
                }
            }
        }

        /// <summary>
        /// Only stops dequeuing; requests keep being accepted and queued.
        /// </summary>
        public void SetCacheEnable()
        {
            _isCache = true;
            _autoEvent.Set();
        }

        public void SetCacheDisable()
        {
            // Setting the event wakes the worker so queued requests go out without waiting for
            // the next request.
            _isCache = false;
            _autoEvent.Set();
        }

        private void EnqueueRequest(PackageRequestSendInfo rinfo)
        {
            //超过最大队列数则出队
            lock (_queueLockObj)
            {
                // Drops the oldest entry without sending or logging it to make room for the new
                // one.
                if (_requestList.Count > MAXQueueCount)
                {
                    PackageRequestSendInfo p = new PackageRequestSendInfo();
                    _requestList.TryDequeue(out p);
                }
                _requestList.Enqueue(rinfo);
            }
            // Signalled after the lock is released. The worker may already be awake, since it only
            // waits when it finds nothing to send.
            _autoEvent.Set();
        }

        /// <summary>
        /// True means the request was queued, not sent; the real send and any reply happen later on
        /// the worker. Nothing is queued when the proxy is not registered or ReplyDataLength is
        /// zero or less.
        /// </summary>
        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            if (IsRegisted && pack.ReplyDataLength > 0)
            {
                //放入线程发送队列
                DateTime receiveTime = DateTime.Now;
                // SortKey holds the same instant as ReceiveTime, as ticks.
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.ReadData,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Like SendRequestReadData, but only registration is checked, with no length test; the
        /// file read, memory write and file write overrides below follow the same pattern.
        /// </summary>
        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            if (IsRegisted)
            {
                DateTime receiveTime = DateTime.Now;
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.ReadMem,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }

        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            if (IsRegisted)
            {
                DateTime receiveTime = DateTime.Now;
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.ReadFile,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Requests with a DataLength of zero or less are refused and false is returned.
        /// </summary>
        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            if (IsRegisted && pack.DataLength > 0)
            {
                DateTime receiveTime = DateTime.Now;
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.WirteData,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }

        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            if (IsRegisted)
            {
                DateTime receiveTime = DateTime.Now;
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.WirteMem,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }

        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            if (IsRegisted)
            {
                DateTime receiveTime = DateTime.Now;
                PackageRequestSendInfo rInfo = new PackageRequestSendInfo()
                {
                    PackageType = PackageType.WirteFile,
                    SortKey = receiveTime.Ticks,
                    ReceivePackage = pack,
                    ReceiveTime = receiveTime
                };
                EnqueueRequest(rInfo);
                return true;
            }
            else
                return false;
        }
    }

    /// <summary>
    /// One queue entry: PackageType picks the base send method in ThreadSendWork and ReceivePackage
    /// is the package passed to it.
    /// </summary>
    class PackageRequestSendInfo
    {
        public long SortKey { get; set; }
        public PackageType PackageType { get; set; }
        public DateTime ReceiveTime { get; set; }
        public PackageBase ReceivePackage { get; set; }
    }

    /// <summary>
    /// Names stand as spelled, so the write members are WirteData, WirteFile and WirteMem.
    /// </summary>
    enum PackageType
    {
        ReadData,
        WirteData,
        ReadFile,
        WirteFile,
        ReadMem,
        WirteMem
    }
}
