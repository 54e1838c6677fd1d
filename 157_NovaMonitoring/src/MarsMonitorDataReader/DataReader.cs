/*
 * Queues outgoing read and write requests and sends them from one background thread instead of
 * sending them straight away. Each of the six send overrides stamps its package with the current
 * time and type and enqueues it, returning at once. The thread that Initalize starts dequeues one
 * request at a time and hands it to the matching base send method, running a keep-alive check
 * whenever the queue is empty. While caching is switched on, the thread stops dequeuing and
 * requests pile up, up to a size cap. BrightnessToken pairs a brightness config object with a
 * command id.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Monitoring;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Monitor;
using System.Xml.Serialization;
using System.Threading;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    public class LCTServerCacheProxy : LCTServerMessageProxy
    {
        /// <summary>
        /// When true, the send thread leaves queued requests in place; it is read by that thread
        /// without taking the queue lock.
        /// </summary>
        bool _isCache;
        /// <summary>
        /// EnqueueRequest drops the oldest entry only when Count is already above this, so the
        /// queue tops out at 50001: at 50001 one is dropped and the new one brings it back to
        /// 50001.
        /// </summary>
        private readonly int MAXQueueCount = 50000;
        /// <summary>
        /// Auto-reset, so each Set releases a single WaitOne of the send thread, cutting short its
        /// 500 ms idle wait.
        /// </summary>
        private AutoResetEvent _autoEvent = new AutoResetEvent(false);
        private Queue<PackageRequestSendInfo> _requestList = new Queue<PackageRequestSendInfo>();
        private bool _isExit;
        private Thread _sendThread;
        /// <summary>
        /// Milliseconds the send thread pauses after an exception before it tries again.
        /// </summary>
        private int _sendSleepMil = 20;
        PackageLogService _pservice;
        /// <summary>
        /// Shared with the send thread, which feeds it every package it sends and asks it to check
        /// the connection while idle.
        /// </summary>
        ServerProxyKeepAlive _sercerkeeplive = new ServerProxyKeepAlive();
        public LCTServerCacheProxy()
        {
            _pservice = new PackageLogService();
        }
        public override void Initalize()
        {
            // The base proxy is set up before the thread starts, because the thread calls the base
            // send methods.
            base.Initalize();
            _isExit = false;
            _sendThread = new Thread(ThreadSendWork);
            _sendThread.IsBackground = true;
            _sendThread.Start();
        }

        public override void Terminate()
        {
            _isExit = true;
            // Wakes the thread from its idle wait so it can see _isExit and leave its loop.
            _autoEvent.Set();
               SystemLogCtrl.Debug("LCTServerCacheProxy_Terminate:Terminate");
            base.Terminate();
            // Aborts the thread if it has not stopped yet; any exception from Abort is swallowed
            // so Terminate still completes.
            if (_sendThread != null && _sendThread.ThreadState != ThreadState.Stopped)
            {
                try
                {
                    _sendThread.Abort();
                }
                catch (Exception)
                {

                }
            }
        }
        
        /// <summary>
        /// 线程-数据发送
        /// </summary>
        void ThreadSendWork()
        {
            while (!_isExit)
            {
                 PackageRequestSendInfo reqinfo = null;
                try
                {
                    // Nothing is dequeued while caching is on, so queued requests keep their order
                    // until caching is turned off.
                    if (!_isCache&&_requestList.Count>0)
                    {
                        lock (_queueLockObj)
                        {
                             reqinfo = _requestList.Dequeue();
                        }
                    }
                    if (reqinfo != null)
                    {
                        _sercerkeeplive.MonitorPackage(reqinfo.ReceivePackage);
                        // Picks the base send method by PackageType; a request of any other type
                        // is dequeued and then dropped without being sent.
                        if (reqinfo.PackageType == PackageType.ReadData)
                        {

                            base.SendRequestReadData(reqinfo.ReceivePackage as PackageRequestReadData);
                        }
                        else if (reqinfo.PackageType == PackageType.ReadFile)
                        {
                            base.SendRequestReadFile(reqinfo.ReceivePackage as PackageRequestReadFile);
                        }
                        else if (reqinfo.PackageType == PackageType.ReadMem)
                        {
                            base.SendRequestReadMemData(reqinfo.ReceivePackage as PackageRequestReadMemData);
                        }
                        else if (reqinfo.PackageType == PackageType.WirteData)
                        {
                            base.SendRequestWriteData(reqinfo.ReceivePackage as PackageRequestWriteData);
                        }
                        else if (reqinfo.PackageType == PackageType.WirteFile)
                        {
                            base.SendRequestWriteFile(reqinfo.ReceivePackage as PackageRequestWriteFile);
                        }
                        else if (reqinfo.PackageType == PackageType.WirteMem)
                        {
                            base.SendRequestWriteMemData(reqinfo.ReceivePackage as PackageRequestWriteMemData);
                        }
                        // Short pause after each send, so the queue drains at most about one
                        // request per 2 ms.
                        Thread.Sleep(2);
                    }
                    else
                    {
                        // Idle path: the keep-alive check runs at least every 500 ms, or as soon
                        // as an enqueue or SetCacheEnable sets the event.
                        _sercerkeeplive.DetectKeepAlive();
                        _autoEvent.WaitOne(500);
                    }
                }
                catch (Exception)
                {

                   // A request whose send threw is not queued again; the loop goes on with the
                   // next one after the pause.
                   Thread.Sleep(_sendSleepMil);
                }
                

            }
        }
        /// <summary>
        /// 开启缓存功能
        /// </summary>
        public void SetCacheEnable()
        {
            _isCache = true;
            // Wakes the thread so it notices caching is on. SetCacheDisable does not do this, so
            // sending starts again within the 500 ms wait.
            _autoEvent.Set();
            SystemLogCtrl.Error("数据包缓存-开启 LCTServerCacheProxy SetCacheEnable");
        }
        /// <summary>
        /// 结束缓存功能
        /// </summary>
        public void SetCacheDisable()
        {
            _isCache = false;
            SystemLogCtrl.Error("数据包缓存-禁止 LCTServerCacheProxy SetCacheDisable");
        }
        object _queueLockObj = new object();
        /// <summary>
        /// Adds a request under _queueLockObj, dropping the oldest one once the cap is passed, then
        /// signals the send thread.
        /// </summary>
        void EnqueueRequest(PackageRequestSendInfo rinfo)
        {
            lock (_queueLockObj)
            {
                if (this._requestList.Count > MAXQueueCount)
                {
                    this._requestList.Dequeue();
                }
                this._requestList.Enqueue(rinfo);
            }
            this._autoEvent.Set();

        }
        /// <summary>
        /// Returns true once the request is queued, before anything has been sent, so the caller
        /// never learns whether the send worked.
        /// </summary>
        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.ReadData, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }
        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.ReadMem, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }
        
        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.ReadFile, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }
        

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.WirteData, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }

        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.WirteMem, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }
        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            DateTime dt = DateTime.Now;
            EnqueueRequest(new PackageRequestSendInfo() { PackageType = PackageType.WirteFile, SortKey = dt.Ticks, ReceivePackage = pack, ReceiveTime = dt });
            return true;
        }
    }


    /// <summary>
    /// Carries a brightness config object together with the id of the command it belongs to.
    /// </summary>
    public class BrightnessToken
    {
        public SmartLightConfigInfo ConfigInfo;  //亮度对象
        public string CommandId;  //搬线指令ID
    }
}
