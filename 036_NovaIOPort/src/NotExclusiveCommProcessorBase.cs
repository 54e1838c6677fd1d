/*
 * Runs a request/reply exchange with one device over a serial port, Ethernet, WAN/LAN, USB or HTTP
 * controller, one request at a time. Callers queue requests with SendRequest; a background thread
 * takes the head of the queue, opens the port if needed, writes the datagram and waits for a reply
 * or a timeout. The device's DataReceived handler gathers bytes, cuts them into packets with the
 * unpackager, matches replies to the queue head and raises RecvedRequestEvent for packets the
 * device sends by itself. Both sides share _sendListRequest under _muxSendRequest, and each
 * request's IsReplyed under IsReplayLocker. One of the Initialize methods must run before
 * SendRequest, and Terminate shuts the thread and port down.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;

using Nova.Control.Timer;
using Nova.IO.Communication;

using log4net;
using SyveTra.Message.Server;
using System.Windows.Forms;

namespace Nova.IO.Port
{
	/// <summary>
	/// The port is not opened during initialization; the send thread opens it when it handles a
	/// request, so a failed open is reported per request as PortNotOpen.
	/// </summary>
	public class NotExclusiveCommProcessorBase:ICommProcessorBase
	{
        private readonly ILog  logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used in milliseconds as the serial read and write timeout, as the idle wait of the send
        /// thread, and as the longest time Terminate waits for that thread to end.
        /// </summary>
        protected const int TIMEOUT_CLOSEPORT = 1000;
        /// <summary>
        /// Starting capacity only; SerialDataReceived and DisposeData grow their buffers with
        /// Array.Resize when more bytes must be held.
        /// </summary>
        protected const int _RECVBUF_SIZE = 1024;

        /// <summary>
        /// Set by one of the Initialize methods and set back to null by Terminate; SendRequest and
        /// CommPortName treat null as "no port".
        /// </summary>
        protected Nova.IO.Communication.IDataCommuDevice _port;
        /// <summary>
        /// Starts true, so the send loop does not run until StartThread clears it, and SendRequest
        /// rejects requests with Terminate while it is true.
        /// </summary>
        protected bool _terminateRequest = true;

        protected byte[] _recvBuf = new byte[_RECVBUF_SIZE];
        protected int recvBufLength = 0;
        /// <summary>
        /// Receives, from DisposeData, the trailing bytes that did not yet form a whole packet;
        /// SerialDataReceived copies them back to the start of _alldisposeBuf.
        /// </summary>
        protected byte[] _lastBuf = new byte[_RECVBUF_SIZE];
        protected int _lastBufLength = 0;

        /// <summary>
        /// Holds the leftover bytes from earlier reads followed by newly read bytes;
        /// _alldisposeBufLength counts the valid bytes from index 0.
        /// </summary>
        protected byte[] _alldisposeBuf = new byte[_RECVBUF_SIZE];
        protected int _alldisposeBufLength = 0;

        protected IUnPackager _unPackager = null;

        /// <summary>
        /// FIFO of pending requests. Element 0 is the request in flight: it stays in the list until
        /// it is replied, times out or is dropped, and DisposeData matches replies only against it.
        /// </summary>
        protected List<CommPackageRequestBase> _sendListRequest = new List<CommPackageRequestBase>();
        /// <summary>
        /// Restarted before each write; its Now value is used to measure a request's timeout.
        /// </summary>
        protected HiResTimer _timer = new HiResTimer();


        protected Thread _threadRequest = null;

        /// <summary>
        /// Guards every change to _sendListRequest, which both the send thread and the receive
        /// handler touch.
        /// </summary>
        protected Object _muxSendRequest = new Object();

        /// <summary>
        /// Signaled by SendRequest and Terminate so the idle send thread wakes at once instead of
        /// after its 1000 ms wait.
        /// </summary>
        protected System.Threading.AutoResetEvent _autoResetSendRequest1 = new AutoResetEvent(false);

        private object _serialDataObj = new object();
        /// <summary>
        /// True while SerialDataReceived runs; CloseComm waits on it so the port is not closed in
        /// the middle of a read.
        /// </summary>
        private bool _isReceiving = false;

        /// <summary>
        /// Raised for packets the unpackager returns as CommPackageRequestBase, that is, messages
        /// the device sends without being asked.
        /// </summary>
        public event RecvedRequestEventHandler RecvedRequestEvent = null;
        protected void OnRecvedRequest(object sender, RecvedRequestEventArgs e)
        {
            if (RecvedRequestEvent != null)
            {
                RecvedRequestEvent(sender, e);
            }
        }
        /// <summary>
        /// Only used to log when the same request object is sent twice in a row.
        /// </summary>
        private CommPackageRequestBase _lastCommRequest = null;
        /// <summary>
        /// The unpackager decides how raw bytes are framed into packets and what type each packet
        /// becomes.
        /// </summary>
        public NotExclusiveCommProcessorBase(IUnPackager unPackager)
        {
            _unPackager = unPackager;
        }

        /// <summary>
        /// Serial setup: builds the SerialPortDevice with its timeouts, starts the send thread,
        /// then subscribes the receive handler. The port itself is opened later by the send thread.
        /// </summary>
        public virtual bool Initalize(string portName, int baud, Parity parity, int databit, StopBits stopbit)
        {
            InitalizeComm(out _port, portName, baud, parity, databit, stopbit);
            StartThread();
            _port.DataReceived += new EventHandler(SerialDataReceived);
            return true;
        }

        /// <summary>
        /// 为串口外的通讯设备提供初始化，此处初始化以太网
        /// </summary>
        /// <param name="ethernetDeviceName"></param>
        /// <returns></returns>
        public virtual bool Initialize(string ethernetDeviceName)
        {
            // A running send thread means this object is already initialized, so the call does
            // nothing and still returns true. The same guard is used by the other non-serial
            // Initialize methods.
            if (this._threadRequest == null)
            {
                //ethernet
                this._port = new EthernetController(ethernetDeviceName);
                StartThread();
                _port.DataReceived += new EventHandler(SerialDataReceived);
            }
            return true;
        }
        /// <summary>
        /// 为串口外的通讯设备提供初始化，此处初始化远端控制器
        /// </summary>
        /// <param name="remoteIP"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual bool Initialize(string remoteIP, int port)
        {
            if (this._threadRequest == null)
            {
                this._port = new WanLanController(remoteIP, port);
                StartThread();
                _port.DataReceived += new EventHandler(SerialDataReceived);
            }
            return true;
        }
        /// <summary>
        /// 为串口外的通讯设备提供初始化，此处初始化USB设备
        /// </summary>
        /// <param name="devFlag"></param>
        /// <returns></returns>
        public virtual bool InitializeUsb(string devFlag)
        {
            if (this._threadRequest == null)
            {
                this._port = new UsbController(devFlag);
                StartThread();
                _port.DataReceived += new EventHandler(SerialDataReceived);
            }
            return true;
        }
        /// <summary>
        /// Userver HTTP 方式控制初始化:1对N方案
        /// </summary>
        /// <param name="remoteIP"></param>
        /// <param name="port"></param>
        /// <param name="linkType"></param>
        /// <returns></returns>
        public virtual bool InitializeHttpForUserver(string remoteIP, int port, string linkType)
        {
            if (this._threadRequest == null)
            {
                this._port = new UserverHttpController(remoteIP, port, linkType);
                StartThread();
                _port.DataReceived += new EventHandler(SerialDataReceived);
            }
            return true;
        }
        /// <summary>
        /// Xcenter HTTP 方式控制初始化:1对N方案
        /// </summary>
        /// <param name="remoteIP"></param>
        /// <param name="port"></param>
        /// <param name="linkType"></param>
        /// <returns></returns>
        public virtual bool InitializeHttpForXcenter(string remoteIP, int port, string linkType)
        {
            if (this._threadRequest == null)
            {
                this._port = new XcenterHttpController(remoteIP, port, linkType);
                StartThread();
                _port.DataReceived += new EventHandler(SerialDataReceived);
            }
            return true;
        }
        //http获得设备信息
        public List<UserverHttpController.NetportSubcardCountItem> GetUserverEquipTypeCount()
        {
            // These Userver-only calls forward to the controller when the port is a
            // UserverHttpController; for any other device they return null or false, or do
            // nothing.
            if (this._port is UserverHttpController)
            {
                return (this._port as UserverHttpController).GetUserverEquipTypeCount();
            }
            return null;
        }
        /// <summary>
        /// Sets IsSubCard on the HTTP controller; it has no effect on other device types.
        /// </summary>
        public void SetSubsState(bool isSubCard)
        {
            if (this._port is UserverHttpController)
            {
                (this._port as UserverHttpController).IsSubCard = isSubCard;
            }
        }
        public void ClearSendSubs()
        {
            if (this._port is UserverHttpController)
            {
                (this._port as UserverHttpController).SendSubs.Clear();
            }
        }
        /// <summary>
        /// Adds to the controller's SendSubs list; ClearSendSubs empties it. Both do nothing unless
        /// the port is a UserverHttpController.
        /// </summary>
        public void SetSendSubs(UserverHttpController.SendSubCard subCard)
        {
            if (this._port is UserverHttpController)
            {
                (this._port as UserverHttpController).SendSubs.Add(subCard);
            }
        }
        //http获得设备信息
        public List<UserverHttpController.SubcardsItem> GetUserverEquipType()
        {
            if (this._port is UserverHttpController)
            {
                return (this._port as UserverHttpController).GetUserverEquipType();
            }
            return null;
        }
		/// <summary>
		/// Shutdown order: stop receiving, fail every queued request with Terminate, wake and join
		/// the send thread, then close and drop the port. Afterwards SendRequest answers
		/// PortNotOpen because _port is null.
		/// </summary>
		public virtual void Terminate()
		{
            if (this._port!=null)
            {
                _port.DataReceived -= SerialDataReceived;
            }
            //terminate the process of receiving data
            this._terminateRequest = true;
            // Each queued request, including the one in flight, is marked replied before its
            // callback runs, so the send thread's wait loop ends and no later timeout or reply
            // callback fires for it.
            lock (_muxSendRequest)
            {
                if (_sendListRequest != null)
                {
                    foreach (CommPackageRequestBase request in _sendListRequest)
                    {
                        request.IsReplyed = true;
                        request.OnRecvedReply(this, new RecvedReplyEventArgs(request, new CommPackageReplyBase(CommResults.Terminate)));
                    }
                    _sendListRequest.Clear();
                }
            }
            //terminate the request thread
            lock (_muxSendRequest)
            {
                try
                {
                    // Wakes the send thread if it is blocked on the idle wait, so it sees
                    // _terminateRequest and leaves its loop.
                    this._autoResetSendRequest1.Set();
                    logger.Debug("CommProcessorBase@@Monitor.Pulse(_muxSendRequest)");                    
                }catch (ThreadInterruptedException e)
                {
                    logger.Debug(e.Message);
                }
            }
            // Gives the send thread a short moment to leave its loop before the join.
            Thread.Sleep(10);
            if (this._threadRequest != null)
            {
                // If the thread has not ended within 1000 ms it is aborted, so Terminate does not
                // block longer than about that.
                if (!_threadRequest.Join(TIMEOUT_CLOSEPORT))
                {
                    logger.Debug(">>>>>>>>>>CommProcessorBase@@request thread@@ 强行终止====================");
                    _threadRequest.Abort();
                }
                this._threadRequest = null;
            }
            //release port
            CloseComm(this._port);
            // Dropping the port makes later SendRequest calls fail at once with PortNotOpen.
            this._port = null;
		}

        /// <summary>
        /// called by main thread
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public virtual bool SendRequest(CommPackageRequestBase package)
        {
            // Rejected requests get their reply callback at once, with PortNotOpen or Terminate,
            // so the caller is always answered, and the method returns false.
            if (_port == null)
            {
                package.OnRecvedReply(this, new RecvedReplyEventArgs(package, new CommPackageReplyBase(CommResults.PortNotOpen)));
                return false;
            }
            if (_terminateRequest)
            {
                package.OnRecvedReply(this, new RecvedReplyEventArgs(package, new CommPackageReplyBase(CommResults.Terminate)));
                return false;
            }

            lock (_muxSendRequest)
            {
                // A duplicate is only logged and is still added, so the same request object can be
                // sent twice.
                if (_sendListRequest.Contains(package))
                {
                    logger.Debug("SendRequest:队列数据重复 Count   " + _sendListRequest.Count.ToString());
                }
                _sendListRequest.Add(package);
                logger.Debug("SendRequest:SendListRequest Count   " + _sendListRequest.Count.ToString());
                // Wakes the send thread if the queue was empty and it is waiting.
                _autoResetSendRequest1.Set();
            }
            return true;
        }


		/// <summary>
		/// Sending replies is not supported here and always returns false.
		/// </summary>
		public virtual bool SendReply(CommPackageReplyBase package)
		{
			return false;
		}
        /// <summary>
        /// Closes the port, waiting for any receive in progress, and for a serial device sets the
        /// new rate; the send thread reopens the port with it on the next request. For other device
        /// types it only closes the port and still returns true.
        /// </summary>
        public virtual bool ChangeBaudRate(int baudRate)
        {
            if (_port == null)
            {
                return false;
            }
            try
            {
                CloseComm(_port);
                SerialPortDevice serialPort = this._port as SerialPortDevice;
                if (serialPort != null)
                {
                     serialPort.ComPort.BaudRate = baudRate;
                }
            }
            catch (Exception exception)
            {
                logger.Error("BaudRate set failure :" + exception);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 启动通讯线程
        /// </summary>
        private  void StartThread()
        {
            // Cleared before the thread starts so its loop condition holds from the first check.
            _terminateRequest = false;
           
            System.Threading.ThreadStart threadStartSendRequest = new ThreadStart(commThreadFunSendRequest);
            _threadRequest = new Thread(threadStartSendRequest);
            _threadRequest.IsBackground = true;
            _threadRequest.Start();
        }
        /// <summary>
        /// Only builds the serial device and sets 1000 ms read and write timeouts; it does not open
        /// the port and always returns true.
        /// </summary>
        protected bool InitalizeComm(out IDataCommuDevice port, string portName, int baud, Parity parity, int databit, StopBits stopbit)
        {
            port = null;
            port = new SerialPortDevice(portName, baud, parity, databit, stopbit);

            ((SerialPortDevice)port).ComPort.ReadTimeout = TIMEOUT_CLOSEPORT;
            ((SerialPortDevice)port).ComPort.WriteTimeout = TIMEOUT_CLOSEPORT;
            return true;
        }

        /// <summary>
        /// Returns true at once when the port is already open, so the send thread can call this
        /// before every request.
        /// </summary>
        protected bool OpenComm(IDataCommuDevice port)
        {
            if (port == null)
                return false;
            if (port.IsOpen)
                return true;

            try
            {
                port.Open();
            }
            catch (Exception e)
            {
                // After a failed open the port is closed if it shows as open, so the next request
                // tries a fresh open.
                if (port != null)
                {
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
                if (port is SerialPortDevice)
                {
                    SerialPortDevice comm = port as SerialPortDevice;
                    logger.InfoFormat(string.Format("CommProcessorBase OpenCOM Error,IsOpen:{0},{1},{2},{3}", comm.IsOpen, comm.ComPort.PortName, comm.ComPort.BaudRate, e.Message, e.StackTrace));
                }
                else
                {
                    logger.WarnFormat("CommProcessorBase@@Comm Error: " + e.ToString());
                }
               
                return false;
            }
            return true;
        }
        

        /// <summary>
        /// Close exceptions are logged and swallowed, so Terminate and ChangeBaudRate go on.
        /// </summary>
        protected void CloseComm(IDataCommuDevice port)
        {
            try
            {
                if (port != null && port.IsOpen)
                {
                    logger.Debug("  等待消息处理 前,isReceiving:" + _isReceiving.ToString());
                    int tickTime = Environment.TickCount;
                    // Waits at most 2000 ms for SerialDataReceived to finish, pumping Windows
                    // Forms messages meanwhile; after that the port is closed even if a receive is
                    // still in progress.
                    while (((Environment.TickCount - tickTime) < 2000) && _isReceiving)
                    {
                        Application.DoEvents();
                        logger.Debug("  等待消息处理中 ,isReceiving:" + _isReceiving.ToString());
                    }

                    port.Close();
                }
            }
            catch
            {
                logger.Debug("CommProcessorBase@@关闭串口异常！！");
            }
        }
        /// <summary>
        /// thread function to send request
        /// </summary>
        protected virtual void commThreadFunSendRequest()
        {
            // Send loop: one request in flight at a time. It waits when the queue is empty,
            // otherwise it handles element 0 until it is replied, timed out or dropped. Only that
            // step removes the element, which keeps the FIFO order.
            logger.Debug(">>>>>>>>>>CommProcessorBase@@@@request thread@@ 进入线程====================");
            while (!_terminateRequest)
            {
                int tickTime = Environment.TickCount;
                // Read without the lock; the count is checked again under _muxSendRequest before
                // element 0 is taken, because Terminate may clear the list in between.
                if (_sendListRequest.Count == 0)
                {
                    _autoResetSendRequest1.WaitOne(TIMEOUT_CLOSEPORT, false);
                }
                else
                {
                    CommPackageRequestBase findRequest;
                    if (_sendListRequest.Count > 0)
                    {
                        lock (_muxSendRequest)
                        {
                            if (_sendListRequest.Count > 0)
                            {
                                findRequest = _sendListRequest[0];
                            }
                            else
                                findRequest = null;
                        }
                    }
                    else
                        findRequest = null;
                    if (findRequest == null)
                    {
                        continue;
                    }
                    long beginLoopTime = 0;
                    DateTime dtNoReplyNow = new DateTime();
                          

                    // Requests whose Tag is a WndPackageBase with SubToken.IsNotify are removed
                    // without being sent and without a reply callback.
                    if (findRequest.Tag is WndPackageBase)
                    {
                        WndPackageBase msg = findRequest.Tag as WndPackageBase;
                        if (msg.SubToken.IsNotify)
                        {
                            logger.Debug("CommProcessorBase@@@@request thread@@ 剩余子包不处理");
                            RemoveRequestFromList(findRequest);
                            continue;
                        }
                    }
                    // Raised before the port is opened, so it fires even for a request that then
                    // fails with PortNotOpen.
                    findRequest.OnBeginRequest(this, new BeginRequestEventArgs(findRequest));

                    // On an open failure the request is answered with PortNotOpen and removed, and
                    // the loop goes on with the next request.
                    if (!OpenComm(_port))
                    {
                        logger.Debug("  CommProcessorBase@@   OpenComm: 失败！");
                        findRequest.IsReplyed = true;
                        findRequest.OnRecvedReply(this, new RecvedReplyEventArgs(findRequest, new CommPackageReplyBase(CommResults.PortNotOpen)));
                        lock (_muxSendRequest)
                        {
                            _sendListRequest.Remove(findRequest);
                        }
                    }
                    else
                    {
#region 发送可能为空的BUG            
                        // The event must exist and be unsignaled before the write, because
                        // DisposeData sets it when the reply arrives and the wait loop below polls
                        // it.
                        if (findRequest.GetReplyedEvent == null)
                        {
                            findRequest.GetReplyedEvent = new ManualResetEvent(false);
                            findRequest.GetReplyedEvent.Reset();
                        }
                        else
                        {
                            findRequest.GetReplyedEvent.Reset();
                        }
#endregion

                        try
                        {
                            findRequest.IsSended = true;
                            logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节--数目：" + findRequest.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(findRequest.Datagram, findRequest.DatagramLength));
                            DateTime t = DateTime.Now;
                            logger.Debug("开始向串口写数据时间：" + t.Hour.ToString() + ":" + t.Minute.ToString() + ":" + t.Second.ToString() + ":" + t.Millisecond.ToString());
                            // A write exception is only logged, and the request still goes on to
                            // the reply handling below. StartTime is set only when the write
                            // succeeds.
                            _port.Write(findRequest.Datagram, 0, findRequest.DatagramLength);
                            t = DateTime.Now;
                            logger.Debug("结束向串口写数据时间：" + t.Hour.ToString() + ":" + t.Minute.ToString() + ":" + t.Second.ToString() + ":" + t.Millisecond.ToString());
                            _timer.Start();
                            findRequest.StartTime = _timer.Now;
                        }
                        catch (Exception e)
                        {
                            logger.Error(">>>>>>>>>>CommProcessorBase@@@@request thread@@ OnSend串口写数据异常，信息：" + e.Message);
                        }
                        // Comparing with the previously sent object only feeds the duplicate log
                        // line; the request is handled the same either way.
                        if (_lastCommRequest == findRequest)
                        {
                            logger.Debug("CommProcessorBase@@@@request thread@@ 发送重复--数目：" + System.Threading.Thread.CurrentThread.ManagedThreadId + findRequest.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(findRequest.Datagram, findRequest.DatagramLength));
                        }
                        else
                        {
                            _lastCommRequest = findRequest;
                        }
                        try
                        {//无需回复 
                            // A WaitDataLength of 0 means no reply is expected: Success is
                            // reported right after the write and the request is removed. The check
                            // inside IsReplayLocker keeps the callback from firing a second time
                            // if the request was already answered.
                            if (findRequest.WaitDataLength == 0)
                            {
                                if (!findRequest.IsReplyed)
                                {
                                    lock (IsReplayLocker)
                                    {
                                        if (!findRequest.IsReplyed)
                                        {
                                            findRequest.IsReplyed = true;
                                            findRequest.OnRecvedReply(this, new RecvedReplyEventArgs(findRequest, new CommPackageReplyBase(CommResults.Success)));
                                        }
                                    }
                                }
                                logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-无需回复：" + findRequest.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(findRequest.Datagram));
                                //删除缓存中的发送请求
                                RemoveRequestFromList(findRequest);
                                continue;
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(">>>>>>>>>>CommProcessorBase@@@@request thread@@ OnRecvedReply，信息：" + e.Message );  
                        }
                        //等待回复
                        beginLoopTime = _timer.Now;
                        dtNoReplyNow = DateTime.Now;
                        // Polls in 5 ms slices until the reply handler marks the request replied,
                        // Terminate runs, or more than findRequest.Timeout has passed on _timer
                        // since the wait began.
                        while (!findRequest.IsReplyed && !_terminateRequest)
                        {
                            // On timeout the request gets TimeOut unless a reply or Terminate won
                            // the race under IsReplayLocker, and is then removed. After
                            // termination it is left for Terminate, which has already answered and
                            // cleared it.
                            if (_timer.Now - beginLoopTime > findRequest.Timeout)
                            {
                                double dd = DateTime.Now.Subtract(dtNoReplyNow).TotalSeconds;
                                logger.Debug(string.Format(">>>>>>>>>>CommProcessorBase@@@@ {0}", dd));

                                if (!_terminateRequest)
                                {
                                    if (!findRequest.IsReplyed)
                                    {
                                        lock (IsReplayLocker)
                                        {
                                            if (!findRequest.IsReplyed)                                      
                                            {
                                                findRequest.IsReplyed = true;
                                                findRequest.OnRecvedReply(this, new RecvedReplyEventArgs(findRequest, new CommPackageReplyBase(CommResults.TimeOut)));
                                                logger.Error("CommProcessorBase@@@@request thread@@ 发送字节-数据包超时：" + findRequest.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(findRequest.Datagram));
                                            }
                                        }                                        
                                    }
                                    RemoveRequestFromList(findRequest);
                                }
                                break;
                            }


                            // DisposeData sets this event right after delivering the reply, which
                            // ends the wait early instead of waiting for the next IsReplyed check.
                            if (findRequest.GetReplyedEvent.WaitOne(5, false))//等待回复为5ms
                            {
                                break;
                            }
                                                        
                        }
                        // A request that is still unreplied here was left by termination, so it is
                        // not removed.
                        if (findRequest.IsReplyed)
                        {
                            RemoveRequestFromList(findRequest);
                        }
                        else
                        {
                            logger.Debug(">>>>>>>>>>CommProcessorBase@@@@request thread@@ OnRecvedReply，未回复不删除");
                        }                        
                    }
                }//else
            }//while

            logger.Debug(">>>>>>>>>>CommProcessorBase@@@@request thread@@ 退出线程====================");

        }

        /// <summary>
        /// The unlocked Contains skips the lock when the request is already gone; the check is
        /// repeated under the lock because another thread may remove it in between.
        /// </summary>
        private void RemoveRequestFromList(CommPackageRequestBase request)
        {
            if (_sendListRequest.Contains(request))
            {
                lock (_muxSendRequest)
                {
                    if (_sendListRequest.Contains(request))
                    {
                        _sendListRequest.Remove(request);
                        logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-删除匹配：" + request.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(request.Datagram));
                    }
                }
            }
        }

        
        /// <summary>
        /// 独立线程里调用
        /// </summary>
        /// <param name="disposeBuf"></param>
        /// <param name="disposeBufLen"></param>
        /// <param name="partialBuf"></param>
        /// <param name="partialBufLen"></param>
        protected virtual void DisposeData(byte[] disposeBuf, int disposeBufLen, ref byte[] partialBuf, ref int partialBufLen)
        {
            // Scans the buffer from the start, taking one whole packet per pass. Unsolicited
            // requests are raised as events, and replies are given to the queue head. Bytes after
            // the last whole packet are copied into partialBuf for the next call. Every exception
            // is caught and logged.
            try
            {
                int disposeLength = 0;
                ParsePackResults bFindPack = ParsePackResults.NotFind;
                CommPackageBase tmpPackage = null;
                CommPackageRequestBase sendPackage = null;
                int offsetIn = 0;
                int offsetOut = 0;
                // offsetIn is where the next scan starts. offsetOut is set to it and may be moved
                // by GetIntactDatagram to where a packet starts; disposeLength gets that packet's
                // length.
                while (offsetIn < disposeBufLen)
                {
                    bFindPack = ParsePackResults.NotFind;
                    offsetOut = offsetIn;
                    // sendPackage is null for the first packet in each call; after a reply has
                    // been handled it holds the queue head and is passed to the unpackager for the
                    // packets that follow.
                    bFindPack = _unPackager.GetIntactDatagram(disposeBuf, ref offsetOut, disposeBufLen, sendPackage, out disposeLength);
                    #region Find
                    if (ParsePackResults.Find == bFindPack)
                    {
                        // Skips past the whole packet; for example a 6-byte packet found at offset
                        // 4 moves the next scan to offset 10.
                        offsetIn = offsetOut + disposeLength;

                        tmpPackage = _unPackager.UnPackage(disposeBuf, offsetOut, disposeLength);    //拆包

                        if(tmpPackage.Result != CommResults.Success){
                            
                            logger.Debug(">>>>>>>>>>拆包失败：" + tmpPackage.Result.ToString());
                            // When a framed packet fails to unpack, scanning resumes one byte
                            // after its start, for example at 5 for a packet found at 4, so a
                            // false frame start is skipped one byte at a time.
                            offsetIn = offsetOut + 1;
                            continue;
                        }

                        #region request
                        // Only the type the unpackager returns decides between an unsolicited
                        // request and a reply.
                        if (tmpPackage is CommPackageRequestBase)                   /// 帧头特征；真区分不出请求包和回复包
                        {
                            logger.Debug(">>>>>>>找到硬件的主动上报包：" + Converts.ByteArrayToHexString(tmpPackage.Datagram, tmpPackage.DatagramLength));
                            RecvedRequestEventArgs request = new RecvedRequestEventArgs(tmpPackage as CommPackageRequestBase);
                            // The Tag is overwritten with the port name so event handlers can tell
                            // which port the message came from.
                            request.Request.Tag = _port.Name;
                            try
                            {

                                OnRecvedRequest(this, request);
                            }
                            catch(Exception ex)
                            {
                                logger.Error(">>>>>>>>>>OnRecvedRequest:异常:" + ex.Message);
                            }
                        #endregion request
                        } else                                                            /// Reply
                        {
                            // Replies are matched only against element 0, the request the send
                            // thread has in flight.
                            lock (_muxSendRequest)
                            {
                                if (_sendListRequest.Count == 0)
                                {
                                    sendPackage = null;
                                }
                                else
                                {
                                    sendPackage = _sendListRequest [0];
                                }
                            }
                            logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-硬件回复：" + Converts.ByteArrayToHexString(tmpPackage.Datagram, tmpPackage.DatagramLength));

                            CommPackageReplyBase reply = tmpPackage as CommPackageReplyBase;
                            // A reply counts only if the head was actually written and is still
                            // unanswered; otherwise, or when no request is queued, it is logged
                            // and dropped.
                            if (sendPackage != null && sendPackage.IsSended && !sendPackage.IsReplyed)
                            {
                                logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-成功回复：" + sendPackage.DatagramLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(sendPackage.Datagram));
                                logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-匹配成功：" + Converts.ByteArrayToHexString(tmpPackage.Datagram, tmpPackage.DatagramLength));
                                // The base MatchRequestReply accepts every reply. When an override
                                // returns false the reply is ignored and the request keeps waiting
                                // until it times out.
                                if (MatchRequestReply(ref sendPackage, ref reply))
                                {
                                    #region 获得回复
                                    try
                                    {
                                        if (!sendPackage.IsReplyed)
                                        {
                                            lock (IsReplayLocker)
                                            {
                                                if (!sendPackage.IsReplyed)
                                                {
                                                    sendPackage.IsReplyed = true; 
                                                    sendPackage.OnRecvedReply(this, new RecvedReplyEventArgs(sendPackage, tmpPackage as CommPackageReplyBase));
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        logger.Error("CommProcessorBase@@@@request thread@@ 发送字节-OnRecvedReply 异常:" + e.Message + "---" + e.StackTrace);
                                    }

                                    #endregion
                                    // Removed before the event is set, so when the send thread
                                    // wakes the request is already out of the list.
                                    RemoveRequestFromList(sendPackage);
                                    sendPackage.GetReplyedEvent.Set();
                                }
                            }else
                            {
                                try
                                {
                                    if (sendPackage != null)
                                    {
                                        logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-回复丢弃-发送：" + sendPackage.IsReplyed.ToString() + " 内容：" + Converts.ByteArrayToHexString(sendPackage.Datagram));
                                    }
                                    logger.Debug("CommProcessorBase@@@@request thread@@ 发送字节-回复丢弃-回复：" + Converts.ByteArrayToHexString(tmpPackage.Datagram, tmpPackage.DatagramLength));
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("",ex);
                                }
                            }
                        }
                    }
                    #endregion find
                    #region donot find packet 丢弃该数据重新获取数据
                    else
                    {
                        // Unparsed bytes are kept from offsetOut, which the unpackager may have
                        // moved past bytes it skipped, and the scan stops until more data arrives.
                        offsetIn = offsetOut;
                        logger.Debug(">>>>>>>>>>没有找到完整包，当前数据包状态：bFindPack--" + bFindPack.ToString() + "当前索引的位置:" + offsetOut.ToString());
                        break;
                    }

                    #endregion
                }
                /// 没有找到匹配包，检查数据和发送数据个数
                try
                {
                    // When everything was used, partialBuf becomes an empty array and
                    // partialBufLen 0. Otherwise the tail is copied: with 10 bytes, a 6-byte
                    // packet at 0 and nothing whole after it, bytes 6 to 9 are kept and
                    // partialBufLen is 4.
                    if (offsetIn >= disposeBufLen)
                    {
                        partialBufLen = 0;
                        partialBuf = new byte[0];
                    }
                    else
                    {
                        //最后剩下的数据,处理
                        partialBufLen = disposeBufLen - offsetIn;
                        // Grows partialBuf when the tail is longer than it, which also covers the
                        // zero-length array left by an earlier call.
                        if (partialBufLen > partialBuf.Length)
                        {
                            Array.Resize(ref partialBuf, partialBufLen);
                        }
                        Array.Copy(disposeBuf, offsetIn, partialBuf, 0, partialBufLen);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(">>>>>>>>>>DisposeData异常，信息：", ex);
                }

            }
            catch (Exception e)
            {
                logger.Error(">>>>>>>>>>DisposeData异常@@@@@@@，信息：", e);
            }
        }
        /// <summary>
        /// Hook for subclasses to check that a reply belongs to the request; the ref parameters let
        /// an override swap either package before the reply is delivered.
        /// </summary>
        protected virtual bool MatchRequestReply(ref CommPackageRequestBase request, ref CommPackageReplyBase reply)
        {

            return true;
        }

        /// <summary>
        /// 获取通讯端口
        /// </summary>
        public string CommPortName
		{
			get
			{ 
                // Returns an empty string before initialization and after Terminate.
                if (_port == null)
                    return "";

                return _port.Name;
            }
                
        }


        /// <summary>
        /// Makes checking and setting IsReplyed a single step, so the reply handler, the timeout
        /// path and the no-reply path can each deliver a request's reply only if no other path has
        /// done so.
        /// </summary>
        private object IsReplayLocker = new object();
        private object SelfSerialLocker = new object();
        /// <summary>
        /// Starts at 0, so the first read of SelfSERIALNUM returns 1.
        /// </summary>
        private byte _selfSERIALNUM = 0x00;
        /// <summary>
        /// 通信序列号
        /// </summary>
        public Byte SelfSERIALNUM
        {
            get 
            {
                lock (SelfSerialLocker)
                {
                    // Every read increments and returns the number under a lock, so two threads
                    // never get the same value from the same step. As a byte it wraps to 0 after
                    // 255 in an unchecked context.
                    _selfSERIALNUM++;
                    return _selfSERIALNUM;
                }
            }
        }

        public int BaudRate
        {
            get
            {
                
                // Returns 0 for any device that is not a serial port, including no port at all.
                if (_port != null && _port is SerialPortDevice)
                {
                   return(_port as SerialPortDevice).ComPort.BaudRate;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Runs on the device's DataReceived notifications. It appends the new bytes to what was
        /// left over, parses the whole buffer, then moves the unparsed tail to the front for the
        /// next notification.
        /// </summary>
        protected virtual void SerialDataReceived(object sender, EventArgs e)
        {
            _isReceiving = true;
            DateTime now1 = DateTime.Now;
            try
            {
              
                // BytesToRead is read again below and used as the read size, so bytes that arrive
                // in between wait for the next notification.
                if (_port.BytesToRead > 0)
                {
                    int count = 0;
                    int bytesToRead = _port.BytesToRead;
                    // Grows the buffer to exactly what is needed; for example with 1024 bytes of
                    // capacity, 1000 held and 100 new, it becomes 1100.
                    if (bytesToRead + _alldisposeBufLength > _alldisposeBuf.Length)
                    {
                        System.Array.Resize<byte>(ref _alldisposeBuf, bytesToRead + _alldisposeBufLength);
                    }
                   
                    count = _port.Read(_alldisposeBuf, _alldisposeBufLength, bytesToRead);
                    logger.Debug("  CommProcessorBase@@收到字节，数目：" + count.ToString() + " 内容：" + Converts.ByteArrayToHexString(_alldisposeBuf, _alldisposeBufLength, count));
                    if (count > 0)
                    {
                        _alldisposeBufLength += count;
                        // Reset before parsing so that if DisposeData fails before writing a
                        // remainder, no leftover is carried into the next round.
                        _lastBufLength = 0;
                        logger.Debug("  CommProcessorBase@@待解析字节，数目：" + _alldisposeBufLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(_alldisposeBuf, _alldisposeBufLength));
                        // DisposeData copies the leftover into _lastBuf, a separate array, so
                        // moving it back to the front of _alldisposeBuf never copies between
                        // overlapping ranges.
                        DisposeData(_alldisposeBuf, _alldisposeBufLength, ref _lastBuf, ref _lastBufLength);
                        if (_lastBufLength > 0)
                        {
                            logger.Debug("  CommProcessorBase@@将剩余字节复制到接收数组中，数目：" + _lastBufLength.ToString() + " 内容：" + Converts.ByteArrayToHexString(_lastBuf, _lastBufLength));
                            Array.Copy(_lastBuf, _alldisposeBuf, _lastBufLength);
                        }
                        else
                        {
                            _lastBufLength = 0;
                        }
                        // From here on only the leftover counts as buffered data, and the next
                        // read appends after it.
                        _alldisposeBufLength = _lastBufLength;
                    }
                }
                logger.Debug(string.Format("CommProcessorBase@@收到字节，SerialDataReceived,OutLock 使用时间 {0}", (DateTime.Now.Subtract(now1).TotalSeconds)));
            }
            catch (Exception er)
            {
                logger.Error(">>>>>>>>>>CommProcessorBase@@OnRecieve串口接收数据异常，信息：",er);
            }
            // Cleared even after an exception, because the catch above swallows it; CloseComm
            // waits on this flag.
            _isReceiving = false;
        }     
        ////////////////////////////////userver特有/////////////////////////////////

        /// <summary>
        /// 获得控制卡是否支持自定义
        /// </summary>
        /// <returns></returns>
        public bool GetIsSupportCustom()
        {
            // Forwards to the Userver controller; any other device reports no custom support.
            if (_port is UserverHttpController)
            {
                return (_port as UserverHttpController).GetIsSupportCustom();
            }
            return false;
        }
         /// <summary>
        /// 获得系统信息
        /// </summary>
        /// <returns></returns>
        public string GetCustomInfo()
        {
            if (_port is UserverHttpController)
            {
                return (_port as UserverHttpController).GetCustomInfo();
            }
            return null;
        }
    }
}
