/*
 * Runs the server end of a window-message link: a hidden form receives client requests as Windows
 * messages, and ReceivedMessage registers clients, switches auto-connect and special-packet state,
 * or turns read and write requests into packages queued for a background send thread.
 * SendLoopNewV3 splits each package into parts and starts every part on the port's TGProcessor
 * with begin and completion callbacks. Those callbacks move data between replies and a buffer, a
 * file or a shared-memory region, and fill in the package's result fields. Most replies to clients
 * go through SendInfo into a notification queue, which NotifyThreadFun drains on a second thread,
 * sending either to the requesting window or to every registered window in _wndTable. Initalize
 * must run before messages arrive; Terminate stops both loops, releases the shared memory and
 * closes the form, and _wndTable is touched by the UI thread and both workers under _wndTableObj.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using System.Threading;
using Nova.Process;
using Nova.Runtime.InteropServices;
using System.Runtime.InteropServices;
using Nova.IO.Port;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Nova.Equipment.Protocol.TGProtocolFramework;
using System.Windows.Forms;
using SyveTra.Message.Server.ControllerProcessor;
using System.Xml.Serialization;

namespace SyveTra.Message.Server
{
    /// <summary>
    /// 服务端中间层主入口
    /// </summary>
    public class LCTServerStub
    {
        /// <summary>
        /// 保存搜索到的设备表和连接状态等信息
        /// </summary>
        public static readonly string STR_SERVERPATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LCT2011\\Server\\";
        //log
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        //消息查看窗口名字与其他表示
        private string _msgWindName = "";

        //应答成功码
        private byte ACK_SUC = 0x00;
        //ID 与 客户端窗口句柄 对应
        // Key is WndHandle
        Dictionary<IntPtr, WndSession> _wndTable = new Dictionary<IntPtr, WndSession>();

        //定时发送设备状态
        private Thread _notifyThread = null;
        //发送数据线程
        private Thread _sendThread = null;
        //线程执行状态
        private bool _bTeminate = false;

        //发送命令的队列
        private AutoResetEvent _sendListAutoResetEvent = new AutoResetEvent(false);
        //发送队列
        private ConcurrentQueue<WndPackageBase> _packQueue = new ConcurrentQueue<WndPackageBase>();
        /// <summary>
        /// Holds packages whose Reserved2 matches the active special-packet id while a special
        /// session runs. SendLoopNewV3 empties this queue before it takes anything from _packQueue,
        /// so these packages overtake normal traffic.
        /// </summary>
        private ConcurrentQueue<WndPackageBase> _spPackQueue = new ConcurrentQueue<WndPackageBase>();
        //服务端通知
        private AutoResetEvent _notigyEvent = new AutoResetEvent(false);
        /// <summary>
        /// Notifications built by SendInfo wait here until NotifyThreadFun delivers them.
        /// _notigyEvent is set after each enqueue, so the thread wakes at once instead of waiting
        /// out its one-second poll.
        /// </summary>
        private ConcurrentQueue<NotifyStruct> _notifyQueue = new ConcurrentQueue<NotifyStruct>();
        /// <summary>
        /// Lock object for every read or change of _wndTable. The UI thread (registration), the
        /// notify thread (delivery and removal) and Terminate all use the table.
        /// </summary>
        private object _wndTableObj = new object();

        //用于跨进程共享内存
        private ShareMemory _shareMem = new ShareMemory();

        //传输结构体
        COPYDATASTRUCT _cds;
        /// <summary>
        /// The last COPYDATASTRUCT unpacked from a WM_COPYDATA message. OnReceiveMessage passes it
        /// again for OLDMESSAGEID and MESSAGEID messages, for which no structure is unpacked, so
        /// those handlers see the previous copy payload.
        /// </summary>
        COPYDATASTRUCT _recvCDS;
        /// <summary>
        /// Type used to marshal the WM_COPYDATA lParam; it is assigned again for every such
        /// message.
        /// </summary>
        private Type _cdsType;
        //发送数据同步
        private Object _cdsObj = new object();

        //CommonDefine.cs内声明的版本号
        string _commonVer = "3.1.1";

        /// <summary>
        /// 请求订单，主要是某个端口需要观察的外部端口设备或自身与外部设备都需要观察
        /// </summary>
        public event RequestOrderEventHandler RequestOrderEvent = null;

        /// <summary>
        /// 请求订单，主要是某个端口需要观察的外部端口设备或自身与外部设备都需要观察
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnRequestOrderEvent(object sender, RequestOrderEventArgs args)
        {
            if (this.RequestOrderEvent != null)
            {
                this.RequestOrderEvent(sender, args);
            }
        }

        /// <summary>
        /// 系统层消息接收
        /// </summary>
        private MessageReceiveForm _msgRecvFrm = new MessageReceiveForm();

        /// <summary>
        /// 控制其他类是否可以使用该类，设置连接是否自动连接
        /// </summary>
        public bool AllowAutoConnect
        {
            get
            {
                return _allowAutoConnect;
            }
            set
            {
                _allowAutoConnect = value;
                // Setting the flag also copies it into the controller processor's
                // AllowCurrReconnect, so reconnect behaviour there follows this switch. If the
                // constructor received no processor, only the local flag changes.
                if (_ctrllerProcessor != null)
                {
                    _ctrllerProcessor.AllowCurrReconnect = value;
                }
            }
        }
        /// <summary>
        /// Starts as true. ReceivedMessage checks it for reconnect requests; special-packet
        /// sessions and requestOrder messages change it through the property so the processor stays
        /// in step.
        /// </summary>
        private bool _allowAutoConnect = true;

        //是否是接收特殊包
        private bool _sendingSpecialPack = false;
        //特殊包中包序标记，表明是哪一类特殊包
        private byte _specialPackID = 0;
        //超时时间
        private ushort _specialTimeOut = 1000;
        //计时器Over多少秒
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        //计时器清空时间
        private int _timeOutCount = Environment.TickCount;
        private ManualResetEvent sendLock = new ManualResetEvent(false);
        /// <summary>
        /// 控制器通讯协议的数据处理类
        /// </summary>
        private ControllerProcessor.ControllerProcessor _ctrllerProcessor;

        //接收数据缓冲区
        private byte[] _readBuf = new byte[4 * 1024 * 1024];

        /// <summary>
        /// 共享内存起始地址与大小1024*1024*100=100M，与客户端相同
        /// </summary>
        private const string MEMADDR = "LedInfo";
        /// <summary>
        /// Size of the shared-memory region opened under MEMADDR (1024*1024*100 bytes).
        /// CompleteRead and WritePart address it at Offset plus part index times MaxPartSize.
        /// </summary>
        private const int MEMSIZE = 1024 * 1024 * 100;
        /// <summary>
        /// Number of failed deliveries in a row after which NotifyThreadFun tells a client it is
        /// unregistered and drops it from _wndTable.
        /// </summary>
        private const int MAXCOUNT = 10;

        /// <summary>
        /// 构造函数，在指定消息窗口中接收消息，在指定窗口中发送消息。
        /// </summary>
        /// <param name="frmName"></param>
        /// <param name="ctrllerProcessor"></param>
        public LCTServerStub(string frmName, ControllerProcessor.ControllerProcessor ctrllerProcessor)
        {
            // Only stores the hidden form's title and the controller processor; no thread, form or
            // shared memory exists until Initalize runs.
            _msgWindName = frmName;
            _ctrllerProcessor = ctrllerProcessor;
        }

        /// <summary>
        /// 设置消息传递环境
        /// </summary>
        public void Initalize()
        {
            //在WIN7下必须使用该方法才可接收消息
            AllowMeesageForVistaAbove();

            // A failed shared-memory open is only logged, so the server still starts. The
            // memory-data paths in CompleteRead and WritePart close and reopen the region on every
            // part anyway.
            try
            {
                //打开共享内存
                _shareMem.Init(MEMADDR, MEMSIZE);
            }
            catch (Exception ex)
            {
                logger.Error(String.Format("初始化内存应用异常"), ex);
            }

            // Clears the stop flag so both loops started below run, even after an earlier
            // Terminate.
            _bTeminate = false;

            //创建数据发送线程
            ThreadStart start1 = new ThreadStart(NotifyThreadFun);
            // SendLoopNewV3 is the only regular consumer of the package queues, so packages are
            // sent one at a time in queue order.
            ThreadStart start2 = new ThreadStart(SendLoopNewV3);
            _sendThread = new Thread(start2);
            //此处发送发包queue的同步采用ready-on-demand，且没有对queue做释放处理，因此当前线程必须设置成后台线程,否则会导致进程结束时出现内存不足
            _sendThread.IsBackground = true;
            // The notify thread is a background thread as well and cannot keep the process alive;
            // Terminate joins it explicitly and aborts it after one second.
            _notifyThread = new Thread(start1);
            _notifyThread.IsBackground = true;
            // Both workers start before the form is shown; until requests arrive they only wait on
            // their events with a one-second timeout.
            _notifyThread.Start();
            _sendThread.Start();

            //用户层创建消息窗体
            if (_msgRecvFrm == null)
            {
                // Terminate sets the form to null, so a later Initalize builds a new one here.
                _msgRecvFrm = new MessageReceiveForm();
            }
            // The hidden form's title is the name given to the constructor.
            _msgRecvFrm.Text = _msgWindName;
            _msgRecvFrm.ShowInTaskbar = false;
            // Zero opacity, no taskbar entry and Visible set to false right after Show keep the
            // form off screen, while its window handle still exists to receive messages.
            _msgRecvFrm.Opacity = 0;

            _msgRecvFrm.Show();
            _msgRecvFrm.Visible = false;
            //关联消息窗体消息接收的函数
            if (_timer == null)
            {
                _timer = new System.Windows.Forms.Timer();
            }
            // Timer_Tick ends a special-packet session that has run past its timeout. The timer
            // itself stays disabled until a startSpecialPacke message turns it on.
            _timer.Tick += new EventHandler(this.Timer_Tick);
            // From here on, every message the hidden form receives goes to OnReceiveMessage on the
            // UI thread.
            _msgRecvFrm.ReceiveMessage += OnReceiveMessage;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Terminate()
        {
            //结束线程,设置标记,线程内不可以存在其他后台函数UI交互会判别参数是否为null,造成卡死
            _bTeminate = true;

            // Waits about 100 ms in five 20 ms steps and pumps pending window messages at each
            // step, giving both loops time to see the stop flag.
            Delay(100, 5);

            // Each registered client is told directly through SendCommand that its registration is
            // gone, because the notify thread is stopping and would not deliver a queued notice.
            // The table is emptied afterwards under the same lock.
            lock (_wndTableObj)
            {
                WndSession[] nWnds = new WndSession[_wndTable.Values.Count];
                _wndTable.Values.CopyTo(nWnds, 0);
                for (int i = 0; i < nWnds.Length; i++)
                {
                    SendCommand(nWnds[i].WndHandle, nWnds[i].WndName, (int)NotifyTypes.removeRegisterNotify, "", ref _cds);
                }
                _wndTable.Clear();
            }
            //使线程继续
            _sendListAutoResetEvent.Set();

            //等待线程结束1秒
            if (_notifyThread != null)
            {
                // The notify thread gets one second to leave its loop and is aborted otherwise.
                // The send thread is a background thread and is not joined here.
                if (!_notifyThread.Join(1000))
                {
                    _notifyThread.Abort();
                }
                _notifyThread = null;
            }

            try
            {
                //关闭共享内存，删除共享内存文件映射对象
                _shareMem.Close();
            }
            catch (Exception ex)
            {
                logger.Error(String.Format("关闭内存应用异常"), ex);
            }

            // The handler is removed before the form closes, so no message is handled after
            // shutdown. The field is cleared so that Initalize can build a new form.
            _msgRecvFrm.ReceiveMessage -= OnReceiveMessage;
            _msgRecvFrm.Close();
            _msgRecvFrm = null;
        }


        /// <summary>
        /// 通知客户端已经开始连接指定通讯口
        /// </summary>
        /// <param name="port">通讯口名称</param>
        /// <param name="wnHandle">客户端窗体</param>
        public void SendBeginConnectEquipment(string port, IntPtr wnHandle)
        {
            // SendInfo queues the notice only while at least one client is registered. The payload
            // is just the port name.
            SendInfo(NotifyTypes.beginConnectEquipmentNotify, port, wnHandle);

            this.logger.DebugFormat("Mars【{0}】连接通讯口开始【{1}】", wnHandle, port);
        }

        /// <summary>
        /// 通知客户端连接指定的通讯完成
        /// </summary>
        /// <param name="port"></param>
        /// <param name="wnHandle"></param>
        public void SendCompleteConnectEquipment(string port, IntPtr wnHandle)
        {
            // The payload is the port name, a PACKAGE_SEPARATOR, then the serialized equipment
            // table. NotifyThreadFun relies on this layout: for Lite clients it keeps the text
            // before the first separator and rebuilds the rest.
            string info = port + PackageBase.PACKAGE_SEPARATOR + SerializationEquipmentTable2(wnHandle);
            SendInfo(NotifyTypes.completeConnectEquipmentNotify, info, wnHandle);

            this.logger.DebugFormat("Mars【{0}】连接通讯口完成【{1}】数据【{2}】", wnHandle, port, info);
        }
        /// <summary>
        /// 通知客户端开始连接所有的通讯口
        /// </summary>
        /// <param name="wnHandle"></param>
        public void SendBeginConnectAllEquipment(IntPtr wnHandle)
        {
            // Empty payload; the notification type alone tells the client that a search of all
            // ports has started.
            SendInfo(NotifyTypes.beginConnectAllEquipmentNotify, "", wnHandle);
            this.logger.DebugFormat("Mars【{0}】连接所有通讯口开始", wnHandle);
        }
        /// <summary>
        /// 通知客户端已经连接完毕所有的通讯口
        /// </summary>
        /// <param name="wnHandle"></param>
        public void SendCompleteConnectAllEquipment(IntPtr wnHandle)
        {
            // The payload is the whole current equipment table, built as in
            // SerializationEquipmentTable2, so the client can refresh its full list.
            string info = SerializationEquipmentTable2(wnHandle);
            SendInfo(NotifyTypes.completeConnectAllEquipmentNotify, info, wnHandle);

            this.logger.DebugFormat("Mars【{0}】连接所有通讯口完成【{1}】数据【{2}】", wnHandle, _ctrllerProcessor.EquipmentTable.Count, info);
        }
        /// <summary>
        /// 通知客户端，设备表发生变更,清零处理，初始化成客户端的设备表
        /// </summary>
        /// <param name="wnHandle"></param>
        public void SendEquipmentChange(IntPtr wnHandle)
        {
            // The full table is sent rather than a difference, so a client replaces everything it
            // shows with this list.
            string info = SerializationEquipmentTable2(wnHandle);
            SendInfo(NotifyTypes.EquipmentChangeNotify, info, wnHandle);

            this.logger.DebugFormat("Mars【{0}】设备表发生变更（清零）【{1}】", wnHandle, info);
        }

        #region 定时器
        /// <summary>
        /// 如果发送等待超时，取消等待
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // _specialTimeOut is multiplied by 1000 before it is compared with elapsed
            // milliseconds, so the value taken from startSpecialPacke counts seconds. With 30, the
            // session ends on the first 500 ms tick after more than 30000 ms have passed since
            // _timeOutCount.
            if (Environment.TickCount - _timeOutCount > _specialTimeOut * 1000)
            {
                // Ending the session sends later packages with the same Reserved2 to the normal
                // queue again. The timer is disabled so it stops ticking until the next session
                // starts.
                _sendingSpecialPack = false;
                _timeOutCount = Environment.TickCount;
                _timer.Enabled = false;
                // Auto-connect comes back on when the id is KAReset or any other nonzero value,
                // which undoes what startSpecialPacke switched off.
                if (_specialPackID == (byte)SpecialRequestType.KAReset)
                {
                    AllowAutoConnect = true;
                }
                else if (_specialPackID != 0)
                {
                    AllowAutoConnect = true;
                }
                // Clearing the id leaves nothing for Reserved2 to match in ReceivedMessage.
                _specialPackID = 0;
            }
        }
        #endregion

        #region 消息发送处理

        /// <summary>
        /// 检查客户端是否已经注册
        /// </summary>
        /// <param name="cds"></param>
        private Boolean CheckIsRegisted(ref COPYDATASTRUCT cds)
        {
            // The key is cds.dwData, which every handler in ReceivedMessage treats as the sender's
            // window handle.
            Boolean isReg = true;
            lock (_wndTableObj)
            {
                if (!_wndTable.ContainsKey(cds.dwData))
                {
                    isReg = false;
                }
            }
            return isReg;
        }
        /// <summary>
        /// 检查客户端是否已经注册，未注册则添加
        /// </summary>
        /// <param name="cds"></param>
        private void CheckRegisted(ref COPYDATASTRUCT cds)
        {
            // Lets a client that sends requests without registering still get its completions:
            // SendInfo drops everything while _wndTable is empty, and NotifyThreadFun only sends
            // request notices to windows in the table.
            bool isReg = CheckIsRegisted(ref cds);
            if (!isReg)
            {
                logger.Debug("收到请求时，检测到当前发包窗口并未注册到服务，则新添加，窗口句柄：" + cds.dwData + "，客户端名：" + cds.lpData);
                // The lookup above and the add here use separate locks, so the key is checked
                // again before Add. This avoids a duplicate-key exception if the window registered
                // in between.
                lock (_wndTableObj)
                {
                    // The window name is the message payload with the fixed marker string removed,
                    // and the client name stays empty, so a session added this way is never
                    // treated as a Lite client.
                    WndSession wndSession = new WndSession(cds.dwData, cds.lpData.Replace("A7F89E4D-04F4-46a6-9754-A334B3E8FEE5", ""), "");
                    if (!_wndTable.ContainsKey(wndSession.WndHandle)) _wndTable.Add(wndSession.WndHandle, wndSession);
                }
            }
        }

        /// <summary>
        /// 取消当前所有设备通讯
        /// </summary>
        private void CancelServerAllPackageSend()
        {
            // Drains only the normal queue. Each pending package is marked cancel, and its
            // completion is queued to the window that asked for it. The special queue and the
            // package being sent are left alone.
            while (_packQueue.Count > 0)
            {
                NotifyTypes completeType; WndPackageBase wndPackage;
                if (_packQueue.TryDequeue(out wndPackage))
                {
                    if (wndPackage != null)
                    {
                        wndPackage.Package.PackResult = PackageResults.cancel;
                        // ParsePackageInfo picks the completion type from the package's read or
                        // write kind, so the client gets the cancellation under the same
                        // notification as a normal finish.
                        ParsePackageInfo(wndPackage.Package, out completeType);
                        SendCompleteRequest(wndPackage.Package, completeType, wndPackage.WndHandle);
                    }
                }
            }

            // Cancelling also ends any special-packet session the way Timer_Tick does, turning
            // auto-connect back on for a nonzero id.
            _sendingSpecialPack = false;
            _timeOutCount = Environment.TickCount;
            _timer.Enabled = false;
            if (_specialPackID == (byte)SpecialRequestType.KAReset)
            {
                AllowAutoConnect = true;
            }
            else if (_specialPackID != 0)
            {
                AllowAutoConnect = true;
            }
        }
        /// <summary>
        /// 取消所有与指定端口相关的通讯  
        /// </summary>
        /// <param name="portName">通讯口名称</param>
        private void CancelServerPackageSendOfPort(string portName)
        {

        }

        #endregion
        /// <summary>
        /// Maps a package to the notification that reports its completion: read packages by
        /// ReadType and write packages by WriteType, so a file write gives
        /// completeRequestWriteFile. Any other package type, or a kind not listed, leaves type as
        /// unknown.
        /// </summary>
        private void ParsePackageInfo(PackageBase package, out NotifyTypes type)
        {
            type = NotifyTypes.unknown;
            if (package.PackageType == PackTypes.read)
            {
                PackageRequestRead requestRead = package as PackageRequestRead;
                switch (requestRead.ReadType)
                {
                    case ReadTypes.data:
                        type = NotifyTypes.completeRequestReadData;
                        break;
                    case ReadTypes.file:
                        type = NotifyTypes.completeRequestReadFile;
                        break;
                    case ReadTypes.memData:
                        type = NotifyTypes.completeRequestReadMemData;
                        break;
                }
            }
            else if (package.PackageType == PackTypes.write)
            {
                PackageRequestWrite requestWrite = package as PackageRequestWrite;
                switch (requestWrite.WriteType)
                {
                    case WriteTypes.data:
                        type = NotifyTypes.completeRequestWriteData;
                        break;
                    case WriteTypes.file:
                        type = NotifyTypes.completeRequestWriteFile;
                        break;
                    case WriteTypes.memData:
                        type = NotifyTypes.completeRequestWriteMemData;
                        break;
                }
            }
        }

        /// <summary>
        /// 向已注册的客户端发送通知信息，无注册客户端时不加入通知队列
        /// </summary>
        private Boolean SendInfo(NotifyTypes notifyId, string info, IntPtr wndHandle)
        {
            // With no registered client, the notification is dropped and false is returned.
            // Otherwise it is queued for NotifyThreadFun, which decides whether it goes only to
            // wndHandle or to every client.
            lock (_wndTableObj)
            {
                if (_wndTable.Count == 0) return false;
            }

            _notifyQueue.Enqueue(new NotifyStruct(notifyId, info, wndHandle));
            // Wakes the notify thread at once instead of letting it wait out its one-second poll.
            _notigyEvent.Set();

            return true;
        }

        #region 请求包处理
        /// <summary>
        /// 通讯口正式发送请求的时候的回调，用于具体的打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeginRequestCallback(object sender, RecvedRequestEventArgs e)
        {
            // The request's Tag is the WndPackageBase that ReadPart or WritePart passed to
            // BeginRequest; it links the low-level request back to the client's package.
            CommPackageRequestThirdGeneration currentRequest = e.Request as CommPackageRequestThirdGeneration;
            WndPackageBase wndPackageBase = (WndPackageBase)currentRequest.Tag;
            PackageBase package = wndPackageBase.Package;

            // A package split into several parts triggers this callback once per part.
            // SubToken.IsBegin lets only the first part send beginRequestReply, and SendLoopNewV3
            // gives every new package a fresh token.
            if (!wndPackageBase.SubToken.IsBegin)
            {
                wndPackageBase.SubToken.IsBegin = true;
                //底层的通讯口开始执行发送
                SendBeginRequest(currentRequest);
                this.logger.Debug(string.Format("[ BeginRequestCallback-Send ] [ 底层数据 BeginRequestCallback ] {0},Tag {1} Timeout {2} Index{3}", package.PortName, package?.Tag, package.Timeout, package.CurPartIndex));

            }
            else
            {
                this.logger.Debug(string.Format("[ BeginRequestCallback_notSend ] [ 底层数据 BeginRequestCallback ] {0},Tag {1} Timeout {2} Index{3}", package.PortName, package?.Tag, package.Timeout, package.CurPartIndex));
            }
        }

        /// <summary>
        /// 底层通讯口开始发送
        /// </summary>
        /// <param name="request"></param>
        private void SendBeginRequest(CommPackageRequestThirdGeneration request)
        {
            // The begin notice carries the package's MakePackageReply text. NotifyThreadFun
            // delivers beginRequestReply only to the window that sent the request.
            WndPackageBase wndPack = (WndPackageBase)request.Tag;
            PackageBase requestRead = wndPack.Package;
            string serRequestString = requestRead.MakePackageReply();
            SendInfo(NotifyTypes.beginRequestReply, serRequestString, wndPack.WndHandle);

        }

        /// <summary>
        /// 底层通讯口发完数据以后返回的数据。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="notifyId"></param>
        private void SendCompleteRequest(PackageBase request, NotifyTypes notifyId, IntPtr wndHandle)
        {
            // Serializes the package with its current PackResult, CommResult and AckCode, so those
            // fields must be final before this call. The caller's notification type tells the
            // client which kind of request finished.
            string serRequestString = request.MakePackageReply();
            this.logger.Debug(string.Format("[ SendLoop ] [ sendPack ] [ SendCompleteRequest ] tag:{0} req:{1}", request.Tag, serRequestString));
            SendInfo(notifyId, serRequestString, wndHandle);
        }
        #endregion

        #region 发送循环
        /// <summary>
        /// BeginRequestCallback回调，PackageBase则为Tag
        /// CompleteReadRequest
        /// CompleteWriteRequest
        /// 这三个函数，真正的串口发送、接收处理.
        /// 从队列中依次取出数据包并发送，具体的每个数据包的发送/接受状况都会调用对应的类函数.
        /// 当本线程退出时，不一定会等待到发包队列清空，可能会存留部分没有发送完成的包.
        /// </summary>
        private void SendLoopNewV3()
        {
            ManualResetEvent stopEvent = new ManualResetEvent(false);
            // Runs until Terminate sets _bTeminate. Packages still queued at that point are
            // neither sent nor reported.
            while (!this._bTeminate)
            {
                WndPackageBase sendPack = null;
                // Special-session packages come first: the normal queue is read only while
                // _spPackQueue is empty.
                if (this._spPackQueue.Count == 0)
                {
                    if (this._packQueue.Count == 0)
                    {
                        // Waits for ReceivedMessage to signal new work, but for at most one
                        // second, so the stop flag is checked again even without a signal.
                        this._sendListAutoResetEvent.WaitOne(1000, false);
                        continue;
                    }
                    //取出队列中的数据，
                    if (!this._packQueue.TryDequeue(out sendPack))
                    {
                        // CancelServerAllPackageSend also dequeues from _packQueue on the UI
                        // thread, so the queue can be empty by the time this call runs; the loop
                        // then starts over.
                        continue;
                    }
                }
                else
                {
                    // 取出队列中的数据，和覆盖设备类型,执行器
                    if (!this._spPackQueue.TryDequeue(out sendPack))
                    {
                        continue;
                    }
                }


                this.logger.Debug(string.Format("[ SendLoop ] [ 队列数量] 普通 {0}，特殊包 {1} ", this._packQueue.Count, this._spPackQueue.Count));
                try
                {
                    if (sendPack != null)
                    {
                        // Each package gets a fresh token. IsBegin limits the begin notice to the
                        // first part, and IsNotify limits the completion notice to one, whichever
                        // callback or error path gets there first.
                        sendPack.SubToken = new SubPackageToken() { IsNotify = false, PackageKey = Guid.NewGuid().ToString(), IsBegin = false };
                        NotifyTypes completeType;
                        this.logger.Debug(string.Format("[ SendLoop ] [ 开始发送数据 ] 通讯口:{0} Tag:{1} 起始时间 {2}]", sendPack.Package.PortName, sendPack?.Package?.Tag, DateTime.Now.ToString()));

                        // completeType is worked out once and captured by the callbacks below, so
                        // every completion for this package uses the same notification.
                        this.ParsePackageInfo(sendPack.Package, out completeType);
                        // 读取、下载固件、下发数据
                        if (sendPack.Package.PackageType == PackTypes.read)
                        {
                            // bRes is written by the completion callback and records whether the
                            // most recently completed part succeeded.
                            bool bRes = false;
                            PackageRequestRead requestRead = (PackageRequestRead)sendPack.Package;
                            this.logger.Debug(string.Format("[ SendLoop ] [ ReadPart ] Loop;{3} GUID:{0} WndHandle:{1} Tag:{2}]", sendPack?.GUID, sendPack?.WndHandle, sendPack?.Package?.Tag, requestRead?.PartCount));
                            // 分包下载、上传
                            for (int i = 0; ; i++)
                            {
                                // The callback captures this per-iteration copy because all
                                // iterations share the for statement's own variable, which would
                                // hold a later index by the time a reply arrives.
                                int tempindex = i;
                                {
                                    this.logger.Debug(string.Format("[ SendLoop ] [ 读取底层数据 ] {0},Tag {1} Timeout {2}", sendPack.Package.PortName, sendPack?.Package?.Tag, sendPack.Package.Timeout));

                                    // ReadPart returns ok once the part has been handed to the
                                    // port's BeginRequest, or an error code if the part can't be
                                    // described or the port is unknown. The callbacks below run
                                    // when the port reports progress.
                                    PackageResults result = this.ReadPart(i, sendPack, (object send, BeginRequestEventArgs requst) =>
                                    {
                                        this.BeginRequestCallback(send, requst);
                                        this.logger.Debug(string.Format("[ SendLoop ] [ 底层数据 BeginRequestCallback ] {0},Tag {1} Timeout {2}", sendPack.Package.PortName, sendPack?.Package?.Tag, sendPack.Package.Timeout));
                                    }, delegate (object send, RecvedReplyEventArgs request)
                                    {
                                        // CompleteRead stores this part's reply data and sets the
                                        // result fields; its return value decides whether the
                                        // package is reported as failed.
                                        bRes = this.CompleteRead(send, request, tempindex);
                                        // On the final part the package is always reported. If the
                                        // part failed, PackResult is set to failure and CommResult
                                        // and AckCode are reset first, replacing the values
                                        // CompleteRead stored.
                                        if (requestRead.PartSendComplete(tempindex + 1))
                                        {
                                            this.logger.Debug(string.Format("[ SendLoop ] [ Read PartSendComplete ] [ ForLoop Break ]"));
                                            if (!bRes)
                                            {
                                                sendPack.Package.PackResult = PackageResults.failure;
                                                sendPack.Package.CommResult = CommResults.Ok;
                                                sendPack.Package.AckCode = ACK_SUC;
                                            }

                                            //底层的通讯口发完数据以后，返回数据的时候，如果是最后一个分包完成综合处理结果，返回收到的通讯口数据。
                                            if (!sendPack.SubToken.IsNotify)
                                            {
                                                sendPack.SubToken.IsNotify = true;
                                                this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                                this.logger.Debug(string.Format("[ SendLoop ] [ 发送数据完成 ] 通讯口:{0} Tag:{1} 起始时间 {2}  包结果{3}  包序号{4} ]", sendPack.Package.PortName, sendPack?.Package?.Tag, DateTime.Now.ToString(), sendPack.Package.PackResult, tempindex));
                                            }
                                        }
                                        else
                                        {
                                            // For a part before the last one, only a failure is
                                            // reported. Success waits for the final part, and
                                            // IsNotify stops any later part from sending a second
                                            // completion.
                                            if (!bRes)
                                            {
                                                sendPack.Package.PackResult = PackageResults.failure;
                                                sendPack.Package.CommResult = CommResults.Ok;
                                                sendPack.Package.AckCode = ACK_SUC;


                                                if (!sendPack.SubToken.IsNotify)
                                                {
                                                    sendPack.SubToken.IsNotify = true;
                                                    this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                                    this.logger.Debug(string.Format("[ SendLoop ] [ 发送数据完成 ] 通讯口:{0} Tag:{1} 起始时间 {2}  包结果{3}]", sendPack.Package.PortName, sendPack?.Package?.Tag, DateTime.Now.ToString(), sendPack.Package.PackResult));
                                                }
                                            }

                                        }
                                    });
                                    // 错误处理
                                    if (result != PackageResults.ok)
                                    {
                                        // ReadPart refused the part, so its code becomes the
                                        // package result, the package is reported once, and the
                                        // loop stops.
                                        sendPack.Package.PackResult = result;
                                        sendPack.Package.CommResult = CommResults.Ok;
                                        sendPack.Package.AckCode = ACK_SUC;
                                        if (!sendPack.SubToken.IsNotify)
                                        {
                                            sendPack.SubToken.IsNotify = true;
                                            this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                            this.logger.Debug(string.Format("[ SendLoop ] [ 底层数据 PackResult 异常 ] {0},Tag {1} Timeout {2} PackResult {3}", sendPack.Package.PortName, sendPack?.Package?.Tag, sendPack.Package.Timeout, result));
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // 分包到尾部退出循环
                                        if (requestRead.PartSendComplete(i + 1))
                                        {
                                            // All parts have been handed off. The completion for
                                            // the last part is sent by the callback, not here.
                                            break;
                                        }
                                    }
                                }


                            }

                        }
                        else
                        {
                            // The write path follows the read path, with WritePart and
                            // CompleteWrite in place of ReadPart and CompleteRead.
                            bool bRes = false;

                            PackageRequestWrite requestWrite = (PackageRequestWrite)sendPack.Package;
                            for (int i = 0; ; i++)
                            {
                                // The callback captures this copy instead of i, for the same
                                // reason as in the read loop.
                                int tempindex = i;
                                {
                                    PackageResults result = WritePart(i, sendPack, delegate (object send, BeginRequestEventArgs requst)
                                    {
                                        this.BeginRequestCallback(send, requst);
                                        this.logger.Debug(string.Format("[ SendLoop ] [ 底层数据 BeginRequestCallback ] {0},Tag {1} Timeout {2}", sendPack.Package.PortName, sendPack?.Package?.Tag, sendPack.Package.Timeout));
                                    }, delegate (object send, RecvedReplyEventArgs request)
                                    {

                                        {
                                            // CompleteWrite only checks the reply and sets the
                                            // result fields; a write reply has no data to store.
                                            bRes = CompleteWrite(send, request);
                                            if (requestWrite.PartSendComplete(tempindex + 1))
                                            {
                                                if (!bRes)
                                                {
                                                    sendPack.Package.PackResult = PackageResults.failure;
                                                    sendPack.Package.CommResult = CommResults.Ok;
                                                    sendPack.Package.AckCode = ACK_SUC;

                                                }
                                                //底层的通讯口发完数据以后，返回数据的时候，如果是最后一个分包完成综合处理结果，返回收到的通讯口数据。
                                                if (!sendPack.SubToken.IsNotify)
                                                {
                                                    sendPack.SubToken.IsNotify = true;
                                                    this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                                    this.logger.Debug(string.Format("[ SendLoop ] [ 发送数据完成 ] 通讯口:{0} Tag:{1} 起始时间 {2}  包结果{3}  包序号{4} ]", sendPack.Package.PortName, sendPack?.Package?.Tag, DateTime.Now.ToString(), sendPack.Package.PackResult, tempindex));
                                                }
                                            }
                                            else
                                            {
                                                if (!bRes)
                                                {
                                                    sendPack.Package.PackResult = PackageResults.failure;
                                                    sendPack.Package.CommResult = CommResults.Ok;
                                                    sendPack.Package.AckCode = ACK_SUC;

                                                    if (!sendPack.SubToken.IsNotify)
                                                    {
                                                        sendPack.SubToken.IsNotify = true;
                                                        this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                                        this.logger.Debug(string.Format("[ SendLoop ] [ 发送数据完成 ] 通讯口:{0} Tag:{1} 起始时间 {2}  包结果{3}]", sendPack.Package.PortName, sendPack?.Package?.Tag, DateTime.Now.ToString(), sendPack.Package.PackResult));
                                                    }
                                                }
                                            }
                                        }
                                    });
                                    // 错误处理
                                    if (result != PackageResults.ok)
                                    {
                                        // WritePart failed before starting the part, for example
                                        // because of a missing port, a bad part description, or a
                                        // file or shared-memory read error.
                                        string msg = string.Format("[ SendLoop ] [ WritePart ] False : GUID:{0} WndHandle:{1} Tag:{2} Res:{3}", sendPack?.GUID, sendPack?.WndHandle, sendPack?.Package?.Tag, result);
                                        this.logger.Debug(msg);
                                        sendPack.Package.PackResult = result;
                                        sendPack.Package.CommResult = CommResults.Ok;
                                        sendPack.Package.AckCode = ACK_SUC;
                                        if (!sendPack.SubToken.IsNotify)
                                        {
                                            sendPack.SubToken.IsNotify = true;
                                            this.SendCompleteRequest(sendPack.Package, completeType, sendPack.WndHandle);
                                            this.logger.Debug(msg);
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // 分包到尾部退出循环
                                        if (requestWrite.PartSendComplete(tempindex + 1))
                                        {
                                            // The read loop checks i and this loop checks
                                            // tempindex; both hold the same value here.
                                            break;
                                        }
                                    }
                                }


                            }
                        }
                        this.logger.Debug(string.Format("[ SendLoop ] [ CheckPackageRemoved ] GUID:{0} WndHandle:{1} Tag:{2}]", sendPack.GUID, sendPack?.WndHandle, sendPack?.Package?.Tag));


                    }

                }
                catch (Exception ex)
                {
                    // An exception while handling a package is logged, and the loop goes on to the
                    // next package after 20 ms. The failed package is not reported from here.
                    this.logger.Debug(string.Format("[ SendLoop ] Exceptione:{0},", ex.Message));
                    Thread.Sleep(20);
                    continue;

                }
            }

        }

        /// <summary>
        /// 控制器的写数据请求发出后的回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>true 表示接收到位了,
        /// 				false false 表示接收到错误信息</returns>
        public bool CompleteWrite(object sender, RecvedReplyEventArgs e)
        {
            // The client package comes back through the request's Tag, as set by WritePart.
            WndPackageBase wndPackageBase = (WndPackageBase)e.Request.Tag;
            PackageRequestWrite requestWrite = (PackageRequestWrite)wndPackageBase.Package;

            // A transport failure leaves PackResult at ok and puts the failure into CommResult, so
            // a client must read CommResult and AckCode, not only PackResult. Returning false
            // tells the send loop the part failed.
            if (e.Reply.Result != CommResults.Ok)
            {
                requestWrite.PackResult = PackageResults.ok;
                requestWrite.CommResult = e.Reply.Result;
                logger.Debug(string.Format("[ CompleteWrite ] e.Reply.Result != CommResults.ok"));
                return false;
            }
            // Broadcast writes skip the acknowledgement check below; their result fields are set
            // to success here.
            if (requestWrite.bBroadcast)
            {
                requestWrite.PackResult = PackageResults.ok;
                requestWrite.CommResult = CommResults.Ok;
                requestWrite.AckCode = ACK_SUC;
            }
            // 45到，4B回、4E到、4B回
            if (!requestWrite.bBroadcast)
            {
                // Only non-broadcast replies are cast to the third-generation reply type to read
                // AckCode. Any value other than ACK_SUC (0x00) is passed to the client in AckCode.
                CommPackageReplyThirdGeneration TGReply = (CommPackageReplyThirdGeneration)(e.Reply);
                if (TGReply.AckCode != ACK_SUC)
                {
                    requestWrite.PackResult = PackageResults.ok;
                    requestWrite.CommResult = TGReply.Result;
                    requestWrite.AckCode = TGReply.AckCode;
                    return false;
                }
            }
            // The port can leave the equipment table while a request runs; the package is then
            // marked invalidPort.
            if (!this._ctrllerProcessor.EquipmentTable.ContainsKey(requestWrite.PortName))
            {
                requestWrite.PackResult = PackageResults.invalidPort;
                return false;
            }

            requestWrite.PackResult = PackageResults.ok;
            requestWrite.CommResult = CommResults.Ok;
            requestWrite.AckCode = ACK_SUC;
            return true;
        }

        /// <summary>
        /// 控制器的读数据请求发出后的回调
        /// </summary>
        /// <returns>true 表示接收到位了；false false 表示接收到错误信息</returns>
        private bool CompleteRead(object send, RecvedReplyEventArgs e, int curindex)
        {
            // Handles one part's reply. On success, the data goes to the package buffer, a file or
            // the shared memory at a position based on curindex, which the send loop passes in
            // from its own counter.
            bool result = false;

            WndPackageBase wndPackageBase = (WndPackageBase)e.Request.Tag;
            PackageRequestRead requestRead = (PackageRequestRead)wndPackageBase.Package;


            CommPackageReplyThirdGeneration TGReply = (CommPackageReplyThirdGeneration)(e.Reply);
            NotifyTypes completeType;
            ParsePackageInfo(requestRead, out completeType);

            // As in CompleteWrite, a transport failure leaves PackResult at ok, puts the failure
            // into CommResult and returns false.
            if (e.Reply.Result != CommResults.Ok)
            {
                requestRead.PackResult = PackageResults.ok;
                requestRead.CommResult = e.Reply.Result;
                requestRead.AckCode = ACK_SUC;
                logger.Debug(string.Format("[ CompleteRead ] e.Reply.Result != CommResults.ok"));
                return false;
            }

            // A reply with a nonzero acknowledgement code passes that code to the client in
            // AckCode and stores no data.
            if (TGReply.AckCode != ACK_SUC)
            {
                requestRead.PackResult = PackageResults.ok;
                requestRead.CommResult = TGReply.Result;
                requestRead.AckCode = TGReply.AckCode;
                logger.Debug(string.Format("[ CompleteRead ] TGReply.AckCode != ACK_SUC"));
                return false;
            }
            switch (requestRead.ReadType)
            {
                case ReadTypes.data: //读具体数据

                    PackageRequestReadData requestData = requestRead as PackageRequestReadData;
                    requestData.DataLength = requestRead.ReplyDataLength;
                    if (e.Reply.DataLength != 0)
                    {
                        // Part data is placed at curindex times MaxPartSize in Data: with
                        // MaxPartSize 512, part 2 goes to offset 1024 onward. An empty reply
                        // copies nothing.
                        System.Buffer.BlockCopy(e.Reply.Data, 0, requestData.Data, (int)(curindex * requestData.MaxPartSize), e.Reply.DataLength);
                    }
                    break;
                case ReadTypes.file: //读文件
                    PackageRequestReadFile requestFile = requestRead as PackageRequestReadFile;

                    FileStream stream = null;
                    try
                    {
                        result = true;
                        // The target directory is created if missing before any part is written.
                        string pathName = Path.GetDirectoryName(requestFile.FileNameWithPath);
                        if (!Directory.Exists(pathName))
                        {
                            Directory.CreateDirectory(pathName);
                        }
                        // Part 0 deletes any existing file and starts a new one, and every later
                        // part appends. Parts must therefore complete in order for the file to
                        // come out right.
                        if (curindex == 0)
                        {
                            if (File.Exists(requestFile.FileNameWithPath))
                            {
                                File.Delete(requestFile.FileNameWithPath);
                            }
                            stream = new FileStream(requestFile.FileNameWithPath, FileMode.OpenOrCreate, FileAccess.Write);
                        }
                        else
                        {
                            stream = new FileStream(requestFile.FileNameWithPath, FileMode.Append, FileAccess.Write);
                        }
                        stream.Write(e.Reply.Data, 0, e.Reply.DataLength);
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        logger.Error(String.Format("[ CompleteRead ] File Exception:{0}", ex.Message));
                    }
                    finally
                    {
                        // The stream is closed after each part, so the file is opened again for
                        // every reply.
                        if (stream != null)
                        {
                            stream.Close();
                            stream.Dispose();
                        }
                    }

                    // A file error sets PackResult to fileErr, while CommResult and AckCode keep
                    // the reply's own values.
                    if (!result)
                    {
                        requestRead.PackResult = PackageResults.fileErr;
                        requestRead.CommResult = TGReply.Result;
                        requestRead.AckCode = TGReply.AckCode;
                        logger.Error(String.Format("[ CompleteRead ] File Flse"));
                        return false;
                    }
                    break;
                case ReadTypes.memData://读内存数据
                    PackageRequestReadMemData requestMemData = requestRead as PackageRequestReadMemData;
                    try
                    {
                        result = true;
                        // Writes at Offset plus curindex times MaxPartSize inside the shared
                        // region: Offset 4096 with MaxPartSize 512 puts part 2 at 5120.
                        var writeResult = _shareMem.Write((int)(requestMemData.Offset + curindex * requestMemData.MaxPartSize), e.Reply.Data, e.Reply.DataLength);
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        logger.Error(String.Format("[ CompleteRead ] MemData Exception:{0}", ex.Message));
                    }
                    finally
                    {
                        // The shared-memory mapping is closed and reopened after every part,
                        // whether or not the write succeeded.
                        _shareMem.Close();
                        _shareMem.Init(MEMADDR, MEMSIZE);
                    }

                    if (!result)
                    {
                        requestRead.PackResult = PackageResults.memErr;
                        requestRead.CommResult = TGReply.Result;
                        requestRead.AckCode = TGReply.AckCode;
                        logger.Error(String.Format("[ CompleteRead ] MemData False"));
                        return false;
                    }
                    break;
            }
            // Even a fully handled reply fails with invalidPort if the port has left the equipment
            // table in the meantime.
            if (!this._ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName))
            {
                requestRead.PackResult = PackageResults.invalidPort;
                logger.Error(String.Format("[ CompleteRead ] !_ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName)"));
                return false;
            }

            requestRead.PackResult = PackageResults.ok;
            requestRead.CommResult = CommResults.Ok;
            requestRead.AckCode = ACK_SUC;
            return true;
        }
        /// <summary>
        /// 控制器读的请求发出后的回调，按包内当前分包序号处理
        /// </summary>
        private bool CompleteRead(object send, RecvedReplyEventArgs e)
        {
            bool result = false;

            WndPackageBase wndPackageBase = (WndPackageBase)e.Request.Tag;
            PackageRequestRead requestRead = (PackageRequestRead)wndPackageBase.Package;


            CommPackageReplyThirdGeneration TGReply = (CommPackageReplyThirdGeneration)(e.Reply);
            NotifyTypes completeType;
            ParsePackageInfo(requestRead, out completeType);

            if (e.Reply.Result != CommResults.Ok)
            {
                requestRead.PackResult = PackageResults.ok;
                requestRead.CommResult = e.Reply.Result;
                requestRead.AckCode = ACK_SUC;
                logger.Error(String.Format("[ CompleteRead ] e.Reply.Result != CommResults.ok"));
                return false;
            }

            if (TGReply.AckCode != ACK_SUC)
            {
                requestRead.PackResult = PackageResults.ok;
                requestRead.CommResult = TGReply.Result;
                requestRead.AckCode = TGReply.AckCode;
                logger.Error(String.Format("[ CompleteRead ] TGReply.AckCode != ACK_SUC"));
                return false;
            }
            switch (requestRead.ReadType)
            {
                case ReadTypes.data: //读具体数据

                    PackageRequestReadData requestData = requestRead as PackageRequestReadData;
                    requestData.DataLength = requestRead.ReplyDataLength;
                    if (e.Reply.DataLength != 0)
                    {
                        System.Buffer.BlockCopy(e.Reply.Data, 0, requestData.Data, (int)(requestData.CurPartIndex * requestData.MaxPartSize), e.Reply.DataLength);
                    }
                    break;
                case ReadTypes.file: //读文件
                    PackageRequestReadFile requestFile = requestRead as PackageRequestReadFile;

                    FileStream stream = null;
                    try
                    {
                        result = true;
                        string pathName = Path.GetDirectoryName(requestFile.FileNameWithPath);
                        if (!Directory.Exists(pathName))
                        {
                            Directory.CreateDirectory(pathName);
                        }
                        if (requestFile.CurPartIndex == 0)
                        {
                            stream = new FileStream(requestFile.FileNameWithPath, FileMode.Create, FileAccess.Write);
                        }
                        else
                        {
                            stream = new FileStream(requestFile.FileNameWithPath, FileMode.Append, FileAccess.Write);
                        }
                        stream.Write(e.Reply.Data, 0, e.Reply.DataLength);
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        logger.Error(String.Format("[ CompleteRead ] File Exception:{0}", ex.Message));
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            stream.Close();
                            stream.Dispose();
                        }
                    }

                    if (!result)
                    {
                        requestRead.PackResult = PackageResults.fileErr;
                        requestRead.CommResult = TGReply.Result;
                        requestRead.AckCode = TGReply.AckCode;
                        logger.Error(String.Format("[ CompleteRead ] File Flse"));
                        return false;
                    }
                    break;
                case ReadTypes.memData://读内存数据
                    PackageRequestReadMemData requestMemData = requestRead as PackageRequestReadMemData;
                    try
                    {
                        result = true;
                        var writeResult = _shareMem.Write((int)(requestMemData.Offset + requestMemData.CurPartIndex * requestMemData.MaxPartSize), e.Reply.Data, e.Reply.DataLength);
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        logger.Error(String.Format("[ CompleteRead ] MemData Exception:{0}", ex.Message));
                    }
                    finally
                    {
                        _shareMem.Close();
                        _shareMem.Init(MEMADDR, MEMSIZE);
                    }

                    if (!result)
                    {
                        requestRead.PackResult = PackageResults.memErr;
                        requestRead.CommResult = TGReply.Result;
                        requestRead.AckCode = TGReply.AckCode;
                        logger.Error(String.Format("[ CompleteRead ] MemData False"));
                        return false;
                    }
                    break;
            }
            if (!this._ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName))
            {
                requestRead.PackResult = PackageResults.invalidPort;
                logger.Error(String.Format("[ CompleteRead ] !_ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName)"));
                return false;
            }

            requestRead.PackResult = PackageResults.ok;
            requestRead.CommResult = CommResults.Ok;
            requestRead.AckCode = ACK_SUC;
            return true;
        }
        #endregion
        /// <summary>
        /// Delivers queued notifications on its own thread until _bTeminate is set. Each
        /// notification goes either to one window or to every registered client, and each client's
        /// failed deliveries are counted.
        /// </summary>
        private void NotifyThreadFun()
        {
            while (!_bTeminate)
            {
                // When the queue is empty, it waits up to one second on _notigyEvent, so the stop
                // flag is checked even if no signal arrives.
                if (_notifyQueue.Count == 0)
                {
                    _notigyEvent.WaitOne(1000, false);
                    continue;
                }

                NotifyStruct notifyStr = null;
                if (_notifyQueue.TryDequeue(out notifyStr))
                {
                    if (notifyStr != null)
                    {
                        NotifyTypes notifyType = notifyStr.Notify;
                        String info = notifyStr.Info;

                        int count;
                        WndSession[] wnds;
                        // Copies the sessions under the lock and then sends from the copy, so no
                        // message is sent while the lock is held.
                        lock (_wndTableObj)
                        {
                            count = _wndTable.Count;
                            wnds = new WndSession[count];
                            _wndTable.Values.CopyTo(wnds, 0);
                        }

                        // Registration, unregistration and handshake replies go only to
                        // notifyStr.WndHandle, even if that window isn't in the table. Begin and
                        // completion notices are switched to unknown, which below means only the
                        // requesting window receives them.
                        Boolean isSendOnly = false;
                        switch (notifyStr.Notify)
                        {
                            case NotifyTypes.registerReply:
                            case NotifyTypes.unRegisterReply:
                            case NotifyTypes.handshakeServerProviderReply:
                                isSendOnly = true;
                                break;
                            case NotifyTypes.beginRequestReply:
                                notifyType = NotifyTypes.unknown;
                                break;
                            case NotifyTypes.completeRequestReadData:
                            case NotifyTypes.completeRequestReadFile:
                            case NotifyTypes.completeRequestReadMemData:
                            case NotifyTypes.completeRequestWriteData:
                            case NotifyTypes.completeRequestWriteFile:
                            case NotifyTypes.completeRequestWriteMemData:
                                notifyType = NotifyTypes.unknown;
                                info = info + PackageBase.PACKAGE_SEPARATOR + notifyStr.Notify;
                                break;
                            default:
                                break;
                        }

                        if (isSendOnly)
                        {
                            // The handshake reply is a plain message 0x0412 with the notification
                            // id as wParam and the fixed 0x022B as lParam, not a WM_COPYDATA
                            // payload.
                            if (notifyStr.Notify==NotifyTypes.handshakeServerProviderReply)
                            {
                                int msgId = 0x0412;
                                Nova.Message.Common.CommonMessageAPI.SendMessage((int)notifyStr.WndHandle, msgId, (IntPtr)(int)notifyStr.Notify, (IntPtr)0x022B);
                                logger.InfoFormat("回复握手包>>>客户端【{0}】类型【{1}】w参数【{2}】l参数【{3}】", notifyStr.WndHandle, msgId, notifyStr.Notify.ToString(),(IntPtr)0x022B);
                            }
                            else
                            {
                                // Register and unregister replies carry their text through
                                // SendCommand, with an empty window name.
                                SendCommand(notifyStr.WndHandle, "", (int)notifyStr.Notify, notifyStr.Info, ref _cds);
                                logger.InfoFormat("回复注册包>>>客户端【{0}】类型【{1}】w参数【{2}】", notifyStr.WndHandle, notifyStr.Notify.ToString(),(IntPtr)0x022B);
                            }

                        }
                        else
                        {
                            for (int i = 0; i < count; i++)
                            {
                                WndSession wnd = wnds[i];


                                // For request notices, only the session whose handle equals the
                                // sender's receives the original notification id and text. A
                                // failed send counts toward MAXCOUNT, and a success resets the
                                // count.
                                if (notifyType == NotifyTypes.unknown || notifyType == NotifyTypes.unknown)
                                //只发送给原始发送者
                                {
                                    if (notifyStr.WndHandle == wnd.WndHandle)
                                    {
                                        if (!SendCommand(wnd.WndHandle, wnd.WndName, (int)notifyStr.Notify, notifyStr.Info, ref _cds))
                                        {
                                            wnd.ErrCounter++;
                                        }
                                        else
                                        {
                                            wnd.ErrCounter = 0;

                                        }

                                    }

                                }
                                else
                                {

                                    // A session whose ClientName is "-Lite" gets an equipment
                                    // table rebuilt for its own handle in place of the shared
                                    // text. For completeConnectEquipmentNotify, the port name
                                    // before the first separator is kept and only the table after
                                    // it is replaced.
                                    bool isLite;
                                    lock (_wndTableObj)
                                    {
                                        isLite = _wndTable.ContainsKey(wnd.WndHandle) && _wndTable[wnd.WndHandle].ClientName == "-Lite";
                                    }
                                    if (isLite)
                                    {
                                        logger.InfoFormat("客户端【{0}】是LCT Lite", wnd.WndHandle);

                                        // An enum's GetHashCode is the hash of its underlying int,
                                        // which is the value itself, so these checks compare
                                        // notification ids.
                                        if ((int)notifyType == NotifyTypes.EquipmentChangeNotify.GetHashCode())
                                        {
                                            // 2）5	设备表发生变更，客户端应该自动重建显示
                                            info = this.SerializationEquipmentTable2(wnd.WndHandle);
                                        }
                                        else if ((int)notifyType == NotifyTypes.completeConnectEquipmentNotify.GetHashCode())
                                        {
                                            // 1) 2	成功搜索到确定的通讯口，通知界面新增一个通讯口
                                            info = info.Split(PackageBase.PACKAGE_SEPARATOR).First() + PackageBase.PACKAGE_SEPARATOR +
                                                   this.SerializationEquipmentTable2(wnd.WndHandle);
                                        }
                                        else if ((int)notifyType == NotifyTypes.completeConnectAllEquipmentNotify.GetHashCode())
                                        {
                                            //	4	成功搜索并连接到目前所有的通讯口，通知界面清零并刷新
                                            info = this.SerializationEquipmentTable2(wnd.WndHandle);
                                        }
                                        else
                                        {
                                            this.logger.WarnFormat("Lite客户端【{0}】，当前类型未特殊处理【{1}】", wnd.WndHandle, notifyType.ToString());
                                        }
                                    }
                                    // General notifications go to every session in the snapshot; a
                                    // success resets that session's ErrCounter and a failure
                                    // raises it.
                                    if (!SendCommand(wnd.WndHandle, wnd.WndName, (int)notifyType, info, ref _cds))
                                    {
                                        logger.InfoFormat("发送消息>>>客户端【失败】客户端【{0}】名称【{1}】类型【{2}】数据【{3}】", wnd.WndHandle, wnd.ClientName, notifyType.ToString(), info);
                                        wnd.ErrCounter++;
                                    }
                                    else
                                    {
                                        logger.InfoFormat("发送消息>>>客户端【成功】客户端【{0}】名称【{1}】类型【{2}】数据【{3}】", wnd.WndHandle, wnd.ClientName, notifyType.ToString(), info);
                                        wnd.ErrCounter = 0;
                                    }
                                }

                                // After MAXCOUNT (10) failures in a row, the client is told it is
                                // unregistered and removed from the live table. The local snapshot
                                // still holds it until the next notification.
                                if (wnd.ErrCounter == MAXCOUNT)
                                {
                                    logger.InfoFormat("发送消息>>>客户端【始终失败({2})】客户端【{0}】名称【{1}】移除客户端", wnd.WndHandle, wnd.ClientName, MAXCOUNT);
                                    SendCommand(wnd.WndHandle, wnd.WndName, (int)NotifyTypes.removeRegisterNotify, "", ref _cds);
                                    lock (_wndTableObj)
                                    {
                                        _wndTable.Remove(wnd.WndHandle);
                                    }
                                }

                                // Stops in the middle of a broadcast once Terminate runs, leaving
                                // the remaining sessions unsent.
                                if (_bTeminate)
                                {
                                    break;
                                }
                            }

                        }

                    }

                }
            }
        }

        /// <summary>
        /// 读取第partIndex部分的数据
        /// </summary>
        /// <param name="partIndex">第几部分</param>
        /// <param name="package">数据包</param>
        /// <returns>
        /// 返回包执行结果code，
        ///		  0：成功,在这里发送数据请求
        ///		  4:无对应的设备
        /// </returns>
        private PackageResults ReadPart(int partIndex, WndPackageBase wndPackageBase, BeginRequestEventHandler beginCallback, RecvedReplyEventHandler completeCallback)
        {
            // The cast is unchecked, so the package must be a read request; the send loop calls
            // this only for PackTypes.read.
            PackageRequestRead requestRead = (PackageRequestRead)wndPackageBase.Package;

            // MaxPartSize is refreshed from the port's MaxCommuPackageSize on every part, and
            // CompleteRead later uses the same value to place the reply data.
            if (this._ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName))
            {
                requestRead.MaxPartSize = this._ctrllerProcessor.EquipmentTable[requestRead.PortName].MaxCommuPackageSize;
            }
            requestRead.CurPartIndex = partIndex;
            ushort scrAddr;
            ushort desAddr;
            int dataParas;
            // GetPartInfo supplies this part's two addresses and its data size (dataParas). A
            // failure ends the package with parsePackAddrFailure before the port is checked.
            if (!(requestRead.GetPartInfo(requestRead.CurPartIndex, out scrAddr, out desAddr, out dataParas)))
            {
                this.logger.Debug(string.Format("[ ReadPart ] [ GetPartInfo ] False"));

                return PackageResults.parsePackAddrFailure;
            }
            // Without an equipment-table entry the part is not started, and invalidPort is
            // returned.
            if (!this._ctrllerProcessor.EquipmentTable.ContainsKey(requestRead.PortName))
            {
                this.logger.Debug(string.Format("[ ReadPart ] EquipmentTable not exsit"));

                return PackageResults.invalidPort;
            }

            // Starts the read on the port's TGProcessor with no payload (null, 0) and the
            // package's timeout. The WndPackageBase becomes the request Tag, which
            // BeginRequestCallback and CompleteRead use to find the client package.
            this._ctrllerProcessor.EquipmentTable[requestRead.PortName].TGProcessor.BeginRequest(this._ctrllerProcessor.EquipmentTable[requestRead.PortName].TGProcessor.SelfSERIALNUM, OpCodeTypes.read, 0, requestRead.DeviceType, requestRead.ScrAddr, requestRead.DesAddr, requestRead.PortAddr, requestRead.ScanBoardAddr, scrAddr, desAddr, requestRead.Reserved2, dataParas, null, 0, requestRead.Timeout, wndPackageBase, new BeginRequestEventHandler(beginCallback), new RecvedReplyEventHandler(completeCallback));


            // ok only means the request was handed over; the real outcome arrives later through
            // completeCallback.
            return PackageResults.ok;
        }

        /// <summary>
        /// 写部分数据
        /// </summary>
        /// <param name="index">下标</param>
        /// <param name="package">数据包</param>
        /// <param name="completeCallback">输出参数-完成回调函数</param>
        /// <returns>
        /// 返回包执行结果code，
        ///		  0：成功，在这里发送数据请求
        ///		  1：文件操作错误
        /// 			2：共享内存操作错误
        /// 			其它：无对应的设备
        /// </returns>
        private PackageResults WritePart(int index, WndPackageBase wndPackageBase, BeginRequestEventHandler beginRequestCallback, RecvedReplyEventHandler completeCallback)
        {

            // Builds one write part in _readBuf and starts it; where the bytes come from depends
            // on WriteType.
            PackageRequestWrite requestWrite = (PackageRequestWrite)wndPackageBase.Package;

            if (this._ctrllerProcessor.EquipmentTable.ContainsKey(requestWrite.PortName))
            {
                requestWrite.MaxPartSize = this._ctrllerProcessor.EquipmentTable[requestWrite.PortName].MaxCommuPackageSize;
            }
            bool bRes = true;

            requestWrite.CurPartIndex = index;
            ushort scrAddr;
            ushort desAddr;
            int dataParas;
            // Unlike ReadPart, a GetPartInfo failure here returns the general failure code.
            if (!requestWrite.GetPartInfo(requestWrite.CurPartIndex, out scrAddr, out desAddr, out dataParas))
            {
                this.logger.Debug(string.Format("[ WritePart ] [ GetPartInfo ] False"));
                return PackageResults.failure;
            }

            // Broadcast writes pass 0xFF as the extra reserved byte to BeginRequest, and other
            // writes pass 0.
            byte reserved2 = 0;
            if (requestWrite.bBroadcast)
            {
                reserved2 = 0xFF;
            }

            //记录笔记录
            int nTotal = 0;
            int nReaded = 0;

            this.logger.Debug(String.Format("消耗-发送-大小调整-开始"));
            // _readBuf only grows: a part larger than the current buffer, first 4 MB, resizes it,
            // and the larger size is kept for later parts.
            if (dataParas > this._readBuf.Length)
            {
                Array.Resize(ref _readBuf, dataParas);

            }

            switch (requestWrite.WriteType)
            {
                case WriteTypes.data:
                    PackageRequestWriteData requestData = requestWrite as PackageRequestWriteData;
                    // Copies dataParas bytes of the client's Data, starting at CurPartIndex times
                    // MaxPartSize, to the start of _readBuf.
                    System.Buffer.BlockCopy(requestData.Data, requestWrite.CurPartIndex * (int)requestData.MaxPartSize, _readBuf, 0, dataParas);
                    break;
                case WriteTypes.file://写文件，从文件中读
                    PackageRequestWriteFile requestFile = requestWrite as PackageRequestWriteFile;
                    FileStream fileStream = null;
                    try
                    {
                        bRes = true;
                        // The file is opened read-only with ReadWrite sharing, so another process
                        // holding it open for writing doesn't block this read. It is opened again
                        // for every part.
                        fileStream = new FileStream(requestFile.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        int offsetTemp = requestFile.Offset;
                        // Seeks to Offset plus part index times MaxPartSize: Offset 100 with
                        // MaxPartSize 1024 reads part 3 from byte 3172.
                        fileStream.Seek((int)(offsetTemp + requestWrite.CurPartIndex * requestFile.MaxPartSize), SeekOrigin.Begin);
                        // A short read is checked only by the Debug.Assert below, which is
                        // compiled only when DEBUG is defined.
                        nReaded = fileStream.Read(_readBuf, 0, dataParas);
                    }
                    catch (Exception ex)
                    {
                        bRes = false;
                        this.logger.Debug("Error in read file, error info: " + ex.Message);
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                    }

                    if (!bRes)
                    {
                        return PackageResults.fileErr;
                    }
                    Debug.Assert(nReaded == dataParas);
                    break;
                case WriteTypes.memData: //写共享内存，从共享内存中读
                    PackageRequestWriteMemData requestMemData = requestWrite as PackageRequestWriteMemData;

                    ShareMemory shareMem = new ShareMemory();
                    try
                    {
                        bRes = true;
                        // The position in shared memory follows the same Offset plus index times
                        // MaxPartSize rule that CompleteRead uses when filling it.
                        var nFlagInfoPosition = requestMemData.Offset + requestWrite.CurPartIndex * requestMemData.MaxPartSize;
                        // ReadValid fills _readBuf. A nonzero return code is only logged, and the
                        // part is still sent.
                        var readResult = this._shareMem.ReadValid((int)nFlagInfoPosition, dataParas, ref this._readBuf, ref nTotal, ref nReaded);

                        if (readResult != 0)
                        {
                            this.logger.Debug("*******************Error in ReadValid, readResult CommResult is:  " + readResult.ToString() + "*************************");
                        }
                    }
                    catch (Exception ex)
                    {
                        bRes = false;
                        this.logger.Debug("Error in read shareMemory, error info: " + ex.Message);
                    }
                    finally
                    {
                        // As in CompleteRead, the mapping is closed and reopened after every part.
                        this._shareMem.Close();
                        this._shareMem.Init(MEMADDR, MEMSIZE);
                    }

                    if (!bRes)
                    {
                        // On a shared-memory exception, the client is sent a memErr completion
                        // here before the same code is returned.
                        requestWrite.PackResult = PackageResults.memErr;
                        this.SendCompleteRequest(requestWrite, NotifyTypes.completeRequestWriteMemData, wndPackageBase.WndHandle);
                        return PackageResults.memErr;
                    }

                    Debug.Assert(nReaded == dataParas);
                    break;
            }
            logger.Debug(String.Format("消耗-发送-大小调整-结束"));
            // The write starts only while the port is still in the equipment table. It sends
            // dataParas bytes of _readBuf, with the WndPackageBase as the request Tag.
            if (this._ctrllerProcessor.EquipmentTable.ContainsKey(requestWrite.PortName))
            {
                this._ctrllerProcessor.EquipmentTable[requestWrite.PortName].TGProcessor.BeginRequest(this._ctrllerProcessor.EquipmentTable[requestWrite.PortName].TGProcessor.SelfSERIALNUM, OpCodeTypes.write, 0, requestWrite.DeviceType, requestWrite.ScrAddr, requestWrite.DesAddr, requestWrite.PortAddr, requestWrite.ScanBoardAddr, scrAddr, desAddr, requestWrite.Reserved2, reserved2, _readBuf, dataParas, requestWrite.Timeout, wndPackageBase, new BeginRequestEventHandler(beginRequestCallback), new RecvedReplyEventHandler(completeCallback));
                return PackageResults.ok;
            }
            else
            {
                return PackageResults.invalidPort;
            }
        }

        #region 接收消息处理 主函数
        /// <summary>
        /// 向上位机PC端发送消息
        /// </summary>
        /// <param name="desWndHandle"></param>
        /// <param name="desWndName"></param>
        /// <param name="notifyTypeId"></param>
        /// <param name="para"></param>
        private Boolean SendCommand(IntPtr desWndHandle, String desWndName, int notifyTypeId, string para, ref COPYDATASTRUCT cds)
        {
            // Sends the notification id and text to the client window through
            // APIMessage.SendMessage, using the shared _cds structure.
            APIMessage.SendMessage(desWndHandle, desWndHandle, notifyTypeId, para, ref cds);

            logger.InfoFormat("发送消息>>>客户端【{0}】，类型【{1}】，数据【{2}】", desWndHandle, (NotifyTypes)notifyTypeId, para);
            return true;
        }
        /// <summary>
        /// 处理接收消息
        /// </summary>
        /// <param name="m"></param>
        private int OnReceiveMessage(object sender, ReceiveMessageEventArgs e)
        {
            // Runs on the UI thread for each message the hidden form receives. WM_COPYDATA carries
            // the request in a COPYDATASTRUCT, while the two message-id cases reuse _recvCDS from
            // the last copy message.
            switch (e.M.Msg)
            {
                case APIMessage.WM_COPYDATA:   //接受指令参数
                    _cdsType = typeof(COPYDATASTRUCT);
                    // Marshals lParam into a managed COPYDATASTRUCT. The code treats dwData as the
                    // client's window handle and lpData as the request text, and passes wParam on
                    // as the request type msgPara.
                    _recvCDS = (COPYDATASTRUCT)e.M.GetLParam(_cdsType);
                    return ReceivedMessage(e.M.Msg, e.M.WParam.ToInt32(), _recvCDS, e.M.LParam.ToInt32());
                    break;
                case CommonMessageAPI.OLDMESSAGEID:
                    return ReceivedMessage(e.M.Msg, e.M.WParam.ToInt32(), _recvCDS, e.M.LParam.ToInt32());
                    break;
                case CommonMessageAPI.MESSAGEID:
                    return ReceivedMessage(e.M.Msg, e.M.WParam.ToInt32(), _recvCDS, e.M.LParam.ToInt32());
                    break;
                default:
                    // Any other message returns 0 without being handled.
                    return 0;
            }
        }

        /// <summary>
        /// 接收数据并分析，type是对应类型的含义，info是数据
        /// </summary>
        private int ReceivedMessage(int msgID, int msgPara, COPYDATASTRUCT cds, int lParam)
        {
            // Handled messages return 1. The exceptions are startSpecialPacke during an active
            // session, which returns the running special id, and a rejected baud-rate change,
            // which returns 2.
            int result = 1;
            NotifyTypes completeType = NotifyTypes.unknown;
            try
            {
                // Logging has its own try block, so an error while formatting the log line doesn't
                // stop the message from being handled.
                logger.InfoFormat("接收消息服务端【{3}】<<<客户端【{0}】类型【{1}】,数据【{2}】",
                cds.dwData, (MessageIDs)msgPara, cds.lpData,_msgRecvFrm.Handle);
            }
            catch (Exception)
            {
                Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!!!!接收消息打印异常");
            }
            
            switch (msgPara)
            {
                case (int)MessageIDs.register://客户端注册初始化服务端
                    String wndName = "";
                    String clientName = "";
                    // The registration text is either the window name alone, or the window name
                    // and client name joined by "&###&". "Main&###&-Lite" gives window Main and
                    // client -Lite, which NotifyThreadFun treats as a Lite client.
                    if (!cds.lpData.Contains("&###&"))
                    {
                        wndName = cds.lpData;
                    }
                    else
                    {
                        String[] strsArray = cds.lpData.Split(new string[] { "&###&" }, StringSplitOptions.None);
                        wndName = strsArray[0];
                        clientName = strsArray[1];
                    }
                    WndSession wndSession = null;
                    lock (_wndTableObj)
                    {
                        wndSession = new WndSession(cds.dwData, wndName, clientName);
                        // A handle that is already registered keeps its existing session and
                        // names; the new session is discarded.
                        if (!_wndTable.ContainsKey(wndSession.WndHandle)) _wndTable.Add(wndSession.WndHandle, wndSession);

                        if (_wndTable != null && _wndTable.Count > 0)
                        {
                            foreach (var item in _wndTable)
                            {
                                logger.DebugFormat("服务端缓存的客户端句柄【{0}】，客户端【{1}】，名称【{2}】，错误数量【{3}】",
                                    item.Key, item.Value.WndName, item.Value.ClientName, item.Value.ErrCounter);
                            }

                        }
                    }

                    // The reply carries the equipment table, a PACKAGE_SEPARATOR and _commonVer.
                    // It is queued after the session is added, so SendInfo sees at least one
                    // client.
                    String info = SerializationEquipmentTable2(cds.dwData) + PackageBase.PACKAGE_SEPARATOR + this._commonVer;
                    SendInfo(NotifyTypes.registerReply, info, cds.dwData);
                    break;
                case (int)MessageIDs.unRegister://客户端销毁初始化服务端
                    lock (_wndTableObj)
                    {
                        // The session is removed before the reply. The reply is sent directly with
                        // the same message id, unRegisterReply as wParam and 100 as lParam, not
                        // through the notify queue.
                        if (_wndTable.ContainsKey(cds.dwData))
                        {
                            _wndTable.Remove(cds.dwData);
                        }
                    }

                    Nova.Message.Common.CommonMessageAPI.SendMessage((int)cds.dwData, msgID, (IntPtr)(int)NotifyTypes.unRegisterReply, (IntPtr)100);
                    
                    this.logger.Debug(String.Format("发送消息-CommonMessageAPI.SendMessage:,句柄-{0} MsgID-{1},Info-{2}", cds.dwData,NotifyTypes.unRegisterReply, "555"));

                    break;
                case (int)MessageIDs.reconnectEquipmentRequest://搜索指定通讯口messageCommon.SearchComPort
                    CheckRegisted(ref cds);
                    // While auto-connect is allowed, the processor connects the named port.
                    // Otherwise the client gets an immediate completion with the current table, so
                    // it doesn't wait for a search that won't start.
                    if (_allowAutoConnect)
                    {
                        _ctrllerProcessor.ConnectEquipment(cds.lpData);
                    }
                    else
                    {
                        SendCompleteConnectEquipment(cds.lpData, cds.dwData);
                    }
                    break;
                case (int)MessageIDs.reconnectAllEquipmentRequest://搜索所有通讯口
                    CheckRegisted(ref cds);

                    if (_allowAutoConnect)
                    {
                        // Same rule for all ports: either connect them, or answer at once with the
                        // current table.
                        _ctrllerProcessor.ConnectEquipment(false);
                    }
                    else
                    {
                        SendCompleteConnectAllEquipment(cds.dwData);
                    }
                    break;

                case (int)MessageIDs.cancelServerAllSend://取消所有通讯请求
                    CheckRegisted(ref cds);
                    // Cancels only the packages still waiting in _packQueue.
                    CancelServerAllPackageSend();
                    break;
                case (int)MessageIDs.cancelServerSend://取消含有指定端口请求
                    CheckRegisted(ref cds);
                    CancelServerPackageSendOfPort(cds.lpData);
                    break;
                case (int)MessageIDs.setConnectSwitch://设置是否自动连接
                    Boolean isAllow = false;
                    // Text that isn't a boolean leaves isAllow false. The value goes only to the
                    // processor; _allowAutoConnect is not changed here.
                    Boolean.TryParse(cds.lpData, out isAllow);
                    _ctrllerProcessor.NotifySetAutoConnectSwitch(isAllow);
                    break;
                case (int)MessageIDs.handshakeServerProviderRequest://客户端收到握手包
                    // The handshake reply goes to the window given in lParam, not to dwData, and
                    // SendInfo still needs at least one registered client to queue it.
                    SendInfo(NotifyTypes.handshakeServerProviderReply, msgID.ToString(), (IntPtr)lParam);
                    break;
                #region 设置LED屏透传模式

                case (int)MessageIDs.startSpecialPacke://特殊操作
                    if (_sendingSpecialPack)
                    {
                        // Only one special session runs at a time. A second start returns the id
                        // of the running one and changes nothing.
                        return _specialPackID;
                    }
                    else
                    {
                        // lParam carries the id from bit 16 up and the timeout in the low 16 bits:
                        // 0x0002001E gives id 2 and 30, which Timer_Tick reads as 30 seconds.
                        _specialPackID = (byte)(lParam >> 16);
                        _specialTimeOut = (ushort)(lParam & 0xFFFF);

                        // Auto-connect is off for the whole session when the id is KAReset or any
                        // nonzero value.
                        if (_specialPackID == (byte)SpecialRequestType.KAReset)
                        {
                            AllowAutoConnect = false;
                        }
                        else if (_specialPackID != 0)
                        {
                            AllowAutoConnect = false;
                        }

                        // Resets the start time and lets Timer_Tick check every 500 ms. From now
                        // on, read and write requests whose Reserved2 equals the id go to
                        // _spPackQueue.
                        _sendingSpecialPack = true;
                        _timeOutCount = Environment.TickCount;
                        _timer.Enabled = true;
                        _timer.Interval = 500;
                    }
                    break;
                case (int)MessageIDs.endSpecialPacke://取消特色操作
                    // The end message has effect only while a session runs. The id it carries
                    // decides whether auto-connect comes back, and the id is cleared afterwards.
                    if (_sendingSpecialPack)
                    {
                        _sendingSpecialPack = false;
                        _timer.Enabled = false;

                        _specialPackID = (byte)(lParam >> 16);
                        _specialTimeOut = (ushort)(lParam & 0xFFFF);

                        if (_specialPackID == (byte)SpecialRequestType.KAReset)
                        {
                            AllowAutoConnect = true;
                        }
                        else if (_specialPackID != 0)
                        {
                            AllowAutoConnect = true;
                        }
                        _specialPackID = 0;
                    }
                    break;
                case (int)MessageIDs.changeBaudRate://设置通讯速度
                    // The top byte is the COM port number and the low 24 bits the speed:
                    // 0x03002580 gives COM3 at 9600.
                    int comID = lParam >> 24;
                    int speed = lParam & 0x00FFFFFF;

                    if (!_ctrllerProcessor.ChangeBaudRateByPortName("COM" + comID.ToString(), speed))
                    {
                        // Returns 2 to the sender when the processor rejects the change.
                        return 2;
                    }
                    break;
                case (int)MessageIDs.findEquipmentByip:
                    // The payload text goes unchanged to FindAsyncDevicebyIP.
                    _ctrllerProcessor.FindAsyncDevicebyIP(cds.lpData);
                    break;
                #endregion
                #region 发送非组合包

                case (int)MessageIDs.requestReadData:
                case (int)MessageIDs.requestReadFile:
                case (int)MessageIDs.requestReadMemData:
                    // An unregistered sender is added first, so its completion can be delivered.
                    CheckRegisted(ref cds);
                    PackageRequestRead packageRequestRead = null;
                    // The message id selects the concrete read package and the matching completion
                    // notification.
                    switch (msgPara)
                    {
                        case (int)MessageIDs.requestReadData:
                            packageRequestRead = new PackageRequestReadData();
                            completeType = NotifyTypes.completeRequestReadData;
                            break;
                        case (int)MessageIDs.requestReadFile:
                            packageRequestRead = new PackageRequestReadFile();
                            completeType = NotifyTypes.completeRequestReadFile;
                            break;
                        case (int)MessageIDs.requestReadMemData:
                            packageRequestRead = new PackageRequestReadMemData();
                            completeType = NotifyTypes.completeRequestReadMemData;
                            break;
                    }

                    // A payload that can't be parsed is answered at once with parseFailure and is
                    // not queued.
                    if (!packageRequestRead.UnPackageRequest(cds.lpData))
                    {
                        packageRequestRead.PackResult = PackageResults.parseFailure;
                        SendCompleteRequest(packageRequestRead, completeType, cds.dwData);
                        return result;
                    }
                    // A package for an unknown port is refused with invalidPort before it reaches
                    // a queue.
                    if (!_ctrllerProcessor.EquipmentTable.ContainsKey(packageRequestRead.PortName))
                    {
                        packageRequestRead.PackResult = PackageResults.invalidPort;
                        SendCompleteRequest(packageRequestRead, completeType, cds.dwData);
                        return result;
                    }
                    // A package goes to the priority queue only while a special session runs and
                    // its Reserved2 equals the session id.
                    if (_sendingSpecialPack && packageRequestRead.Reserved2 == _specialPackID)
                    {
                        _spPackQueue.Enqueue(new WndPackageBase(cds.dwData, packageRequestRead));
                    }
                    else
                    {
                        _packQueue.Enqueue(new WndPackageBase(cds.dwData, packageRequestRead));
                    }
                    // Wakes SendLoopNewV3 so it doesn't wait out its one-second timeout.
                    _sendListAutoResetEvent.Set();

                    break;
                case (int)MessageIDs.requestWriteData:
                case (int)MessageIDs.requestWriteFile:
                case (int)MessageIDs.requestWriteMemData:
                    CheckRegisted(ref cds);
                    PackageRequestWrite packageRequestWrite = null;

                    switch (msgPara)
                    {
                        case (int)MessageIDs.requestWriteData:
                            packageRequestWrite = new PackageRequestWriteData();
                            completeType = NotifyTypes.completeRequestWriteData;
                            break;
                        case (int)MessageIDs.requestWriteFile:
                            packageRequestWrite = new PackageRequestWriteFile();
                            completeType = NotifyTypes.completeRequestWriteFile;
                            break;
                        case (int)MessageIDs.requestWriteMemData:
                            packageRequestWrite = new PackageRequestWriteMemData();
                            completeType = NotifyTypes.completeRequestWriteMemData;
                            break;
                    }
                    logger.Debug(String.Format("消耗-发送-数据拆包-开始"));
                    // As with reads, a payload that can't be parsed is answered with parseFailure
                    // and dropped.
                    if (!packageRequestWrite.UnPackageRequest(cds.lpData))
                    {
                        packageRequestWrite.PackResult = PackageResults.parseFailure;
                        SendCompleteRequest(packageRequestWrite, completeType, cds.dwData);
                        return result;
                    }
                    logger.Debug(String.Format("消耗-发送-数据拆包-结束"));

                    if (!_ctrllerProcessor.EquipmentTable.ContainsKey(packageRequestWrite.PortName))
                    {
                        packageRequestWrite.PackResult = PackageResults.invalidPort;
                        SendCompleteRequest(packageRequestWrite, completeType, cds.dwData);
                        return result;
                    }

                    // Routing into the special or normal queue follows the same Reserved2 rule as
                    // for reads.
                    if (_sendingSpecialPack && packageRequestWrite.Reserved2 == _specialPackID)
                    {
                        _spPackQueue.Enqueue(new WndPackageBase(cds.dwData, packageRequestWrite));
                    }
                    else
                    {
                        _packQueue.Enqueue(new WndPackageBase(cds.dwData, packageRequestWrite));
                    }

                    //重置任务线程事件
                    _sendListAutoResetEvent.Set();

                    break;
                #endregion

                #region 发送组合包

                case (int)MessageIDs.requestCombination:
                    CheckRegisted(ref cds);
                    // The combination text is split into separate packages, and each is checked
                    // and queued on its own, so some can be refused with invalidPort while others
                    // go ahead.
                    PackageRequestCombination packageRequestCombination = new PackageRequestCombination();
                    packageRequestCombination.UnCombinationPackageRequest(cds.lpData);

                    PackageBase packageBase = new PackageBase();

                    for (Int32 i = 0; i < packageRequestCombination.PackageList.Count; i++)
                    {
                        packageBase = packageRequestCombination.PackageList[i];
                        // Anything that isn't a read is treated as a write. The casts below don't
                        // change the object, but they throw InvalidCastException if its concrete
                        // type doesn't match its ReadType or WriteType.
                        if (packageBase.PackageType == PackTypes.read)
                        {
                            ReadTypes readTypes = ((PackageRequestRead)packageBase).ReadType;
                            switch (readTypes)
                            {
                                case ReadTypes.data:
                                    packageBase = (PackageRequestReadData)packageBase;
                                    completeType = NotifyTypes.completeRequestReadData;
                                    break;
                                case ReadTypes.file:
                                    packageBase = (PackageRequestReadFile)packageBase;
                                    completeType = NotifyTypes.completeRequestReadFile;
                                    break;
                                case ReadTypes.memData:
                                    packageBase = (PackageRequestReadMemData)packageBase;
                                    completeType = NotifyTypes.completeRequestReadMemData;
                                    break;
                            }
                        }
                        else
                        {
                            WriteTypes writeTypes = ((PackageRequestWrite)packageBase).WriteType;
                            switch (writeTypes)
                            {
                                case WriteTypes.data:
                                    packageBase = (PackageRequestWriteData)packageBase;
                                    completeType = NotifyTypes.completeRequestWriteData;
                                    break;
                                case WriteTypes.file:
                                    packageBase = (PackageRequestWriteFile)packageBase;
                                    completeType = NotifyTypes.completeRequestWriteFile;
                                    break;
                                case WriteTypes.memData:
                                    packageBase = (PackageRequestWriteMemData)packageBase;
                                    completeType = NotifyTypes.completeRequestWriteMemData;
                                    break;
                            }
                        }

                        // The completion type chosen above is used only for this rejection. Queued
                        // packages get theirs again from ParsePackageInfo in the send loop.
                        if (!_ctrllerProcessor.EquipmentTable.ContainsKey(packageBase.PortName))
                        {
                            packageBase.PackResult = PackageResults.invalidPort;
                            SendCompleteRequest(packageBase, completeType, cds.dwData);
                        }
                        else
                        {
                            if (_sendingSpecialPack && packageBase.Reserved2 == _specialPackID)
                            {
                                _spPackQueue.Enqueue(new WndPackageBase(cds.dwData, packageBase));
                            }
                            else
                            {
                                _packQueue.Enqueue(new WndPackageBase(cds.dwData, packageBase));
                            }

                            //重置任务线程事件
                            _sendListAutoResetEvent.Set();
                        }
                    }

                    break;

                #endregion
                case (int)MessageIDs.requestOrder:
                    CheckRegisted(ref cds);
                    // Only special request id 0 is acted on: its StrData sets AllowAutoConnect,
                    // and text that isn't a boolean turns it on.
                    SpecialPackageRequest specialPace = new SpecialPackageRequest();
                    specialPace.UnPackage(cds.lpData);
                    //现在只有这一个类型的特殊包
                    if (specialPace.ID == 0)
                    {
                        bool boolValue;
                        if (Boolean.TryParse(specialPace.StrData, out boolValue))
                        {
                            AllowAutoConnect = boolValue;
                        }
                        else
                        {
                            AllowAutoConnect = true;
                        }
                    }
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// 应该检查传进来的wndpack是否和当前发送例程所属的_spwndpack相等，
        /// (从队列中取出的wndpack，然后转换成packagebase，然后付给_spwndpack.
        /// PackageBase与WndPackageBase结合得紧密，PackageBase的内容只能从WndPackageBase处获得)
        /// </summary>
        /// <param name="wndPack"></param>
        /// <returns></returns>
        private bool EndsWithID(WndPackageBase wndPack)
        {
            if (wndPack.Package.Reserved2 == _specialPackID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 组合每个通讯口下包含的设备类
        /// </summary>
        /// <returns></returns>
        private string SerializationEquipmentTable()
        {
            string info = "";
            if (_ctrllerProcessor == null)
            {
                return info;
            }
            if (_ctrllerProcessor.EquipmentTable.Keys.Count == 0)
            {
                return info;
            }
            foreach (var item in _ctrllerProcessor.EquipmentTable.Keys)
            {
                if (_ctrllerProcessor.EquipmentTable[item].EquipTypeCount != 0)
                {
                    string commPortName = item;
                    commPortName = commPortName.Replace(PackageBase.DATA_SEPARATOR.ToString(), PackageBase.DATA_SEPARATOR_ESCAPE);
                    commPortName = commPortName.Replace(PackageBase.PACKAGE_SEPARATOR.ToString(), PackageBase.PACKAGE_SEPARATOR_ESCAPE);

                    EquipmentInfoMsg infoMsg = new EquipmentInfoMsg();
                    infoMsg.CommPort = commPortName;
                    infoMsg.ModuleID = _ctrllerProcessor.EquipmentTable[item].ModuleID;
                    infoMsg.EquipTypeCount = _ctrllerProcessor.EquipmentTable[item].EquipTypeCount;
                    infoMsg.FirstSenderSN = _ctrllerProcessor.EquipmentTable[item].FirstSenderSN;
                    infoMsg.MaxCommuPackageSize = _ctrllerProcessor.EquipmentTable[item].MaxCommuPackageSize;
                    infoMsg.EquipmentInfoList = _ctrllerProcessor.EquipmentTable[item].EquipmentInfoList;
                    infoMsg.SenderName = _ctrllerProcessor.EquipmentTable[item].SenderName;
                    info = info + commPortName + PackageBase.DATA_SEPARATOR + _ctrllerProcessor.EquipmentTable[item].ModuleID
                        + PackageBase.DATA_SEPARATOR + _ctrllerProcessor.EquipmentTable[item].EquipTypeCount + PackageBase.PACKAGE_SEPARATOR +
                        this.SerializeXml<EquipmentInfoMsg>(infoMsg) + PackageBase.PACKAGE_SEPARATOR;
                }
            }
            if (info == "")
            {
                return info;
            }
            else
            {
                string infoStr = "";
                infoStr = info.Remove(info.Length - 1);
                return infoStr;
            }
        }

        private string SerializationEquipmentTableNew(IntPtr wndHandle)
        {
            string info = "";
            if (_ctrllerProcessor == null)
            {
                return info;
            }
            if (_ctrllerProcessor.EquipmentTable.Keys.Count == 0)
            {
                return info;
            }
            if (_wndTable.ContainsKey(wndHandle) && _wndTable[wndHandle].ClientName == "-Lite")
            {
                foreach (var item in _ctrllerProcessor.EquipmentTable.Keys)
                {
                    if (_ctrllerProcessor.EquipmentTable[item].EquipTypeCount != 0
                        && (_ctrllerProcessor.EquipmentTable[item].EquipmentCommType == EquipmentCommunicationType.Ethernet
                        || _ctrllerProcessor.EquipmentTable[item].EquipmentCommType == EquipmentCommunicationType.WIFI))
                    {
                        string commPortName = item;
                        commPortName = commPortName.Replace(PackageBase.DATA_SEPARATOR.ToString(), PackageBase.DATA_SEPARATOR_ESCAPE);
                        commPortName = commPortName.Replace(PackageBase.PACKAGE_SEPARATOR.ToString(), PackageBase.PACKAGE_SEPARATOR_ESCAPE);

                        EquipmentInfoMsg infoMsg = new EquipmentInfoMsg();
                        infoMsg.CommPort = commPortName;
                        infoMsg.ModuleID = _ctrllerProcessor.EquipmentTable[item].ModuleID;
                        infoMsg.EquipTypeCount = _ctrllerProcessor.EquipmentTable[item].EquipTypeCount;
                        infoMsg.FirstSenderSN = _ctrllerProcessor.EquipmentTable[item].FirstSenderSN;
                        infoMsg.MaxCommuPackageSize = _ctrllerProcessor.EquipmentTable[item].MaxCommuPackageSize;
                        infoMsg.EquipmentInfoList = _ctrllerProcessor.EquipmentTable[item].EquipmentInfoList;
                        infoMsg.SenderName = _ctrllerProcessor.EquipmentTable[item].SenderName;
                        info = info + commPortName + PackageBase.DATA_SEPARATOR + _ctrllerProcessor.EquipmentTable[item].ModuleID
                            + PackageBase.DATA_SEPARATOR + _ctrllerProcessor.EquipmentTable[item].EquipTypeCount + PackageBase.PACKAGE_SEPARATOR +
                            this.SerializeXml<EquipmentInfoMsg>(infoMsg) + PackageBase.PACKAGE_SEPARATOR;
                    }
                }
            }
            if (info == "")
            {
                return info;
            }
            else
            {
                string infoStr = "";
                infoStr = info.Remove(info.Length - 1);
                return infoStr;
            }
        }
        /// <summary>
        /// One serializer for EquipmentInfoMsg, created with the stub and reused by
        /// SerializationEquipmentTable2 for every port.
        /// </summary>
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(EquipmentInfoMsg));

        /// <summary>
        /// Builds the equipment-table text sent to clients. For each port with a nonzero
        /// EquipTypeCount, it adds the escaped port name, ModuleID and EquipTypeCount joined by
        /// DATA_SEPARATOR, then PACKAGE_SEPARATOR, the port's EquipmentInfoMsg as XML, and another
        /// PACKAGE_SEPARATOR.
        /// </summary>
        private string SerializationEquipmentTable2(IntPtr wndHandle)
        {
            string info = "";
            // No processor, or an empty table, gives an empty string, which the callers still send
            // as the payload.
            if (_ctrllerProcessor == null)
            {
                logger.InfoFormat("返回设备表为空,控制器不存在");
                return info;
            }
            if (_ctrllerProcessor.EquipmentTable.Keys.Count == 0)
            {
                logger.InfoFormat("返回设备表为空,控制器不存在");
                return info;
            }
            try
            {
                // The whole enumeration runs under a lock on the table object.
                lock (_ctrllerProcessor.EquipmentTable)
                {
                    foreach (var item in _ctrllerProcessor.EquipmentTable.Keys)
                    {
                        if (_ctrllerProcessor.EquipmentTable[item].EquipTypeCount != 0)
                        {
                            EquipmentInfo tmpEI = _ctrllerProcessor.EquipmentTable[item];

                            logger.InfoFormat("三代通讯口【{0}】数据组装返回", item);

                            string commPortName = item;
                            // Separator characters inside a port name are replaced by their escape
                            // strings, so a client splitting on the separators gets the name in
                            // one piece.
                            commPortName = commPortName.Replace(PackageBase.DATA_SEPARATOR.ToString(), PackageBase.DATA_SEPARATOR_ESCAPE);
                            commPortName = commPortName.Replace(PackageBase.PACKAGE_SEPARATOR.ToString(), PackageBase.PACKAGE_SEPARATOR_ESCAPE);

                            EquipmentInfoMsg infoMsg = new EquipmentInfoMsg();
                            infoMsg.CommPort = commPortName;
                            infoMsg.ModuleID = tmpEI.ModuleID;
                            infoMsg.EquipTypeCount = tmpEI.EquipTypeCount;
                            infoMsg.FirstSenderSN = tmpEI.FirstSenderSN;
                            infoMsg.MaxCommuPackageSize = tmpEI.MaxCommuPackageSize;
                            infoMsg.EquipmentInfoList = tmpEI.EquipmentInfoList;
                            infoMsg.SenderName = tmpEI.SenderName;
                            StringBuilder sb = new StringBuilder();
                            using (TextWriter textWriter = new StringWriter(sb))
                            {
                                // Uses the serializer created with the stub instead of building a
                                // new one per port.
                                serializer.Serialize(textWriter, infoMsg);
                            }
                            info = info + commPortName + PackageBase.DATA_SEPARATOR + tmpEI.ModuleID
                                + PackageBase.DATA_SEPARATOR + tmpEI.EquipTypeCount + PackageBase.PACKAGE_SEPARATOR +
                                sb.ToString() + PackageBase.PACKAGE_SEPARATOR;
                        }
                        else
                        {
                            logger.InfoFormat("当前通讯口【{0}】设备数量为0，不返回", item);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // On an exception, the text built so far is kept and returned, trimmed as below.
                this.logger.Error(string.Format("设备表序列化异常"), e);
            }
            if (info == "")
            {
                logger.InfoFormat("返回设备表为空");
                return info;
            }
            else
            {
                string infoStr = "";
                // Drops the final PACKAGE_SEPARATOR. With D and P for the two separators, ports A
                // and B give A D m D n P xmlA P B D m D n P xmlB.
                infoStr = info.Remove(info.Length - 1);
                logger.InfoFormat("返回设备表【{0}】",infoStr);
                return infoStr;
            }
        }

        #endregion

        #region 反射复制字段
        /// <summary>
        /// Creates a new instance through the type's public parameterless constructor, otherwise
        /// Activator throws, and copies each field GetFields returns. Reference fields are copied
        /// as references, so the new object shares their targets. Null, strings and value types are
        /// returned as they are.
        /// </summary>
        public static T DeepCopy<T>(T obj)
        {
            if (obj == null)
                return obj;
            Type type = obj.GetType();
            if (obj is string || type.IsValueType)
            {
                return obj;
            }

            object toret = Activator.CreateInstance(type);
            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Static |
                        BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo field in fields)
            {
                field.SetValue(toret, field.GetValue(obj));
            }
            return (T)toret;
        }
        #endregion

        #region XML序列化



        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string SerializeBinary<T>(T obj)
        {
            try
            {
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                MemoryStream stream = new MemoryStream();
                //序列化
                formatter.Serialize(stream, obj);
                stream.Position = 0;
                byte[] list = new byte[stream.Length];
                stream.Read(list, 0, list.Length);
                stream.Flush();
                stream.Close();
                return Convert.ToBase64String(list);
            }
            catch (Exception e)
            {
                this.logger.Error(string.Format("序列化失败:"), e);
                return string.Empty;
            }
        }

        private string SerializeXml<T>(T obj)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (TextWriter textWriter = new StringWriter(sb))
                {
                    serializer.Serialize(textWriter, obj);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                this.logger.Error(string.Format("序列化失败:"), e);
                return string.Empty;
            }
        }
        #endregion 序列化

        #region 系统层

        #region 系统消息过滤

        /// <summary>
        /// ChangeWindowMessageFilter with flag 1 adds a message id to the process's allowed list,
        /// so windows in lower-integrity processes can still deliver that message.
        /// </summary>
        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilter")]
        public static extern Boolean ChangeWindowMessageFilter(UInt32 msg, Int32 flags);

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(String path);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        private static extern IntPtr GetProcAddress(IntPtr lib, String funcName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern Boolean FreeLibrary(IntPtr lib);

        private Boolean AllowMeesageForVistaAbove()
        {
            Boolean res = false;
            //WIN 7 上要接受所有消息
            IntPtr hModule = LoadLibrary("user32.dll");
            // ChangeWindowMessageFilter is looked up in user32.dll first, so the filter calls are
            // skipped on systems that lack it.
            if (hModule == IntPtr.Zero)
            {
                return false;
            }
            else
            {
                IntPtr func = GetProcAddress(hModule, "ChangeWindowMessageFilter");
                if (func == IntPtr.Zero)
                {
                    return false;
                }

                // Allows WM_COPYDATA, 0x0412 (the message NotifyThreadFun uses for handshake
                // replies) and 0x00AE, then every MessageIDs value the client can send.
                ChangeWindowMessageFilter(0x4A, 1);    //WM_COPYDATA == 0x4A
                ChangeWindowMessageFilter(0x0412, 1);
                ChangeWindowMessageFilter(0x00AE, 1);
                foreach (MessageIDs mi in Enum.GetValues(typeof(MessageIDs)))
                {
                    ChangeWindowMessageFilter((UInt32)mi, 1);
                }
            }

            if (hModule != IntPtr.Zero)
            {
                FreeLibrary(hModule);
            }
            return res;
        }
        #endregion

        #region 快速延时函数
        private void Delay(int millSeconds, int divideCount)
        {
            // Splits the wait into divideCount sleeps and pumps window messages before each one,
            // so the UI thread keeps handling messages. 100 ms in 5 steps gives five 20 ms sleeps,
            // and integer division drops any remainder.
            int singleSeconds = millSeconds / divideCount;
            for (int i = 0; i < divideCount; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(singleSeconds);
            }
        }
        #endregion

        #endregion
    }
}
