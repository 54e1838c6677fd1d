/*
 * Acts as the client side of a window-message link to a separate server process, whose window is
 * found by its title. Commands go into a queue that a background send thread delivers in order.
 * Replies reach a hidden form, whose handler updates registration state and the equipment table or
 * queues request replies for a second background thread. That thread matches replies to
 * outstanding requests by serial number and runs their callbacks. A timer handshakes with the
 * server while registered. Callers run Initalize, then Register, then requests, then UnRegister
 * and Terminate, because Initalize creates the threads, timer and window the others use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

using System.Windows.Forms;
using System.Threading;

using Nova.Message.Common;

using Nova.Runtime.InteropServices;
using Nova.Process;

using SyveTra.Message.Client;

using SyveTra.GigabitSystem.Log;

namespace SyveTra.Message.Client
{
    public class LCTServerMessageProxy : ILCTServerBaseProxy
    {
        /// <summary>
        /// Levels accepted by TraceInfo. Every level, OFF included, still writes to the debug
        /// output, and OFF falls through to the info log.
        /// </summary>
        public enum LogProxyLeval
        {
            INFO,
            DEBUG,
            WARN,
            ERROR,
            FATAL,
            OFF
        }

        /// <summary>
        /// Win32 call that adds a message id to the process's message filter so that
        /// lower-integrity processes can send it. AllowMeesageForVistaAbove calls it with flag 1,
        /// which adds rather than removes.
        /// </summary>
        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilter")]
        public static extern bool ChangeWindowMessageFilter(uint msg, int flags);
        #region Imports
        /// <summary>
        /// LoadLibrary, GetProcAddress and FreeLibrary are used only to probe whether user32
        /// exports ChangeWindowMessageFilter before it is called.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        protected static extern IntPtr LoadLibrary(String path);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        protected static extern IntPtr GetProcAddress(IntPtr lib, String funcName);
        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        protected static extern bool FreeLibrary(IntPtr lib);
        #endregion

        /// <summary>
        /// Name and size passed to ShareMemory.Init when ShareMem is first read; 104857600 bytes is
        /// 100 × 1024 × 1024.
        /// </summary>
        protected const string MEMADDR = "LedInfo";
        protected const int MEMSIZE = 104857600; //100m

        /// <summary>
        /// Payload of every register and unRegister command this class sends.
        /// </summary>
        protected string _wndName = "";

        /// <summary>
        /// Title used both by FindWindow and by APIMessage.SendMessage in the send thread.
        /// _serverHandler is the handle found for it, recorded with each request and compared on
        /// every handshake tick to detect a restarted server.
        /// </summary>
        protected string _serverWndName = "";
        protected IntPtr _serverHandler = IntPtr.Zero;
        /// <summary>
        /// Hidden window that receives the server's messages. It is created at construction, shown
        /// and hidden by Initalize, closed and set to null by Terminate, and recreated by the next
        /// Initalize.
        /// </summary>
        protected MessageReceiveForm _msgRecvFrm = new MessageReceiveForm();
        /// <summary>
        /// Handle of the hidden window, captured in Initalize. The send thread passes it as the
        /// sender to APIMessage.SendMessage, and the handshake passes it as lParam.
        /// </summary>
        protected IntPtr _wndHandler = IntPtr.Zero;
        /// <summary>
        /// MessagWndHandler
        /// </summary>
        public IntPtr MessagWndHandler
        {
            get
            {
                // Reads the live form's handle, so it reflects the window created by the latest
                // Initalize.
                return _msgRecvFrm.Handle;
            }
        }

        /// <summary>
        /// 消息窗口名称
        /// </summary>
        protected string _msgWindName = "";
        /// <summary>
        /// Outstanding requests, each paired with the server handle that was current when it was
        /// queued. Entries are found by package serial number and removed when their completion
        /// reply is handled; _requstListObj guards the contents.
        /// </summary>
        protected List<WndPackageBase> _requstList = new List<WndPackageBase>();
        protected object _requstListObj = new object();
        /// <summary>
        /// _cds is the ref argument handed to APIMessage.SendMessage. _recvCDS keeps the last
        /// COPYDATASTRUCT decoded from WM_COPYDATA, and messages 1034 and 174 are handled with that
        /// stored structure.
        /// </summary>
        protected COPYDATASTRUCT _cds;
        protected COPYDATASTRUCT _recvCDS;
        protected Type _cdsType;

        /// <summary>
        /// Queue of request replies. ReceivedMessage and CheckServerRestart fill it, and
        /// NotifyThreadFun drains it in order.
        /// </summary>
        protected List<NotifyStruct> _notifyList = new List<NotifyStruct>();
        protected object _notifyListObj = new object();

        /// <summary>
        /// _bTeminate stops NotifyThreadFun and also makes a second Terminate return at once;
        /// Initalize clears it.
        /// </summary>
        protected Thread _notifyThread = null;
        protected bool _bTeminate = false;
        /// <summary>
        /// Set after each enqueue to wake NotifyThreadFun. An AutoResetEvent releases one wait per
        /// Set, so the thread drains the whole list before waiting again, which handles several
        /// replies queued under one signal.
        /// </summary>
        protected object _notifyListMutexObj = new object();
        protected AutoResetEvent _notifyListAutoResetEvent = new AutoResetEvent(false);

        //发送操作内部缓冲
        protected List<NotifyStruct> _sendList = new List<NotifyStruct>();
        /// <summary>
        /// Guards _sendList, the queue of commands that SendThreadFun sends one at a time in the
        /// order they were added.
        /// </summary>
        protected object _sendListObj = new object();

        /// <summary>
        /// _bSendTeminate stops SendThreadFun; Terminate sets it and Initalize clears it.
        /// </summary>
        protected Thread _sendThread = null;
        protected bool _bSendTeminate = false;
        protected object _sendListMutexObj = new object();
        /// <summary>
        /// Wakes SendThreadFun after SendCommand or SendPackageMessage adds an entry.
        /// </summary>
        protected AutoResetEvent _sendListAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Set by ReceivedMessage on registerReply and unRegisterReply. Register and UnRegister
        /// reset them and poll them in 50 ms steps.
        /// </summary>
        protected ManualResetEvent _registerOverEvent = new ManualResetEvent(false);
        protected ManualResetEvent _unRegisterOverEvent = new ManualResetEvent(false);

        /// <summary>
        /// Periodic handshake timer. It is created stopped by Initalize, started by a
        /// registerReply, and stopped by unregistration, removal notices or repeated handshake
        /// errors. _watch times the resend interval for Register and UnRegister.
        /// </summary>
        protected System.Threading.Timer _handshakeTimer = null;
        protected ShareMemory _shareMem = null;
        protected Stopwatch _watch = new Stopwatch();

        /// <summary>
        /// Server version parsed from the registerReply text. "1.0" makes SendCommonMessage use
        /// message id 174; any other value, empty included, uses 1034.
        /// </summary>
        protected string _ServerVer = "";
#pragma warning disable 169
        // 客户端的注册状态
        protected bool _bRegisted = false;
#pragma warning restore

        /// <summary>
        /// Set true by registerReply and by a successful Register. Set false by unregistration,
        /// removal notices or handshake failure. Every request method returns false while it is
        /// false.
        /// </summary>
        public virtual bool IsRegisted
        {
            get { return _bRegisted; }
        }

        /// <summary>
        /// 共享内存
        /// </summary>
        public ShareMemory ShareMem
        {
            get
            {
                // Created on first access and released by Terminate, so reading it after Terminate
                // opens a new instance.
                if (_shareMem == null)
                {
                    _shareMem = new Nova.Process.ShareMemory();
                    _shareMem.Init(MEMADDR, MEMSIZE);
                }
                return _shareMem;
            }
        }

        //设备表相关变量及属性
        //Dictionary第一个参数为客户端通信端口名称，第二个为EquimentInfo
        protected object _equimentObject = new object();
        /// <summary>
        /// Keyed by communication port name after separator escapes are undone. ParseEquipmentTable
        /// clears and refills it, and ClearEquipmentTable replaces it with a new empty dictionary.
        /// </summary>
        protected Dictionary<string, EquipmentInfo> _equipmentTable = new Dictionary<string, EquipmentInfo>();
        /// <summary>
        /// 设备表
        /// 当连接过服务端时，会显示上次连接过程中读回的设备表内容
        /// </summary>
        public object EquimentObject
        {
            // Callers can lock this object to share the lock that ParseEquipmentTable and
            // ClearEquipmentTable take.
            get { return _equimentObject; }
        }

        /// <summary>
        /// 设备列表表 EquipmentTable
        /// </summary>
        public virtual Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get
            {
                // The lock covers only reading the field. Clearing replaces the instance, so a
                // reference taken earlier keeps the old contents.
                lock (_equimentObject)
                {
                    return _equipmentTable;
                }
            }
        }

        /// <summary>
        /// Handshake period in milliseconds, 30000 by default. A new value takes effect at the next
        /// registerReply, which is where the timer is started with it.
        /// </summary>
        protected int _handshakeServerProviderInterval = 30 * 1000;

        public int HandshakeServerProviderInterval
        {
            get { return _handshakeServerProviderInterval; }
            set { _handshakeServerProviderInterval = value; }
        }

        /// <summary>
        /// 广播数据请求开始事件（不包含本进程数据请求）
        /// </summary>
        public event BeginPackageRequestEventHandler BroadcastBeginRequestEvent = null;
        protected void OnBroadcastBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (BroadcastBeginRequestEvent != null)
            {
                BroadcastBeginRequestEvent(sender, e);
            }
        }

        /// <summary>
        /// 广播数据请求截止事件（不包含本进程数据请求）
        /// </summary>
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent = null;
        /// <summary>
        /// Raised from NotifyThreadFun for completeRequestBroadcastReply, including the synthetic
        /// ones CheckServerRestart queues for requests bound to an old server handle.
        /// </summary>
        protected void OnBroadcastRecvedReply(object sender, CompletePackageRequestEventArgs e)
        {
            if (BroadcastRecvedReplyEvent != null)
            {
                BroadcastRecvedReplyEvent(sender, e);
            }
        }

        /// <summary>
        /// 通知注册失败事件
        /// </summary>
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent = null;
        /// <summary>
        /// Detaches OnReceiveMessage before raising the event, so no server message reaches this
        /// proxy until Register attaches it again. It runs on the window thread for
        /// removeRegisterNotify and on a timer thread for handshake failure.
        /// </summary>
        protected void OnNotifyRegisterErr(object sender, NotifyRegisterErrorEventArgs e)
        {
            TraceInfo("通知注册失败：OnNotifyRegisterErr",LogProxyLeval.OFF);
            if (_msgRecvFrm != null)
            {
                _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
            }
            if (NotifyRegisterErrEvent != null)
            {
                try
                {
                    NotifyRegisterErrEvent(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：OnNotifyRegisterErr:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// 开始通讯端口连接事件
        /// </summary>
        public event ConnectEquipmentEventHandler BeginConnectEquipment = null;
        /// <summary>
        /// Raised on the window thread when beginConnectEquipmentNotify arrives, with the message
        /// text as the port. As in the other raisers here, handler exceptions are logged at FATAL
        /// and swallowed.
        /// </summary>
        protected void OnBeginConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            if (BeginConnectEquipment != null)
            {
                try
                {
                    BeginConnectEquipment(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：OnBeginConnectEquipment:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// 通讯端口连接结束事件
        /// </summary>
        public event ConnectEquipmentEventHandler CompleteConnectEquipment = null;
        /// <summary>
        /// Raised only after completeConnectEquipmentNotify has refreshed the equipment table, so
        /// handlers see the new table.
        /// </summary>
        protected void OnCompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            if (CompleteConnectEquipment != null)
            {
                try
                {
                    CompleteConnectEquipment(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：CompleteConnectEquipment:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// 开始连接设备事件
        /// </summary>
        public event EventHandler BeginConnectAllController = null;
        /// <summary>
        /// Raised for beginConnectAllEquipmentNotify; handlers receive null EventArgs.
        /// </summary>
        protected void OnBeginConnectAllController(object sender, EventArgs e)
        {
            if (BeginConnectAllController != null)
            {
                try
                {
                    BeginConnectAllController(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：OnBeginConnectAllController:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// 完成连接设备事件
        /// </summary>
        public event EventHandler CompleteConnectAllController = null;
        /// <summary>
        /// Raised after completeConnectAllEquipmentNotify has reparsed the whole table; handlers
        /// receive null EventArgs.
        /// </summary>
        protected void OnCompleteConnectAllControllerr(object sender, EventArgs e)
        {
            if (CompleteConnectAllController != null)
            {
                try
                {
                    CompleteConnectAllController(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：CompleteConnectAllController:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// 设备改变事件
        /// </summary>
        public virtual event EventHandler EquipmentChangeEvent = null;
        /// <summary>
        /// Raised after EquipmentChangeNotify reparses the table, even when parsing failed and left
        /// it partly filled or empty.
        /// </summary>
        protected void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            if (EquipmentChangeEvent != null)
            {
                try
                {
                    EquipmentChangeEvent(sender, e);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：EquipmentChangeEvent:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        //服务进程改变事件
        public event EventHandler ServerProcessChanged = null;
        /// <summary>
        /// Called by CheckServerRestart when the server window handle changes, before the send
        /// queue is cleared and stale requests are failed. It runs on the handshake timer's thread.
        /// </summary>
        protected void InvokeServerProcessChanged()
        {
            TraceInfo("服务代理检测进程变更 InvokeServerProcessChanged:", LogProxyLeval.FATAL);
            if (ServerProcessChanged != null)
            {
                try
                {
                    ServerProcessChanged(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    TraceInfo("异常：ServerProcessChanged:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                }
            }
        }

        /// <summary>
        /// Opens the message filter at construction so that the server's messages can reach this
        /// process's windows from a lower-integrity sender.
        /// </summary>
        public LCTServerMessageProxy()
        {
            AllowMeesageForVistaAbove();
        }

        /// <summary>
        /// Restarts both worker threads, creates a stopped handshake timer and shows the hidden
        /// window. It must run before Register, which uses the timer and the window.
        /// </summary>
        public virtual void Initalize()
        {
            LogStackTrace(string.Format("{0},{1}", "Initalize", "开始"));
            // If either worker thread from an earlier Initalize is still alive, Terminate shuts
            // everything down first, so a second pair of threads is not started beside the first.
            if ((_notifyThread != null && _notifyThread.ThreadState != System.Threading.ThreadState.Stopped) ||
                (_sendThread != null && _sendThread.ThreadState != System.Threading.ThreadState.Stopped))
            {
                Terminate();
            }

            _bTeminate = false;
            ThreadStart notifyThreadStart = new ThreadStart(NotifyThreadFun);
            _notifyThread = new Thread(notifyThreadStart);
            _notifyThread.Start();

            _bSendTeminate = false;
            ThreadStart sendThreadStart = new ThreadStart(SendThreadFun);
            _sendThread = new Thread(sendThreadStart);
            _sendThread.Start();

            _handshakeServerProviderErrCount = 0;            
            // Created with infinite due time and period, so it does not tick until a registerReply
            // calls Change.
            _handshakeTimer = new System.Threading.Timer(OnHandshakeServerPrivderCallback, null, Timeout.Infinite, Timeout.Infinite);

            //创建消息窗口
            if (_msgRecvFrm == null)
            {
                _msgRecvFrm = new MessageReceiveForm();
            }
            // Showing the form at zero opacity and then hiding it forces its handle to exist while
            // keeping it off screen. The title comes from _msgWindName.
            _msgRecvFrm.Text = _msgWindName;
            _msgRecvFrm.ShowInTaskbar = false;
            _msgRecvFrm.Opacity = 0;
            _msgRecvFrm.Show();
            _msgRecvFrm.Visible = false;
            _wndHandler = _msgRecvFrm.Handle;
            TraceInfo(string.Format("{0},{1}", "Initalize", "结束"), LogProxyLeval.DEBUG);
        }

        /// <summary>
        /// Stops both worker threads, empties every queue, clears the equipment table, closes
        /// shared memory, disposes the timer and closes the window. Only Initalize can make the
        /// proxy usable again after this.
        /// </summary>
        public virtual void Terminate()
        {
            LogStackTrace(string.Format("{0},{1}", "Terminate", "开始"));
            // A second call returns at once because _bTeminate is already set.
            if (_bTeminate)
            {
                return;
            }

            _bTeminate = true;
            _bSendTeminate = true;
            // Pumps window messages five times with 20 ms sleeps (100 / 5), so replies already
            // posted to the hidden window are handled before the threads stop.
            Delay(100, 5);

            // Signalling after the flags are set wakes a thread blocked on its event, so it sees
            // the flag and returns. A thread that does not finish within one second is aborted.
            lock (_notifyListMutexObj)
            {
                _notifyListAutoResetEvent.Set();
            }
            if (_notifyThread != null)
            {
                if (!_notifyThread.Join(1000))
                {
                    _notifyThread.Abort();
                }
                _notifyThread = null;
            }

            lock (_sendListMutexObj)
            {
                _sendListAutoResetEvent.Set();
            }
            if (_sendThread != null)
            {
                if (!_sendThread.Join(1000))
                {
                    _sendThread.Abort();
                }
                _sendThread = null;
            }

            // Queues are cleared only after both threads have stopped, so no thread is mid-item
            // when its list empties.
            lock (_requstListObj)
            {
                _requstList.Clear();
            }
            lock (_notifyListObj)
            {
                _notifyList.Clear();
            }
            lock (_sendListObj)
            {
                _sendList.Clear();
            }

            //清除设备表
            ClearEquipmentTable();

            if (_shareMem != null)
            {
                _shareMem.Close();
                _shareMem = null;
            }

            // Timer and window are released last. _msgRecvFrm becomes null, which is the condition
            // the DoEvents check in Register watches for.
            _handshakeTimer.Dispose();

            _msgRecvFrm.Close();
            _msgRecvFrm = null;
            TraceInfo(string.Format("{0},{1}", "Terminate", "结束"), LogProxyLeval.DEBUG);
        }

        /// <summary>
        /// Registers with the server window titled serverWndName and waits for registerReply while
        /// pumping window messages; serverVer receives the version parsed from that reply. Returns
        /// false when no reply arrives after three resends or the proxy is terminated during the
        /// wait.
        /// </summary>
        public virtual bool Register(string serverWndName, out string serverVer)
        {
            //根据传参 判断是否需要为通信端口名称前缀 添加生产线标识，多条生产线共用一台lct_505a
            string devIndex = serverWndName.Replace("A7F89E4D-04F4-46a6-9754-A334B3E8FEE5", "");
            // Whatever remains after the fixed marker is removed is treated as a line index. It is
            // removed from the title used for lookup and appended to the register text after
            // "&###&". A title equal to the marker leaves devIndex empty and both strings
            // unchanged.
            if (devIndex.Length > 0)
            {
                serverWndName = serverWndName.Replace(devIndex, "");
            }
            LogStackTrace(string.Format("{0},{1}", "Register", "开始"));
            // An existing registration is ended first, which also detaches OnReceiveMessage before
            // it is attached again below.
            if (_bRegisted)
            {
                UnRegister();
            }

            // Leftover requests, replies and unsent commands from a previous session are dropped
            // so they cannot be matched against the new server.
            lock (_requstListObj)
            {
                _requstList.Clear();
            }
            lock (_notifyListObj)
            {
                _notifyList.Clear();
            }
            lock (_sendListObj)
            {
                _sendList.Clear();
            }

            // Attached before the first send so the registerReply cannot arrive unhandled; the
            // failure paths below detach it again.
            _msgRecvFrm.ReceiveMessage += OnReceiveMessage;

            // Handshakes are paused during registration. Only registerReply restarts them.
            _handshakeTimer.Change(Timeout.Infinite, Timeout.Infinite);

            _serverWndName = serverWndName;
            _bRegisted = false;
            _ServerVer = "";
            serverVer = "";

            long interval = 500;
            int retryCount = 3;
            int retry = 0;

            string sendInfo = _wndName;
            // The handle is looked up once here and recorded with each request; the handshake
            // timer refreshes it later.
            _serverHandler = (IntPtr)APIMessage.FindWindow(null, _serverWndName); //FindWindow 
            if (!string.IsNullOrEmpty(devIndex))
            {
                sendInfo = sendInfo + "&###&" + devIndex;
            }
            // SendCommand only queues the command for SendThreadFun; the reply is awaited below.
            if (!SendCommand(MessageIDs.register, sendInfo, ref _cds))
            {
                _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
                TraceInfo(string.Format("{0},{1}", "Register", "Server:Register时：SendCommand失败，导致注册失败"), LogProxyLeval.DEBUG);
                return false;
            }
            // Start rather than Restart lets elapsed time accumulate across calls. Only
            // differences from startTest are compared, so the earlier total does not matter.
            _watch.Start();
            long startTest = _watch.ElapsedMilliseconds;

            _registerOverEvent.Reset();
            // Waits in 50 ms slices and pumps messages in between, so the hidden window can
            // deliver registerReply on this thread. After more than 500 ms without a reply the
            // command is resent, up to three times: near 550, 1100 and 1650 ms. The next check
            // then sees retry 3 and returns false, about 1.7 s after the first send.
            while (!_registerOverEvent.WaitOne(50, false))
            {
                Application.DoEvents();
                // DoEvents may run a handler that terminates this proxy (its window is gone then).
                if (_msgRecvFrm == null)
                {
                    return false;
                }
                if (retry >= retryCount)
                {
                    _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
                    return false;
                }

                if (_watch.ElapsedMilliseconds - startTest > interval)
                {
                    if (!SendCommand(MessageIDs.register, sendInfo, ref _cds))
                    {
                        _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
                        TraceInfo(string.Format("{0},{1}", "Register", "Server:Register时：SendCommand失败，导致注册失败"), LogProxyLeval.DEBUG);
                        return false;
                    }
                    startTest = _watch.ElapsedMilliseconds;
                    retry++;
                }
            }

            _watch.Stop();
            // By the time the event is set, ReceivedMessage has already set _bRegisted, parsed the
            // equipment table and started the handshake timer.
            _bRegisted = true;
            serverVer = _ServerVer;
            TraceInfo("Register: 返回成功", LogProxyLeval.OFF);
            TraceInfo(string.Format("{0},{1}", "Register", "结束-注册成功"), LogProxyLeval.DEBUG);
            return true;
        }

        /// <summary>
        /// Sends unRegister and waits for unRegisterReply with the same resend scheme as Register,
        /// but with a 200 ms interval and no message pumping. On timeout it returns false with
        /// _bRegisted unchanged and OnReceiveMessage still attached.
        /// </summary>
        public virtual bool UnRegister()
        {
            LogStackTrace(string.Format("{0},{1}", "UnRegister", "开始"));
            // Handshakes stop first so that a tick cannot count missing replies while the
            // unregister is in progress.
            _handshakeTimer.Change(Timeout.Infinite, Timeout.Infinite);

            long interval = 200;
            int retryCount = 3;
            int retry = 0;

            if (!SendCommand(MessageIDs.unRegister, _wndName, ref _cds))
            {
                TraceInfo(string.Format("{0},{1}", "UnRegister", "结束-指令发送失败"), LogProxyLeval.DEBUG);
                return false;
            }
            _watch.Start();
            long startTest = _watch.ElapsedMilliseconds;

            _unRegisterOverEvent.Reset();
            // Resends after more than 200 ms each, up to three times, at about 250, 500 and 750
            // ms; the next check then returns false.
            while (!_unRegisterOverEvent.WaitOne((50), false))
            {
                if (retry >= retryCount)
                {
                    return false;
                }

                if (_watch.ElapsedMilliseconds - startTest > interval)
                {
                    if (!SendCommand(MessageIDs.unRegister, _wndName, ref _cds))
                    {
                        TraceInfo(string.Format("{0},{1}", "UnRegister", "结束-指令发送失败"), LogProxyLeval.DEBUG);
                        return false;
                    }
                    startTest = _watch.ElapsedMilliseconds;
                    retry++;
                }
            }

            // Repeats the reset done for unRegisterReply. OnReceiveMessage is detached last, so no
            // further server messages are handled after it.
            _watch.Stop();
            _bRegisted = false;
            _ServerVer = "";
            //清除设备表
            ClearEquipmentTable();

            //关闭接收消息窗口
            _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
            TraceInfo(string.Format("{0},{1}", "UnRegister", "结束-成功"), LogProxyLeval.DEBUG);
            return true;
        }

        /// <summary>
        /// Asks the server to cancel all pending sends. The result only tells whether the command
        /// was queued, not what the server did.
        /// </summary>
        public virtual bool CancelServerAllSend()
        {
            LogStackTrace(string.Format("{0},{1}", "CancelServerAllSend", "开始"));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "CancelServerAllSend", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendCommand(MessageIDs.cancelServerAllSend, "", ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "CancelServerAllSend", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        /// <summary>
        /// Same as CancelServerAllSend but for one port name, which is passed unchanged as the
        /// payload.
        /// </summary>
        public virtual bool CancelServerSend(string portName)
        {
            LogStackTrace(string.Format("{0},{1}", "CancelServerSend", "开始"));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "CancelServerSend", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendCommand(MessageIDs.cancelServerSend, portName, ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "CancelServerSend", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SetAutoConnectSwitch(bool isOpen)
        {

            LogStackTrace(string.Format("{0},{1},{2}", "SetAutoConnectSwitch", "开始", isOpen));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SetAutoConnectSwitch", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // The switch state travels as bool.ToString(), so the payload is "True" or "False".
            bool result = SendCommand(MessageIDs.setConnectSwitch, isOpen.ToString(), ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "SetAutoConnectSwitch", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool ConnectController()
        {
            LogStackTrace(string.Format("{0},{1},{2}", "ConnectController", "开始", ""));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "ConnectController", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // Completion is not awaited here. The connect-all begin and complete notices handled
            // in ReceivedMessage raise the matching events.
            bool result = SendCommand(MessageIDs.reconnectAllEquipmentRequest, "", ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "ConnectController", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool ConnectController(string port)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "ConnectController", "开始", port));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "ConnectController", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }

            // An empty port is rejected, but null is passed on to SendCommand.
            if (port == "")
            {
                TraceInfo(string.Format("{0},{1}，{2}", "ConnectController", "结束", "端口为空"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendCommand(MessageIDs.reconnectEquipmentRequest, port, ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "ConnectController", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool FindAsyncDeviceByip(string ip)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "FindAsyncDeviceByip", "开始", ip));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "FindAsyncDeviceByip", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }

            if (string.IsNullOrEmpty(ip))
            {
                TraceInfo(string.Format("{0},{1}，{2}", "FindAsyncDeviceByip", "结束", "Ip为空"), LogProxyLeval.DEBUG);
                return false;
            }
            // The address text is queued unchanged as findEquipmentByip after null and empty
            // values are rejected.
            bool result = SendCommand(MessageIDs.findEquipmentByip, ip, ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "FindAsyncDeviceByip", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        /// <summary>
        /// 应答方式请求
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public virtual bool SendRequestOrder(SpecialPackageRequest pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestOrder", "开始", ""));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestOrder", "结束", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // The package serialises itself with MakePackage and is queued as requestOrder. Unlike
            // the Package* requests it is not added to _requstList, so no reply is matched to it
            // here.
            string packInfo =   pack.MakePackage();
            bool result = SendCommand(MessageIDs.requestOrder, packInfo, ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestOrder", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            // Sent synchronously through SendCommonMessage rather than queued. result carries its
            // return value and is 0 when the proxy is not registered.
            LogStackTrace(string.Format("{0},{1},{2}", "SendStartRequestSpecialPacke", "开始", ""));
            if (!_bRegisted)
            {
                result = 0;
                TraceInfo(string.Format("{0},{1}，{2}", "SendStartRequestSpecialPacke", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }

            // The package id fills the upper 16 bits and the timeout the lower ones: ID 3 and
            // TimeOut 500 give 3 × 65536 + 500 = 197108. TimeOut is expected below 65536, since
            // larger values carry into the id bits.
            int wParam = (pack.ID << 16) + pack.TimeOut;
            // The command id goes in the message's wParam and the packed value in lParam.
            result = SendCommonMessage(new IntPtr((int)MessageIDs.startSpecialPacke), new IntPtr(wParam));
            if (result == 1)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendStartRequestSpecialPacke", "结束   true", result), LogProxyLeval.DEBUG);
                return true;
            }
            else
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendStartRequestSpecialPacke", "结束   false", result), LogProxyLeval.DEBUG);
                return false;
            }
        }

        public virtual bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendEndRequestSpecialPacke", "开始", ""));
            if (!_bRegisted)
            {
                result = 0;
                TraceInfo(string.Format("{0},{1}，{2}", "SendEndRequestSpecialPacke", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }

            // Same packing as SendStartRequestSpecialPacke, sent with endSpecialPacke.
            int wParam = (pack.ID << 16) + pack.TimeOut;
            result = SendCommonMessage(new IntPtr((int)MessageIDs.endSpecialPacke), new IntPtr(wParam));
            if (result == 1)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendEndRequestSpecialPacke", "结束   true", result), LogProxyLeval.DEBUG);
                return true;
            }
            else
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendEndRequestSpecialPacke", "结束   false", result), LogProxyLeval.DEBUG);
                return false;
            }
        }


        public virtual bool SendChangebaudRate(string portName, ServerComBaudRateType baudRate)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendChangebaudRate", "开始", portName));
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendChangebaudRate", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }

            int portNum = 1;
            // Drops the first three characters and parses the rest as the port number, so "COM7"
            // gives 7. A non-numeric remainder leaves TryParse's 0, and the name must be at least
            // three characters long.
            string portShortName = portName.Substring(3, portName.Length - 3);
            int.TryParse(portShortName,out portNum);

            // Port number in the top byte and baud rate below it: COM7 at 115200 gives 7 ×
            // 16777216 + 115200 = 117555712, and at 1048576 gives 118489088.
            int wParam = (portNum << 24) + EnumConvertToBaudRate(baudRate);
            int result = SendCommonMessage(new IntPtr((int)MessageIDs.changeBaudRate), new IntPtr(wParam));
            if (result == 1)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendChangebaudRate", "结束   true", result), LogProxyLeval.DEBUG);
                return true;
            }
            else
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendChangebaudRate", "结束   false", result), LogProxyLeval.DEBUG);
                return false;
            }
        }

        public virtual bool SendRequestReadData(PackageRequestReadData pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestReadData", "开始", pack != null ? pack.Tag : "数据包为空"));
            // The read and write request methods share one shape: reject null, reject when
            // unregistered, apply the package's own length rule, then queue it and record it in
            // _requstList through SendPackageMessage.
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadData", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // A positive ReplyDataLength is required for a read.
            if (pack.ReplyDataLength <= 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadData", "结束  false", "ReplyDataLength <= 0"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadData", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestReadFile", "开始", pack != null ? pack.Tag : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadFile", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            if (pack.ReplyDataLength <= 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadFile", "结束  false", "ReplyDataLength <= 0"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadFile", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestReadMemData", "开始", pack != null ? pack.Tag : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadMemData", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            if (pack.ReplyDataLength <= 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadMemData", "结束  false", "ReplyDataLength <= 0"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestReadMemData", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestWriteData", "开始", pack != null ? pack.Tag : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteData", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // Zero-length writes pass; only a negative DataLength is rejected.
            if (pack.DataLength < 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteData", "结束  false", "DataLength < 0"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteData", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestWriteFile", "开始", pack != null ? pack.Tag : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteFile", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // The file must exist and be non-empty at call time. It is only checked here, not
            // read.
            if (!File.Exists(pack.FileNameWithPath))
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteFile", "结束  false", "文件不存在：" + pack.FileNameWithPath), LogProxyLeval.DEBUG);
                return false;
            }
            FileInfo fileInfo = new FileInfo(pack.FileNameWithPath);
            if (fileInfo.Length == 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteFile", "结束  false", "文件长度为0：" + pack.FileNameWithPath), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteFile", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        public virtual bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendRequestWriteMemData", "开始", pack != null ? pack.Tag : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteMemData", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            // As with DataLength, zero passes and only a negative ValidDataLength is rejected.
            if (pack.ValidDataLength < 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteMemData", "结束  false", "ValidDataLength < 0"), LogProxyLeval.DEBUG);
                return false;
            }
            bool result = SendPackageMessage(pack);
            TraceInfo(string.Format("{0},{1}，{2}", "SendRequestWriteMemData", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        /// <summary>
        /// Builds one datagram from all sub-packages. Each sub-package is recorded separately in
        /// _requstList so that its own completion reply can be matched by serial number.
        /// </summary>
        public virtual bool SendCombinationRequest(PackageRequestCombination pack)
        {
            LogStackTrace(string.Format("{0},{1},{2}", "SendCombinationRequest", "开始",
                (pack != null && pack.PackageList != null) ? pack.PackageList.Count.ToString() : "数据包为空"));
            if (pack == null)
            {
                return false;
            }
            if (!_bRegisted)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendCombinationRequest", "结束  false", "未注册"), LogProxyLeval.DEBUG);
                return false;
            }
            if (pack.PackageList == null || pack.PackageList.Count == 0)
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendCombinationRequest", "结束  false", "包为空 或子包为空"), LogProxyLeval.DEBUG);
                return false;
            }
            string datagram;
            if (!pack.MakeCombinationPackageRequest(out datagram))
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendCombinationRequest", "结束  false", "MakeCombinationPackageRequest 失败"), LogProxyLeval.DEBUG);
                return false;
            }
            // An empty datagram counts as failure even when MakeCombinationPackageRequest reported
            // success.
            if (datagram == "")
            {
                TraceInfo(string.Format("{0},{1}，{2}", "SendCombinationRequest", "结束  false", "datagram 为空"), LogProxyLeval.DEBUG);
                return false;
            }
            // Sub-packages are recorded before the command is queued, so a reply cannot arrive
            // before they are in the list.
            lock (_requstListObj)
            {
                for (int i = 0; i < pack.PackageList.Count; i++)
                {
                    _requstList.Add(new WndPackageBase(_serverHandler, pack.PackageList[i]));
                }
            }
            bool result = SendCommand(MessageIDs.requestCombination, datagram, ref _cds);
            TraceInfo(string.Format("{0},{1}，{2}", "SendCombinationRequest", "结束", result), LogProxyLeval.DEBUG);
            return result;
        }

        //使用操作系统消息发送消息
        protected int SendCommonMessage(IntPtr wParam, IntPtr lParam)
        {
            // 检查接受消息窗口是否关闭
            if (APIMessage.IsWindow((int)_serverHandler)==0)
            {
                // No message is sent when the stored server handle no longer names a window; the
                // caller then gets 0.
                return 0;
            }

            // A "1.0" server gets message 174 and every other version gets 1034; OnReceiveMessage
            // accepts both ids for incoming notices.
            int msgId = 174;

            switch (_ServerVer)
            {
                case "1.0":
                    msgId = 174;
                    break;
                default:
                    msgId = 1034;
                    break;
            }

            IntPtr result = IntPtr.Zero;
            // Blocks for at most 500 ms. With SMTO_NORMAL the calling thread is not prevented from
            // processing other requests while it waits.
            IntPtr resultMessage = ApiMessageHelper.SendMessageTimeout(_serverHandler,
                                                                       (uint)msgId,
                                                                       wParam,
                                                                       lParam,
                                                                       SendMessageTimeoutFlags.SMTO_NORMAL,
                                                                       500,
                                                                       out result);
            TraceInfo(string.Format("发送消息-CommonMessageAPI.SendMessage：MsgID-{0}，wParam-{1},lParam-{2}",
                                        msgId.ToString(), ((MessageIDs)(wParam.ToInt32())).ToString(), lParam.ToString(),
                                        resultMessage.ToInt32()), LogProxyLeval.OFF);

            if (resultMessage == IntPtr.Zero)
            {
                return 1;
            }
            else
            {
                return 1;
            }
        }

        //放入发送队列，由发送线程发送
        protected bool SendCommand(MessageIDs msgId, string para, ref COPYDATASTRUCT cds)
        {
            // Only queues the command. It returns true once the entry is added, and any delivery
            // error is logged by SendThreadFun rather than reported here.
            lock (_sendListObj)
            {
                _sendList.Add(new NotifyStruct(msgId, para) { Packe = null });
            }

            // The event is set under _sendListMutexObj, the same lock the send thread takes before
            // deciding whether the queue is empty.
            lock (_sendListMutexObj)
            {
                _sendListAutoResetEvent.Set();
            }
            return true;
        }

        //放入发送队列，由发送线程发送
        protected bool SendPackageMessage(PackageBase package)
        {
            // Unlike SendCommand, the entry carries the package itself. The package is recorded in
            // _requstList with the server handle current at this moment, which CheckServerRestart
            // later compares.
            MessageIDs msgId;
            string sendInfo;
            ParseSendPackageInfo(package, out msgId, out sendInfo);

            lock (_sendListObj)
            {
                _sendList.Add(new NotifyStruct(msgId, sendInfo) { Packe = package });
            }

            lock (_requstListObj)
            {
                _requstList.Add(new WndPackageBase(_serverHandler, package));
            }

            lock (_sendListMutexObj)
            {
                _sendListAutoResetEvent.Set();
            }
            return true;
        }

        /// <summary>
        /// 通知消息
        /// </summary>
        protected int OnReceiveMessage(object sender, ReceiveMessageEventArgs e)
        {
            // WM_COPYDATA carries a COPYDATASTRUCT in lParam, which is decoded and kept in
            // _recvCDS. Messages 1034 and 174 carry only a notice type in wParam and use the last
            // decoded structure. In each case wParam selects the notice; any other message returns
            // 0.
            switch (e.M.Msg)
            {
                case 74: // WM_COPYDATA
                    // GetLParam needs the structure type, which is taken from the existing
                    // _recvCDS value.
                    _cdsType = _recvCDS.GetType();
                    _recvCDS = (COPYDATASTRUCT)e.M.GetLParam(_cdsType);
                    return ReceivedMessage((int)e.M.WParam, _recvCDS);
                case 1034:
                    return ReceivedMessage((int)e.M.WParam, _recvCDS);
                case 174:
                    return ReceivedMessage((int)e.M.WParam, _recvCDS);
            }
            return 0;
        }

        /// <summary>
        /// Dispatches a notice by type. Registration replies and removals change state here on the
        /// window thread, connection notices update the equipment table and raise events, and
        /// request replies are queued for NotifyThreadFun. Handled types return 1 and unknown types
        /// return 0.
        /// </summary>
        protected int ReceivedMessage(int msgPara, COPYDATASTRUCT cds)
        {
            int returnVal = 1;
            TraceInfo(string.Format("接收消息:NotifyTypes-{0}-{1}", ((NotifyTypes)msgPara).ToString(), cds.lpData),LogProxyLeval.OFF);
            switch (msgPara)
            {
                case (int)NotifyTypes.registerReply:
                    _bRegisted = true;
                    _registerOverEvent.Set();

                    // The reply text is the equipment table, a PACKAGE_SEPARATOR, and then the
                    // server version after the last separator. With no separator the version stays
                    // empty.
                    int i = cds.lpData.LastIndexOf(PackageBase.PACKAGE_SEPARATOR);
                    if (i >= 0)
                    {
                        _ServerVer = cds.lpData.Substring(i + 1, cds.lpData.Length - i - 1);
                    }
                    else
                    {
                        _ServerVer = "";
                    }
                    // A parse failure is logged but does not undo the registration.
                    if (!ParseEquipmentTable(cds.lpData.Substring(0, i)))
                    {
                        TraceInfo("收到的数据解析出错：" + cds.lpData, LogProxyLeval.ERROR);
                    }

                    //启动握手计数器
                    _handshakeServerProviderFlag = true;
                    _handshakeServerProviderErrCount = 0;
                    _handshakeTimer.Change(0, _handshakeServerProviderInterval);
                    return returnVal;

                // Stops handshakes, marks the proxy unregistered, wakes UnRegister and empties the
                // equipment table.
                case (int)NotifyTypes.unRegisterReply:
                    //结束握手计数器
                    _handshakeTimer.Change(Timeout.Infinite, Timeout.Infinite);

                    _bRegisted = false;
                    _unRegisterOverEvent.Set();
                    _ServerVer = "";
                    //清除设备表
                    ClearEquipmentTable();
                    return returnVal;

                // Both notices end the registration. CheckServerRestart with a zero handle only
                // clears the stored server handle, because a zero new handle never counts as a
                // restart.
                case (int)NotifyTypes.notRegisterNotify:
                case (int)NotifyTypes.removeRegisterNotify:
                    //结束握手计数器
                    _handshakeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    // The notice number is looked up as a MessageIDs name, and that name becomes
                    // the text given to NotifyRegisterErrEvent.
                    string typeStr = ((MessageIDs)Enum.Parse(typeof(MessageIDs), msgPara.ToString())).ToString();
                    _bRegisted = false;
                    _ServerVer = "";

                    CheckServerRestart((IntPtr)0);
                    ClearEquipmentTable();
                    // Only removeRegisterNotify raises NotifyRegisterErrEvent. A registration error
                    // just resets the state and leaves Register to time out.
                    if (msgPara == (int)NotifyTypes.removeRegisterNotify)
                    {
                        OnNotifyRegisterErr(this, new NotifyRegisterErrorEventArgs(typeStr));
                    }
                    return returnVal;

                // Clearing the error count and setting the flag tell the next timer tick that the
                // server answered during this interval.
                case (int)NotifyTypes.handshakeServerProviderReply:
                    //收到服务器的LCT注册成功会触发handshakeServerProviderReply,将计数清零，重新计时
                    _handshakeServerProviderFlag = true;
                    _handshakeServerProviderErrCount = 0;
                    return returnVal;

                // Nova.Message.Common.NotifyTypes has no notification of a newly connected
                // asynchronous device (ASYNC_DEV_CONNECT_NEW), so there is no case to answer it.
                // case (int)NotifyTypes.ASYNC_DEV_CONNECT_NEW:
                //     return returnVal;

                case (int)NotifyTypes.beginConnectEquipmentNotify:
                    OnBeginConnectEquipment(this, new ConnectEquipmentEventArgs(cds.lpData));
                    return returnVal;

                case (int)NotifyTypes.completeConnectEquipmentNotify:
                    // The text is the port name, a PACKAGE_SEPARATOR, then the table. With the
                    // separator at index 0 or absent the port stays empty; when it is absent, the
                    // whole text is parsed as the table.
                    int index2 = cds.lpData.IndexOf(PackageBase.PACKAGE_SEPARATOR);
                    string commPort = "";
                    if (index2 > 0)
                    {
                        commPort = cds.lpData.Substring(0, index2);
                    }

                    if (!ParseEquipmentTable(cds.lpData.Substring(index2 + 1, cds.lpData.Length - index2 - 1)))
                    {
                        TraceInfo("收到的数据解析出错：" + cds.lpData, LogProxyLeval.ERROR);
                    }
                    OnCompleteConnectEquipment(this, new ConnectEquipmentEventArgs(commPort));
                    return returnVal;

                case (int)NotifyTypes.beginConnectAllEquipmentNotify:
                    OnBeginConnectAllController(this, null);
                    return returnVal;

                case (int)NotifyTypes.EquipmentChangeNotify:
                    if (!ParseEquipmentTable(cds.lpData))
                    {
                        TraceInfo("收到的数据解析出错：" + cds.lpData, LogProxyLeval.ERROR);
                    }
                    OnEquipmentChangeEvent(this, null);
                    return returnVal;
                case (int)NotifyTypes.completeConnectAllEquipmentNotify:

                    if (!ParseEquipmentTable(cds.lpData))
                    {
                        TraceInfo("收到的数据解析出错：" + cds.lpData, LogProxyLeval.ERROR);
                    }
                    OnCompleteConnectAllControllerr(this, null);
                    return returnVal;

                case (int)NotifyTypes.completeRequestReadData:
                case (int)NotifyTypes.completeRequestReadFile:
                case (int)NotifyTypes.completeRequestReadMemData:
                case (int)NotifyTypes.completeRequestWriteData:
                case (int)NotifyTypes.completeRequestWriteFile:
                case (int)NotifyTypes.completeRequestWriteMemData:
                case (int)NotifyTypes.completeRequestBroadcastReply:
                case (int)NotifyTypes.beginRequestReply:
                case (int)NotifyTypes.beginRequestBroadcastReply:

                    // Request replies go to NotifyThreadFun with their text and dwData, so package
                    // callbacks run on that thread in arrival order rather than on the window
                    // thread.
                    NotifyTypes notifyType = (NotifyTypes)Enum.Parse(typeof(NotifyTypes), msgPara.ToString());

                    lock (_notifyListObj)
                    {
                        _notifyList.Add(new NotifyStruct(notifyType, cds.lpData,cds.dwData));
                    }

                    lock (_notifyListMutexObj)
                    {
                        _notifyListAutoResetEvent.Set();
                    }
                    return returnVal;

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Sends queued commands one at a time to the server window. The head entry stays in the
        /// list while it is sent and is removed afterwards, so new commands can be appended
        /// meanwhile and each is sent once, in order.
        /// </summary>
        protected virtual void SendThreadFun()
        {
            //发送消息到外界关联窗口
            int msgId = 0;
            string dataInfo = "";
            while (!_bSendTeminate)
            {
                // Blocks only when the queue looks empty. An entry added between this check and
                // the wait has still set the event, so the wait returns.
                if (_sendList.Count == 0)
                {
                    try
                    {
                        _sendListAutoResetEvent.WaitOne();
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }

                // Termination is checked right after waking, because Terminate sets the flag
                // before setting the event.
                if (_bSendTeminate)
                {
                    return;
                }

                // A wake with an empty queue goes back to the top of the loop to wait again.
                lock (_sendListMutexObj)
                {
                    if (_sendList.Count == 0)
                    {
                        continue;
                    }
                }

                while (_sendList.Count != 0)
                {
                    NotifyStruct sendStruct = null;
                    lock (_sendListObj)
                    {
                        if (_sendList.Count <= 0)
                        {
                            break;
                        }
                        sendStruct = _sendList[0];
                    }

                    if (sendStruct == null)
                    {
                        break;
                    }
                    else
                    {
                        msgId = (int)sendStruct.SendID;
                        dataInfo = sendStruct.Info;
                    }

                    TraceInfo(string.Format("发送消息-APIMessage.SendMessage: MsgID-{0},Info-{1}",sendStruct.SendID.ToString(),dataInfo),LogProxyLeval.OFF);
                    try
                    {
                        // Synchronous send from the hidden window to the server window named by
                        // _serverWndName. The return value is not inspected; exceptions are logged
                        // with the current memory use and a summary of the payload.
                        int bRet = APIMessage.SendMessage(_wndHandler, _serverWndName, msgId, dataInfo, ref _cds);
                    }
                    catch(Exception ex)
                    {

                        TraceInfo("SendThreadFun : 当前系统内存："+GetCurrentProcessMemory(), LogProxyLeval.OFF);
                        TraceInfo("SendThreadFun : ex.Message | " + ex.Message, LogProxyLeval.OFF);
                        if(!string.IsNullOrEmpty(dataInfo))
                        {
                            TraceInfo("异常，解析前 :"+dataInfo, LogProxyLeval.OFF);
                            
                            // Payloads that split into 17 or 19 comma-separated fields get a
                            // summary from fixed positions. Fields 10 and 12 are shown as
                            // operation and description, 7 and 8 as an address pair, and field 17
                            // as the length for 19 fields. Any other count logs only the raw text.
                            string[] dataSplitArr = dataInfo.Split(',');
                            StringBuilder sb = new StringBuilder("异常,解析后:-> ");
                            if(dataSplitArr.Length==17)
                            {
                                sb.Append(string.Format(
                                    " 操作：{0} 描述：{1} 地址 {2}_{3}",
                                    dataSplitArr[10],
                                    dataSplitArr[12],
                                    Convert.ToInt16(dataSplitArr[7]),
                                    Convert.ToInt16(dataSplitArr[8])
                                )
                                );
                            }
                            if (dataSplitArr.Length==19)
                            {
                                sb.Append(string.Format(
                                    " 操作：{0} 描述：{1} 地址 {2}_{3} 长度:{4}",
                                    dataSplitArr[10],
                                    dataSplitArr[12],
                                    Convert.ToInt16(dataSplitArr[7]),
                                    Convert.ToInt16(dataSplitArr[8]),
                                    dataSplitArr[17]));
                            }

                            TraceInfo("SendThreadFun : errMsg | " + sb.ToString(),LogProxyLeval.OFF);
                        }
                    }

                    // On termination the current entry is left in place; Terminate clears the
                    // queue afterwards.
                    if (_bSendTeminate)
                    {
                        break;
                    }

                    lock (_sendListObj)
                    {
                        if (_sendList.Count > 0)
                        {
                            _sendList.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前进程使用物理内存
        /// </summary>
        /// <returns>当前进程所使用的物理内存</returns>
        private string GetCurrentProcessMemory()
        {
            // Reports the process's private memory size divided by 1024 twice: 209715200 bytes
            // gives "200MB", with any fraction dropped.
            System.Diagnostics.Process CurrentProcess = System.Diagnostics.Process.GetCurrentProcess();

            //使用的物理内存大小
            long physicalMemory = CurrentProcess.PrivateMemorySize64;
            for (int i = 0;i < 2; i++)
            {
                physicalMemory = physicalMemory / 1024;
            }
            return physicalMemory + "MB";
        }

        /// <summary>
        /// Handles queued request replies in order. Begin replies call the matching request's
        /// OnBeginRequest and leave it outstanding, typed completions call OnCompletePackageRequest
        /// and remove the request, and broadcasts raise the broadcast events. The head entry is
        /// removed only after it has been processed.
        /// </summary>
        protected void NotifyThreadFun()
        {
            WndPackageBase match = null;
            PackageBase package = null;
            BeginPackageRequestEventArgs aftersarg = null;
            CompletePackageRequestEventArgs sarg = null;
            bool result = false;

            while (!_bTeminate)
            {
                if (_notifyList.Count == 0)
                {
                    try
                    {
                        // Wakes on each Set from ReceivedMessage, CheckServerRestart or Terminate;
                        // the inner loop then drains everything queued.
                        _notifyListAutoResetEvent.WaitOne();
                    }
                    catch (ThreadInterruptedException ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }

                while ((_notifyList.Count != 0) && (!_bTeminate))
                {

                    package = new PackageBase();
                    NotifyStruct notifyStruct = null;
                    lock (_notifyListObj)
                    {
                        notifyStruct = _notifyList[0];
                    }

                    if (notifyStruct == null)
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    switch (notifyStruct.Notify)
                    {
                        case NotifyTypes.beginRequestReply:
                        case NotifyTypes.beginRequestBroadcastReply:
                            package.UnPackageReply(notifyStruct.Info);
                            aftersarg = new BeginPackageRequestEventArgs(package);
                            //如果遇到是开始包需要回应数据和时间通知上层调用
                            if (notifyStruct.Notify == NotifyTypes.beginRequestReply)
                            {
                                // The reply's serial number finds the request, and its UserToken
                                // is copied onto the parsed reply. A reply with no matching
                                // request is dropped without a callback.
                                if (MatchRequest(package.SerialNum, out match))
                                {
                                    package.UserToken = match.Package.UserToken;
                                    try
                                    {
                                        match.Package.OnBeginRequest(this, aftersarg);
                                    }
                                    catch (Exception ex)
                                    {
                                        TraceInfo("NotifyThreadFun:OnBeginRequest:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                                    }
                                }
                            }
                            else if (notifyStruct.Notify == NotifyTypes.beginRequestBroadcastReply)
                            {
                                OnBroadcastBeginRequest(this, aftersarg);
                            }

                            break;

                        case NotifyTypes.completeRequestReadData:
                        case NotifyTypes.completeRequestReadFile:
                        case NotifyTypes.completeRequestReadMemData:
                        case NotifyTypes.completeRequestWriteData:
                        case NotifyTypes.completeRequestWriteFile:
                        case NotifyTypes.completeRequestWriteMemData:
                            package = ParseCompleteRequest(notifyStruct.Info, notifyStruct.Notify);
                            sarg = new CompletePackageRequestEventArgs(package);
                            result = MatchRequest(package.SerialNum, out match);
                            if (result)
                            {
                                package.UserToken = match.Package.UserToken;
                                try
                                {
                                    match.Package.OnCompletePackageRequest(this, sarg);
                                }
                                catch (Exception ex)
                                {
                                    TraceInfo("NotifyThreadFun:OnCompletePackageRequest:" + ex.Message + ":" + ex.StackTrace, LogProxyLeval.FATAL);
                                }
                            }

                            // A matched request is removed only after its callback has returned or
                            // thrown.
                            if (result)
                            {
                                lock (_requstListObj)
                                {
                                    _requstList.Remove(match);
                                }
                            }
                            break;
                        case NotifyTypes.completeRequestBroadcastReply:

                            //1.收到完成消息

                            string notifyPara = "";
                            // The broadcast text is the reply text, a separator, then the
                            // completion type name. The synthetic replies from CheckServerRestart
                            // end with a name such as completeRequestReadData, which picks the
                            // package class.
                            int index = notifyStruct.Info.LastIndexOf(PackageBase.PACKAGE_SEPARATOR);
                            // A broadcast without a separator carries no reply type, so it is
                            // reported with the result failure.
                            if (index < 0)
                            {
                                if (package == null)
                                {
                                    package = new PackageBase();
                                }
                                package.PackResult = PackageResults.failure;
                            }
                            else
                            {
                                notifyPara = notifyStruct.Info.Substring(index + 1, notifyStruct.Info.Length - index - 1);
                                // Enum.Parse requires the suffix to be a NotifyTypes name or
                                // number.
                                NotifyTypes type = (NotifyTypes)Enum.Parse(typeof(NotifyTypes), notifyPara);
                                package = ParseCompleteRequest(notifyStruct.Info.Substring(0, index), type);
                            }
                            sarg = new CompletePackageRequestEventArgs(package);
                            //广播通知上层数据请求已完成
                            OnBroadcastRecvedReply(this, sarg);
                            break;
                    }

                    // On termination the current head is left in place; Terminate clears the list
                    // after the thread ends.
                    if (_bTeminate)
                    {
                        break;
                    }

                    lock (_notifyListObj)
                    {
                        if (_notifyList.Count > 0)
                        {
                            _notifyList.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// _handshakeServerProviderFlag
        /// </summary>
        protected bool _handshakeServerProviderFlag = true;
        /// <summary>
        /// _handshakeServerProviderErrCount
        /// </summary>
        protected int _handshakeServerProviderErrCount = 0;
#pragma warning disable 169
        /// <summary>
        /// Guard for OnHandshakeServerPrivderCallback, holding 1 when no tick is running. A tick
        /// that finds it 0 returns at once, so a slow tick is not overlapped by the next one.
        /// </summary>
        protected int _isUpNowTime = 1;
#pragma warning restore 169
        /// <summary>
        /// Runs on a thread-pool thread each handshake interval. When five errors have accumulated,
        /// it ends the registration the same way a removal notice does, stops the timer and raises
        /// NotifyRegisterErrEvent with the text HandShakeServerProviderErr.
        /// </summary>
        protected void OnHandshakeServerPrivderCallback(object state)
        {
            if (Interlocked.Exchange(ref _isUpNowTime, 0) == 1)
            {
                try
                {
                    try
                    {
                        IntPtr newServerHandler = (IntPtr)APIMessage.FindWindow(null, _serverWndName);
                        // Each tick refreshes the server handle. If the server window has been
                        // recreated under a new handle, outstanding requests bound to the old
                        // handle are failed with messageDisconnect.
                        CheckServerRestart(newServerHandler);

                        // The handshakeServerProviderReply reply sets the flag back to true. If it is
                        // still false from the previous tick, no reply came in a whole interval,
                        // and that only counts as an error when no MarsServerProvider process
                        // exists.
                        if (!_handshakeServerProviderFlag && (!MarsServiceProcessIsExist()))
                        {
                            _handshakeServerProviderErrCount++;
                        }
                        // Cleared before the request is sent; a handshakeServerProviderReply
                        // before the next tick sets it back.
                        _handshakeServerProviderFlag = false;
                        //与CT Server 握手，并判断MarsServerProvider进程是不是不存在
                        if (SendCommonMessage(new IntPtr((int)MessageIDs.handshakeServerProviderRequest), _wndHandler) != 1
                            && !MarsServiceProcessIsExist())
                        {
                            _handshakeServerProviderErrCount++;
                            TraceInfo("发送握手消息失败，握手错误计数器加1，当前握手错误次数：" + _handshakeServerProviderErrCount,LogProxyLeval.ERROR);
                        }
                        // A tick can add up to two errors, so the limit of five is reached after
                        // three to five failing ticks.
                        if (_handshakeServerProviderErrCount >= 5)
                        {
                            TraceInfo("当前握手错误次数：" + _handshakeServerProviderErrCount + "， 通知与服务连接断开！",LogProxyLeval.OFF);
                            // The timer is stopped before the event is raised, so no further tick
                            // runs after this one.
                            _bRegisted = false;
                            CheckServerRestart((IntPtr) 0);
                            ClearEquipmentTable();
                            _ServerVer = "";
                            _handshakeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                            string typeStr = "HandShakeServerProviderErr";
                            TraceInfo("当前握手错误次数：NotifyRegisterErrorEventArgs", LogProxyLeval.OFF);

                            OnNotifyRegisterErr(this, new NotifyRegisterErrorEventArgs(typeStr));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions in a tick go only to the debug output; the finally block
                        // still reopens the guard.
                        Debug.WriteLine(ex.Message);
                    }
                }
                finally
                {
                    Interlocked.Exchange(ref _isUpNowTime, 1);
                }
            }
        }

        /// <summary>
        /// 消息匹配
        /// </summary>
        /// <returns></returns>
        protected bool MatchRequest(uint sn, out WndPackageBase request)
        {
            request = null;
            lock (_requstListObj)
            {
                // Linear search in insertion order that returns the first request with the serial
                // number, so among duplicates the earliest one is matched first.
                foreach (WndPackageBase temp in _requstList)
                {
                    if (temp.Package.SerialNum == sn)
                    {
                        request = temp;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 返回通知拆解
        /// </summary>
        /// <returns></returns>
        protected PackageBase ParseCompleteRequest(string info, NotifyTypes id)
        {
            // An unknown completion type leaves a plain PackageBase, which UnPackageReply still
            // fills.
            PackageBase package = new PackageBase();
            switch (id)
            {
                case NotifyTypes.completeRequestReadData:
                    package = new PackageRequestReadData();
                    break;
                case NotifyTypes.completeRequestReadFile:
                    package = new PackageRequestReadFile();
                    break;
                case NotifyTypes.completeRequestReadMemData:
                    package = new PackageRequestReadMemData();
                    break;
                case NotifyTypes.completeRequestWriteData:
                    package = new PackageRequestWriteData();
                    break;
                case NotifyTypes.completeRequestWriteFile:
                    package = new PackageRequestWriteFile();
                    break;
                case NotifyTypes.completeRequestWriteMemData:
                    package = new PackageRequestWriteMemData();
                    break;
            }

            package.UnPackageReply(info);

            return package;
        }

        /// <summary>
        /// 解析字符串并填充设备表
        /// </summary>
        /// <param name="strInfo">设备信息</param>
        /// <returns></returns>
        protected bool ParseEquipmentTable(string strInfo)
        {
            // Rebuilds the table from entries separated by PACKAGE_SEPARATOR. Each entry is tried
            // as XML for EquipmentInfoMsg; otherwise it is split by DATA_SEPARATOR into port,
            // module id and type count. Empty input leaves a new empty table and returns false,
            // and an exception returns false with the entries parsed so far.
            lock (_equimentObject)
            {

                try
                {
                    if (strInfo == "")
                    {
                        _equipmentTable = null;
                        _equipmentTable = new Dictionary<string, EquipmentInfo>();
                        return false;
                    }
                    string[] perInfo = strInfo.Split(PackageBase.PACKAGE_SEPARATOR);
                    if (perInfo.Length == 0)
                    {
                        _equipmentTable = null;
                        _equipmentTable = new Dictionary<string, EquipmentInfo>();
                        return false;
                    }

                    if (_equipmentTable == null)
                    {
                        _equipmentTable = new Dictionary<string, EquipmentInfo>();
                    }
                    _equipmentTable.Clear();

                    EquipmentInfoMsg equipInfoMsg = null;
                    for (int i = 0; i < perInfo.Length; i++)
                    {
                        string[] equipProperty = null;
                        equipInfoMsg = CommonMethed.DeserializeXml<EquipmentInfoMsg>(perInfo[i]);
                        
                        if (equipInfoMsg != null)
                        {
                            equipProperty = new string[] { equipInfoMsg.CommPort, equipInfoMsg.ModuleID.ToString(), equipInfoMsg.EquipTypeCount.ToString() };
                        }
                        else
                        {
                            equipProperty = perInfo[i].Split(PackageBase.DATA_SEPARATOR);
                        }
                        // Entries with fewer than three fields are skipped without logging.
                        if (equipProperty.Length < 3)
                        {
                            continue;
                        }
                        // Escaped separators in the port name are restored, so the key is the real
                        // port name.
                        string key = equipProperty[0];
                        key = key.Replace(PackageBase.PACKAGE_SEPARATOR_ESCAPE, PackageBase.PACKAGE_SEPARATOR.ToString());
                        key = key.Replace(PackageBase.DATA_SEPARATOR_ESCAPE, PackageBase.DATA_SEPARATOR.ToString());
                        // A repeated port updates the existing entry, so the last occurrence wins.
                        if (!_equipmentTable.ContainsKey(key))
                        {
                            _equipmentTable.Add(key, new EquipmentInfo());
                        }
                        // ushort.Parse and Int32.Parse throw on bad numbers, which the catch turns
                        // into a false return with a partly filled table.
                        _equipmentTable[key].ModuleID = ushort.Parse(equipProperty[1]);
                        _equipmentTable[key].EquipTypeCount = Int32.Parse(equipProperty[2]);
                        // Only XML entries carry sender details; plain entries leave those fields
                        // as a new EquipmentInfo has them.
                        if (equipInfoMsg != null)
                        {
                            _equipmentTable[key].FirstSenderSN = equipInfoMsg.FirstSenderSN;
                            _equipmentTable[key].SenderName = equipInfoMsg.SenderName;
                            _equipmentTable[key].EquipmentInfoList = equipInfoMsg.EquipmentInfoList;
                            _equipmentTable[key].MaxCommuPackageSize = equipInfoMsg.MaxCommuPackageSize;
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceInfo(string.Format("ParseEquipmentTable >> 客户端更新设备表异常:{0}", ex.Message), LogProxyLeval.ERROR);
                    return false;
                }
            }
            return true;
        }

        protected void ClearEquipmentTable()
        {
            // Replaces the dictionary rather than clearing it, so references obtained earlier
            // through EquipmentTable keep their old contents.
            lock (_equimentObject)
            {
                _equipmentTable = null;
                _equipmentTable = new Dictionary<string, EquipmentInfo>();
            }
        }

        /// <summary>
        /// CheckServerRestart
        /// </summary>
        /// <param name="newServerHandler"></param>
        protected void CheckServerRestart(IntPtr newServerHandler)
        {
            TraceInfo("OnHandshakeServerPrivderCallback: 老句柄" + _serverHandler + "，新句柄" + newServerHandler,LogProxyLeval.ERROR);
            // Counts as a restart only when the old and new handles are both non-zero and
            // different. A zero new handle, as passed when registration ends, just clears the
            // stored handle below.
            if (_serverHandler != (IntPtr)0 && _serverHandler != newServerHandler && newServerHandler != (IntPtr)0)
            {
                //Server进程句柄变更
                InvokeServerProcessChanged();

                //清空发送队列
                lock (_sendListObj)
                {
                    // Commands still queued for the old server are dropped.
                    _sendList.Clear();
                }

                //删除老句柄的请求消息
                lock (_requstListObj)
                {
                    // Each request bound to the old handle is marked messageDisconnect and turned
                    // into replies built from its own contents. The entries stay in _requstList
                    // until NotifyThreadFun matches and removes them.
                    for (int i = 0; i < _requstList.Count; i++)
                    {
                        if (_requstList[i].WndHandle == _serverHandler)
                        {
                            //发通知消息用于让上层退出超时等待
                            _requstList[i].Package.PackResult = PackageResults.messageDisconnect;
                            NotifyTypes type;
                            string info;
                            ParsePackageInfo(_requstList[i].Package, out type, out info);
                            lock (_notifyListObj)
                            {
                                // Each stale request produces two notifications. The first is a
                                // broadcast whose text carries the reply type after the final
                                // PACKAGE_SEPARATOR, which is the form NotifyThreadFun splits on.
                                // The second is a typed reply that is matched by serial number, so
                                // the caller waiting on that request completes with messageDisconnect.
                                _notifyList.Add(new NotifyStruct(NotifyTypes.completeRequestBroadcastReply, info + PackageBase.PACKAGE_SEPARATOR + type.ToString(), _serverHandler));
                                _notifyList.Add(new NotifyStruct(type, info, _serverHandler));
                            }

                            lock (_notifyListMutexObj)
                            {
                                _notifyListAutoResetEvent.Set();
                            }
                        }
                    }
                }
            }
            // Stores the new handle, so requests queued after this record the current one.
            _serverHandler = newServerHandler;
        }

        /// <summary>
        /// Maps a request package to its command id and request text. A package that is neither
        /// read nor write, or has an unknown sub-type, gives requestReadData with empty text.
        /// </summary>
        protected void ParseSendPackageInfo(PackageBase package, out MessageIDs id, out string sendInfo)
        {
            id = MessageIDs.requestReadData;
            sendInfo = "";
            //先解析类型
            if (package.PackageType == PackTypes.read)
            {
                PackageRequestRead request = (PackageRequestRead)package;
                switch (request.ReadType)
                {
                    case ReadTypes.data:
                        id = MessageIDs.requestReadData;
                        sendInfo = ((PackageRequestReadData)request).MakePackageRequest();
                        break;
                    case ReadTypes.file:
                        id = MessageIDs.requestReadFile;
                        sendInfo = ((PackageRequestReadFile)request).MakePackageRequest();
                        break;
                    case ReadTypes.memData:
                        id = MessageIDs.requestReadMemData;
                        sendInfo = ((PackageRequestReadMemData)request).MakePackageRequest();
                        break;
                }
            }
            else if (package.PackageType == PackTypes.write)
            {
                PackageRequestWrite request = (PackageRequestWrite)package;
                switch (request.WriteType)
                {
                    case WriteTypes.data:
                        id = MessageIDs.requestWriteData;
                        sendInfo = ((PackageRequestWriteData)request).MakePackageRequest();
                        break;
                    case WriteTypes.file:
                        id = MessageIDs.requestWriteFile;
                        sendInfo = ((PackageRequestWriteFile)request).MakePackageRequest();
                        break;
                    case WriteTypes.memData:
                        id = MessageIDs.requestWriteMemData;
                        sendInfo = ((PackageRequestWriteMemData)request).MakePackageRequest();
                        break;


                }
            }
        }

        /// <summary>
        /// Counterpart of ParseSendPackageInfo that gives the completion type and reply text for a
        /// request, used by CheckServerRestart to build replies. Unknown types give
        /// completeRequestBroadcastReply with empty text.
        /// </summary>
        protected void ParsePackageInfo(PackageBase package, out NotifyTypes type, out string packInfo)
        {
            type = NotifyTypes.completeRequestBroadcastReply;
            packInfo = "";
            //先解析类型
            if (package.PackageType == PackTypes.read)
            {
                PackageRequestRead request = (PackageRequestRead)package;
                switch (request.ReadType)
                {
                    case ReadTypes.data:
                        type = NotifyTypes.completeRequestReadData;
                        packInfo = ((PackageRequestReadData)request).MakePackageReply();
                        break;
                    case ReadTypes.file:
                        type = NotifyTypes.completeRequestReadFile;
                        packInfo = ((PackageRequestReadFile)request).MakePackageReply();
                        break;
                    case ReadTypes.memData:
                        type = NotifyTypes.completeRequestReadMemData;
                        packInfo = ((PackageRequestReadMemData)request).MakePackageReply();
                        break;
                }
            }
            else if (package.PackageType == PackTypes.write)
            {
                PackageRequestWrite request = (PackageRequestWrite)package;
                switch (request.WriteType)
                {
                    case WriteTypes.data:
                        type = NotifyTypes.completeRequestWriteData;
                        packInfo = ((PackageRequestWriteData)request).MakePackageReply();
                        break;
                    case WriteTypes.file:
                        type = NotifyTypes.completeRequestWriteFile;
                        packInfo = ((PackageRequestWriteFile)request).MakePackageReply();
                        break;
                    case WriteTypes.memData:
                        type = NotifyTypes.completeRequestWriteMemData;
                        packInfo = ((PackageRequestWriteMemData)request).MakePackageReply();
                        break;

                }
            }
        }

        /// <summary>
        /// EnumConvertToBaudRates
        /// </summary>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        protected int EnumConvertToBaudRate(ServerComBaudRateType baudRate)
        {
            // The result goes into the lower 24 bits in SendChangebaudRate; both values fit, since
            // 1048576 is 2^20.
            int convertBaudRate = 115200;
            switch (baudRate)
            {
                // Both the default and unknown values give 115200. Only BT_1Mbps selects
                // 1048576.
                case ServerComBaudRateType.BT_115200bps:
                    convertBaudRate = 115200;
                    break;
                case ServerComBaudRateType.BT_1Mbps:
                    convertBaudRate = 1048576;
                    break;
                default:
                    convertBaudRate = 115200;
                    break;
            }
            return convertBaudRate;
        }


        /// <summary>
        /// LogStackTrace
        /// </summary>
        /// <param name="tag"></param>
        protected void LogStackTrace(string tag)
        {
            // Logs the tag followed by up to five frame names, innermost first. Frame 0 is
            // LogStackTrace itself, so a call from Register logs LogStackTrace, then Register,
            // then its callers.
            StackTrace stackTrace = new StackTrace();
            if (stackTrace.FrameCount > 0)
            {
                StringBuilder lineStr = new StringBuilder();
                lineStr.AppendFormat("{0}：", tag);
                int framesCount = stackTrace.FrameCount;
                //最多遍历5帧
                if (stackTrace.FrameCount > 5)
                {
                    framesCount = 5;
                }
                for (int i = 0; i < framesCount; i++)
                {
                    StackFrame stackFrame = stackTrace.GetFrame(i);
                    System.Reflection.MethodBase method = stackFrame.GetMethod();
                    lineStr.AppendFormat("{0}.{1}->", method.DeclaringType.Name, method.Name);
                }
                TraceInfo("代理方法:" + lineStr.ToString(), LogProxyLeval.DEBUG);
            }
        }

        /// <summary>
        /// MarsServerProvider进程是否存在
        /// </summary>
        /// <returns></returns>
        protected bool MarsServiceProcessIsExist()
        {
            try
            {
                // Looks processes up by name only; any exception from the lookup is treated as no
                // process.
                System.Diagnostics.Process[] pro = System.Diagnostics.Process.GetProcessesByName("MarsServerProvider");
                if(pro != null && pro.Length > 0)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Every message goes to the debug output with the app domain name and managed thread id.
        /// The level then picks the SystemLogCtrl method, with OFF and any unlisted level logged as
        /// Info.
        /// </summary>
        protected void TraceInfo(string info, LogProxyLeval level = LogProxyLeval.OFF)
        {
            Debug.WriteLine(string.Format("[ {0} ] [ LCTServerMessageProxy ] [ Currunt Thread:{1} ] >>>> {2}",
            AppDomain.CurrentDomain.FriendlyName,
            Thread.CurrentThread.ManagedThreadId,
            info));

            switch (level)
            {
                case LogProxyLeval.INFO:
                    SystemLogCtrl.Info(" >> LCTServerMessageProxy >>" + info);
                    break;
                case LogProxyLeval.DEBUG:
                    SystemLogCtrl.Debug(" >> LCTServerMessageProxy >>" + info);
                    break;
                case LogProxyLeval.WARN:
                    SystemLogCtrl.Warn(" >> LCTServerMessageProxy >>" + info);
                    break;
                case LogProxyLeval.ERROR:
                    SystemLogCtrl.Error(" >> LCTServerMessageProxy >>" + info);
                    break;
                case LogProxyLeval.FATAL:
                    SystemLogCtrl.Fatal(" >> LCTServerMessageProxy >>" + info);
                    break;
                default:
                    SystemLogCtrl.Info(" >> LCTServerMessageProxy >>" + info);
                    break;
            }
        }


        /// <summary>
        /// Pumps messages and sleeps in divideCount slices: Delay(100, 5) runs DoEvents and then
        /// sleeps 20 ms, five times. divideCount must be positive, and a total smaller than
        /// divideCount gives zero-length sleeps.
        /// </summary>
        protected void Delay(int millSeconds, int divideCount)
        {
            int interval = millSeconds / divideCount;
            for (int i = 0; i < divideCount; i++)
            {
                Application.DoEvents();
                Thread.Sleep(interval);
            }
        }

        #region 操作系统消息验证

        /// <summary>
        /// Adds WM_COPYDATA (74), messages 1034 and 174, and each NotifyTypes value to the message
        /// filter, after checking that user32 exports ChangeWindowMessageFilter. Without that
        /// export nothing is changed.
        /// </summary>
        protected bool AllowMeesageForVistaAbove()
        {
            bool bConfiged = false;

            #region AllowMeesageForVistaAbove

            IntPtr h = LoadLibrary("user32.dll");

            if (h == IntPtr.Zero)
            {
                return bConfiged = false;
            }
            IntPtr a = GetProcAddress(h, "ChangeWindowMessageFilter");
            if (a == IntPtr.Zero)
            {
                return bConfiged = false;
            }
            else
            {
                //2003/vistaAbove/win7
                ChangeWindowMessageFilter(0x004A, 1);// 74 WM_COPYDATA
                ChangeWindowMessageFilter(1034, 1);
                ChangeWindowMessageFilter(174, 1);
                // Each NotifyTypes value is also added as a message id in its own right.
                foreach (NotifyTypes type in Enum.GetValues(typeof(NotifyTypes)))
                {
                    ChangeWindowMessageFilter((uint)type, 1);
                }
            }

            if (h != IntPtr.Zero)
            {
                FreeLibrary(h);
            }

            #endregion
            return bConfiged;
        }

        #endregion
    }
}
