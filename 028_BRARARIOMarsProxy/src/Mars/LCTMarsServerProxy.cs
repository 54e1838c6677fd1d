/*
 * Keeps one process-wide link to a background server executable: it launches or restarts that
 * process, registers a message proxy with it and mirrors the equipment the proxy reports into
 * Equipments. InitalizeServerProxy creates the proxy and wires four handlers, which together with
 * SetDevice rebuild Equipments from the proxy's EquipmentTable; Close and re-initialisation detach
 * the same handlers first. MarsGuard runs one background loop that relaunches the process and
 * re-registers while guardPaused is false. Reads and writes block on an AutoResetEvent that is
 * released by the request callback or by a refused send. While the public IsEquipsForeach flag is
 * true, list-changing methods wait or skip their work.
 */
using SyveTra.Message.Client;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.MarsProxy.Commom;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ApplicationConstants = FrameWork.GlobalCommon.CommonApplication.ApplicationConstants;
using ConstValue = Frame.CustomCommon.CommonApplication.ConstValue;

namespace BRARARIO.MarsProxy.Mars
{
    /// <summary>
    /// LEDController运行在MarsServer上
    /// </summary>
    /// <remarks>
    /// 通过提供的一系列接口（返回辅机结果、请求读数据、请求写数据，回调接口）和LCT服务连接
    /// </remarks>
    public class LCTMarsServerProxy:ILCTProxy
    {
        /// <summary>
        /// Guards only the lazy creation of the singleton in Instance; the read and write methods
        /// use syncRoot and lockobj instead.
        /// </summary>
        private static readonly object locker = new object();
        private static LCTMarsServerProxy instance;

        /// <summary>
        /// 服务是否在线
        /// </summary>
        public bool? IsOnline { get; private set; }
        /// <summary>
        /// 当前枚举标识
        /// </summary>
        public bool IsEquipsForeach = false;

        /// <summary>
        /// Set to 1 by the first MarsGuard call through Interlocked.Exchange, so only one guard
        /// loop task is started; nothing here resets it to 0.
        /// </summary>
        private int guardStarted;
        /// <summary>
        /// Checked by the guard loop on each pass; Close and CloseServer set it so the loop stops
        /// relaunching the server, and InitalizeServerProxy clears it again. It is volatile so the
        /// background task sees writes made on other threads.
        /// </summary>
        private volatile bool guardPaused;


        /// <summary>
        /// Private so that instances come only from Instance.
        /// </summary>
        private LCTMarsServerProxy()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer null test avoids taking locker once the instance
        /// exists, and the inner test stops two threads that both saw null from each building an
        /// instance.
        /// </summary>
        public static LCTMarsServerProxy Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new LCTMarsServerProxy();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 是否完成buchuxing的链接工作
        /// </summary>
        public bool Complated { get; set; }
        /// <summary>
        /// 完成连接控制器
        /// </summary>
        public event OnComplateConnectAllControllerEventHandler OnComplateConnectAllControllerEvent;
        /// <summary>
        /// 完成连接一个端口
        /// </summary>
        public event OnComplateConnectControllerEventHandler OnComplateConnectControllerEvent;
        /// <summary>
        /// 操作
        /// </summary>
        public Action<bool, Mode.Equipment> EquipmentAct { get; set; }

        /// <summary>
        /// SetDevice assigns a new list here rather than clearing it, so a reference captured
        /// earlier keeps the old contents.
        /// </summary>
        public List<Mode.Equipment> Equipments { get; set; } = new List<Mode.Equipment>();

        /// <summary>
        /// LCT Mars服务代理
        /// </summary>
        public LCTServerMessageProxy Proxy { get; set; }

        public Dictionary<string, EquipmentInfo> EquipmentTable { get; set; }

        /// <summary>
        /// 添加到缓存中
        /// </summary>
        /// <param name="equipment"></param>
        /// <returns></returns>
        public bool Add(Mode.Equipment equipment)
        {
            // Returns true whether or not the item was already present, so the result does not
            // tell the caller whether anything was added; presence is judged by List.Contains.
            if (!Equipments.Contains(equipment))
            {
                // Waits while an enumeration over Equipments is flagged, so the list is not
                // changed under a running foreach.
                while (IsEquipsForeach)
                {
                    ThreadNewUtils.Delay(1000, 10);
                }

                Equipments.Add(equipment);
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// 关闭服务和枚举的设备
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Set before the proxy is dropped so the guard loop stops relaunching the server and
            // re-registering.
            guardPaused = true;
            if (Proxy != null)
            {
                // Unregisters and removes the same four handlers InitalizeServerProxy added; each
                // removal matches because delegates to the same instance method compare equal.
                Proxy.UnRegister();
                Proxy.CompleteConnectEquipment -= new ConnectEquipmentEventHandler(Proxy_CompleteConnectEquipment);
                Proxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(RegisterErr);
                Proxy.CompleteConnectAllController -= new EventHandler(Proxy_CompleteConnectAllController);
                Proxy.EquipmentChangeEvent -= new EventHandler(Proxy_EquipmentChangeEvent);
                Proxy = null;
            }

            // The list is cleared only once no enumeration is flagged.
            while (IsEquipsForeach)
            {
                ThreadNewUtils.Delay(1000, 10);
            }
            Equipments.Clear();
            return true;
        }

        /// <summary>
        /// 关闭后台服务
        /// </summary>
        public void CloseServer()
        {
            // Paused first, otherwise the guard loop would start the process again on its next
            // pass.
            guardPaused = true;
            string fileName = MarsConstValue.SERVICENAME;
            string serverPath = Environment.CurrentDirectory + "\\Resource\\Mars\\MarsServerProvider.exe";
            // A process is killed only if the executable exists under the working directory's
            // Resource\Mars folder, and only the first process whose name equals SERVICENAME is
            // killed.
            if (File.Exists(serverPath))
            {
                Process[] pp = System.Diagnostics.Process.GetProcesses();
                foreach (Process ss in pp)
                {
                    if (ss.ProcessName == fileName)
                    {
                        ss.Kill();//释放资源
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 判断该命令回复是否为成功
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private bool IsCompleteOK(Nova.Message.Common.PackageBase pack)
        {
            // A reply counts as success only when all three hold: package result ok, port
            // communication result Ok and acknowledge code 0; any one failing gives false.
            return (pack.PackResult == Nova.Message.Common.PackageResults.ok) && (pack.CommResult == Nova.IO.Port.CommResults.Ok) && (pack.AckCode == 0);
        }

        /// <summary>
        /// 从缓存中移除设备
        /// </summary>
        /// <param name="equipment"></param>
        /// <returns></returns>
        public bool Remove(Mode.Equipment equipment)
        {

            // Waits like Add; the result is that of List.Remove, false when the item was not in
            // the list.
            while (IsEquipsForeach)
            {
                ThreadNewUtils.Delay(1000, 10);
            }

            return Equipments.Remove(equipment);
        }

        /// <summary>
        /// 重新和服务建立链接
        /// </summary>
        /// <returns></returns>
        public bool ResetProxy()
        {
            // Returns false only when building the proxy throws; a failed registration still
            // returns true and shows up in IsOnline instead.
            return StartServiceAndRegist();
        }

        /// <summary>
        /// 启动后台服务，并建立和服务的链接，最后枚举设备
        /// </summary>
        /// <returns></returns>
        private bool StartServiceAndRegist()
        {
            try
            {
                // Complated is cleared before the new connection and is set again only by the
                // connect-all handler.
                Complated = false;
                InitalizeServerProxy();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from initialisation becomes a false result, and the exception
                // itself is discarded.
                return false;
            }

        }

        /// <summary>
        /// 初始化MarsServer的代理
        /// </summary>
        private void InitalizeServerProxy()
        {
            // An existing proxy is unregistered and its handlers removed so the old instance no
            // longer calls into this object once it is replaced.
            if (Proxy != null)
            {
                Proxy.UnRegister();
                Proxy.CompleteConnectEquipment -= new ConnectEquipmentEventHandler(Proxy_CompleteConnectEquipment);
                Proxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(RegisterErr);
                Proxy.CompleteConnectAllController -= new EventHandler(Proxy_CompleteConnectAllController);
                Proxy.EquipmentChangeEvent -= new EventHandler(Proxy_EquipmentChangeEvent);
            }


            string fileName = MarsConstValue.SERVICENAME;

            // When isLCTStartImage is false and the executable exists, any running copy is killed
            // and a new one started, then a one-second sleep gives it time to come up before the
            // proxy registers.
            if (!ConstValue.isLCTStartImage)
            {
                string serverPath = Environment.CurrentDirectory + "\\Resource\\Mars\\MarsServerProvider.exe";
                if (File.Exists(serverPath))
                {



                    Process[] pp = System.Diagnostics.Process.GetProcesses();
                    foreach (Process ss in pp)
                    {
                        if (ss.ProcessName == fileName)
                        {
                            ss.Kill();//释放资源
                            break;
                        }
                    }
                    System.Diagnostics.Process.Start(serverPath);
                    Thread.Sleep(1000);
                }
            }
            Proxy = new LCTServerMessageProxy();
            Proxy.Initalize();

            Proxy.HandshakeServerProviderInterval = 20000;



            Proxy.CompleteConnectEquipment += new ConnectEquipmentEventHandler(Proxy_CompleteConnectEquipment);
            Proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(RegisterErr);
            Proxy.CompleteConnectAllController += new EventHandler(Proxy_CompleteConnectAllController);
            Proxy.EquipmentChangeEvent += new EventHandler(Proxy_EquipmentChangeEvent);

            string retMsg;
            // IsOnline keeps Register's result; the guard loop retries registration on every pass
            // while it is not true.
            IsOnline = Proxy.Register(MarsConstValue.SERVICEGUID, out retMsg);
            // Runs even when registration failed, filling Equipments from whatever the new proxy
            // already lists; an exception there is logged and swallowed.
            SetDevice();
            // With the nullable flag this branch runs only when IsOnline is false: a null result
            // makes the comparison false and falls to the else branch. The server is restarted and
            // re-registration is left to the guard loop.
            if (!IsOnline == true)
            {

                string serverPath = Environment.CurrentDirectory + "\\Resource\\Mars\\MarsServerProvider.exe";
                if (File.Exists(serverPath))
                {

                    Process[] pp = System.Diagnostics.Process.GetProcesses();
                    foreach (Process ss in pp)
                    {
                        if (ss.ProcessName == fileName)
                        {
                            ss.Kill();//释放资源
                            break;
                        }
                    }
                    System.Diagnostics.Process.Start(serverPath);
                    Thread.Sleep(1000);
                }
            }
            else
            {
                // After a successful registration the controller connect is requested here only in
                // start-image mode; in the other mode this method makes no ConnectController call.
                if (ConstValue.isLCTStartImage)
                {
                    Proxy.ConnectController();
                }
            }

            // The guard loop is started once and resumed on later calls.
            guardPaused = false;
            MarsGuard();
        }


        /// <summary>
        /// 、启动辅机守护线程
        /// </summary>
        public void MarsGuard()
        {
            // Exchange returns the previous value, so only the first caller sees 0 and starts the
            // task; later calls return at once.
            if (Interlocked.Exchange(ref guardStarted, 1) == 1)
                return;
            // The loop has no exit; it idles while guardPaused is set, and nothing here stops the
            // task.
            Task.Run(() =>
            {
                while (true)
                {
                    bool bra = false;
                    string serverPath = Environment.CurrentDirectory + "\\Resource\\Mars\\MarsServerProvider.exe";
                    // Each unpaused pass checks for a process named SERVICENAME, starts the
                    // executable and waits one second if none runs, then retries Register and
                    // ConnectController while IsOnline is not true.
                    if (!guardPaused && File.Exists(serverPath))
                    {
                        Process[] pp = System.Diagnostics.Process.GetProcesses();
                        foreach (Process ss in pp)
                        {
                            if (ss.ProcessName == MarsConstValue.SERVICENAME)
                            {
                                bra = true;
                                break;
                            }
                        }
                        if (!bra)
                        {
                            Process.Start(serverPath);
                            Thread.Sleep(1000);
                        }
                        if (IsOnline != true)
                        {
                            string retMsg;
                            IsOnline = Proxy.Register(MarsConstValue.SERVICEGUID, out retMsg);

                            Proxy.ConnectController();

                        }
                    }
                    // The ten-second wait is taken on every pass, paused or not, so a relaunch
                    // happens at most about ten seconds after the process exits.
                    Thread.Sleep(10 * 1000);
                }

            });
        }

        /// <summary>
        /// 当服务的设备有变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Proxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            // Equipment is read from the proxy that raised the event, not from the Proxy property;
            // a sender of any other type is ignored.
            var p = sender as LCTServerMessageProxy;
            if (p != null)
            {
                // Acts as an early return: if an enumeration is flagged this change is dropped
                // rather than waited for.
                while (IsEquipsForeach)
                {
                    return;
                }



                // Each table entry becomes a new Equipment named from its sender name and marked
                // online; the per-controller event is raised before the item is added, so handlers
                // see it before it is in the list.
                Equipments.Clear();
                foreach (var item in p.EquipmentTable)
                {
                    EquipmentInfo eInfo = item.Value;
                    Mode.Equipment eInDB = new Mode.Equipment(eInfo.SenderName)
                    {
                        ModelId = eInfo.ModuleID, //主控或模块
                        PortName = item.Key,//端口名
                        SN = eInfo.FirstSenderSN,//序列号
                        MaxCommPackageSize = eInfo.MaxCommuPackageSize,//一次可以传输的字节
                        Count = eInfo.EquipTypeCount,//设备个数
                        IsOnline = true
                    };

                    if (OnComplateConnectControllerEvent != null)
                    {
                        OnComplateConnectControllerEvent(eInDB);
                    }
                    Equipments.Add(eInDB);
                }
            }
        }

        /// <summary>
        /// Skips if an enumeration is flagged; otherwise rebuilds Equipments with SetDevice, hands
        /// the list to OnComplateConnectAllControllerEvent and sets Complated last, so a caller
        /// polling Complated sees true only after the handlers have run.
        /// </summary>
        private void Proxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            while (IsEquipsForeach)
            {
                return;
            }
            
            SetDevice();
            if (OnComplateConnectAllControllerEvent != null)
            {
                OnComplateConnectAllControllerEvent(Equipments);
            }
            Complated = true;
        }
        /// <summary>
        /// 将设备枚举到本地
        /// </summary>
        public void SetDevice()
        {
            // With an empty EquipmentTable the result is an empty list; if the loop throws, for
            // example while Proxy is null, the list keeps only the entries added before the
            // exception.
            Equipments = new List<Mode.Equipment>();
            try
            {
                foreach (var item in Proxy.EquipmentTable)
                {
                    EquipmentInfo eInfo = item.Value;
                    Mode.Equipment eInDB = new Mode.Equipment(eInfo.SenderName)
                    {
                        ModelId = eInfo.ModuleID, //主控或模块
                        PortName = item.Key,//端口名
                        SN = eInfo.FirstSenderSN,//序列号
                        MaxCommPackageSize = eInfo.MaxCommuPackageSize,//一次可以传输的字节
                        Count = eInfo.EquipTypeCount,//设备个数
                        IsOnline = true
                    };

                    Equipments.Add(eInDB);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("刷新失败;" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 连接服务器失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegisterErr(object sender, NotifyRegisterErrorEventArgs e)
        {
            // Registration errors are only written to the console; IsOnline is set from Register's
            // return value, not here.
            Console.WriteLine("错误：" + e.ErrInfo);
        }

        /// <summary>
        /// 某个端口的主控制器枚举成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Proxy_CompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            string port = e.PortName;
            // Recreated when a caller has set the public property to null, so the Exists check
            // below does not throw.
            if (Equipments == null)
            {
                Equipments = new List<Mode.Equipment>();
            }
            // Ports the proxy does not list, and ports already present in Equipments, add nothing
            // and raise no event.
            if (Proxy.EquipmentTable.ContainsKey(port))
            {
                Mode.Equipment equ = null;
                if (!Equipments.Exists(s => s.PortName == port))
                {
                    EquipmentInfo eInfo = Proxy.EquipmentTable[port];

                    // Unlike SetDevice and the change handler, this builds the entry with the
                    // parameterless constructor, so EquipmentName stays null.
                    if (eInfo != null)
                    {
                        //根据eInfo构造Equipment并加入到Equipments中
                        equ = new Mode.Equipment()
                        {
                            ModelId = eInfo.ModuleID, //主控或模块
                            PortName = port,//端口名
                            SN = eInfo.FirstSenderSN,//序列号
                            MaxCommPackageSize = eInfo.MaxCommuPackageSize,//一次可以传输的字节
                            Count = eInfo.EquipTypeCount,//设备个数
                            IsOnline = true
                        };
                        // The entry is built first but added only once no enumeration is flagged.
                        while (IsEquipsForeach)
                        {
                            ThreadNewUtils.Delay(1000, 10);
                        }
                        Equipments.Add(equ);
                    }
                }
                // equ stays null when the port was already present or its info was null, so the
                // event fires only for newly added entries.
                if (equ != null)
                {
                    if (OnComplateConnectControllerEvent != null)
                    {
                        OnComplateConnectControllerEvent(equ);
                    }
                }
            }
        }

        /// <summary>
        /// 设置是否开启客户端自动刷新驱动
        /// </summary>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public bool OpenRefresh(bool isOpen)
        {
            // Polls every 100 ms, up to 200 times (about 20 seconds), for the proxy to be created
            // before switching auto-connect.
            int index = 200;
            while (Proxy == null)
            {
                System.Threading.Thread.Sleep(100);
                index--;
                if (index <= 0)
                {
                    break;
                }
            }
            return Proxy.SetAutoConnectSwitch(isOpen);
        }
        /// <summary>
        /// 设置是否开启客户端自动刷新驱动
        /// </summary>
        /// <param name="enable">True:open; False:close;</param>
        public void AutoDetectEnable(bool enable)
        {
            // Uses the same switch as OpenRefresh, but returns at once and does nothing when no
            // proxy exists.
            Proxy?.SetAutoConnectSwitch(enable);
        }
        /// <summary>
        /// 连接一个端口的主控制器
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool ConnectController(string port)
        {
            // Returns false instead of throwing when no proxy exists.
            if (Proxy == null)
                return false;
            return Proxy.ConnectController(port);
        }

        /// <summary>
        /// Serialises the Equipment-based WriteData overload; the string-based overload locks
        /// lockobj instead, so calls to the two overloads can run at the same time.
        /// </summary>
        private static readonly object syncRoot = new Object();
        private static object lockobj = new object();
        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="address"></param>
        /// <param name="equipment"></param>
        /// <param name="portNum"></param>
        /// <param name="cardIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool WriteData(byte[] data, UInt32 address, Mode.Equipment equipment, byte portNum = 0, UInt16 cardIndex = 0, int timeout = 300,string tag = "")
        {
            // The lock is held across WaitOne, so each write through this overload waits for the
            // previous write's reply before sending.
            lock (syncRoot)
            {
                bool res = false;
                // WaitOne has no timeout, so the call blocks until the completion callback fires or the send fails.
                AutoResetEvent locker = new AutoResetEvent(false);
                byte senderIndex = 0;
                // The 32-bit address is split into high and low 16-bit halves, so 0x00120034 gives
                // 0x0012 and 0x0034. This overload fixes the sender index at 0 and the device type
                // argument at 1, and addresses the equipment by its port name.
                Nova.Message.Common.PackageRequestWriteData pack = new Nova.Message.Common.PackageRequestWriteData(
                equipment.PortName, 254, senderIndex, 1, portNum, cardIndex, (UInt16)(address >> 16), (UInt16)(address), 0, timeout, tag,false, data, data.Length, null,
                delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs writeResult)
                {
                    // res is assigned before the event is signalled, so the waiting thread reads
                    // the final value after WaitOne returns.
                    res = IsCompleteOK(writeResult.Request);
                    locker.Set();
                });

                // If the proxy refuses the request no callback is expected, so the event is set
                // here to release the wait, and res stays false.
                if (!Proxy.SendRequestWriteData(pack))
                    locker.Set();
                locker.WaitOne();
                return res;
            }
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="address"></param>
        /// <param name="equipment"></param>
        /// <param name="portNum"></param>
        /// <param name="cardIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool WriteData(byte[] data, UInt32 address, string equipment,byte senderId=0, byte portNum = 0, UInt16 cardIndex = 0, int timeout = 1000, string tag = "",byte deviceType=1)
        {
            // A zero timeout is replaced by the default of 1000.
            if (timeout == 0)
            {
                timeout = 1000;
            }

            lock (lockobj)
            {
                bool res = false;
                AutoResetEvent locker = new AutoResetEvent(false);
               
                // Builds the same package as the other overload, but the caller supplies the
                // sender id and device type and names the equipment directly by string.
                Nova.Message.Common.PackageRequestWriteData pack = new Nova.Message.Common.PackageRequestWriteData(
                equipment, 254, senderId, deviceType, portNum, cardIndex, (UInt16)(address >> 16), (UInt16)(address), 0, timeout, tag,false, data, data.Length, null,
                delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs writeResult)
                {
                    res = IsCompleteOK(writeResult.Request);
                    locker.Set();
                });
                if (!Proxy.SendRequestWriteData(pack))
                    locker.Set();
                locker.WaitOne();
                return res;
            }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="address"></param>
        /// <param name="readLength"></param>
        /// <param name="equipment"></param>
        /// <param name="portNum"></param>
        /// <param name="cardIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool ReadData(out byte[] data, UInt32 address, int readLength, Mode.Equipment equipment, byte portNum = 0, UInt16 cardIndex = 0,int timeout = 500, string tag = "", byte senderIndex = 0)
        {
            // The timeout scales with length: 262,144 bytes
            // gives 2000.
            if (readLength > 65536)
            {
                // Above 65536 bytes any passed timeout is replaced; for example 196608 / 131072 ×
                // 1000 gives 1500.
                timeout = (int)(readLength / 131072.0 * 1000);
            }
            bool res = false;
            byte[] tempData = null;
            // Unlike WriteData, this overload takes no lock, so several reads may be in flight at
            // once.
            AutoResetEvent locker = new AutoResetEvent(false);
            Nova.Message.Common.PackageRequestReadData pack = new Nova.Message.Common.PackageRequestReadData(
                equipment.PortName, 254, senderIndex, 1, portNum, cardIndex, (UInt16)(address >> 16), (UInt16)(address), 0, timeout, tag, readLength, null,
                delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult)
                {
                    Nova.Message.Common.PackageRequestReadData reqs = readResult.Request as Nova.Message.Common.PackageRequestReadData;
                    res = IsCompleteOK(readResult.Request);
                    tempData = reqs.Data;
                    locker.Set();
                });
            // The out parameter must be assigned before any return; tempData is still null here,
            // so the failure paths hand back null.
            data = tempData;
            // When the send is refused the method returns false without waiting, since no callback
            // will release the event.
            if (Proxy.SendRequestReadData(pack))
            {
                // Both operands of & are evaluated, so WaitOne is called before res is read, and
                // res is read only after the callback has set it.
                if (locker.WaitOne() & res)
                {
                    data = tempData;

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;

        }

        /// <summary>
        /// 读数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="address"></param>
        /// <param name="readLength"></param>
        /// <param name="equipment"></param>
        /// <param name="portNum"></param>
        /// <param name="cardIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        public bool ReadData(out byte[] data, UInt32 address, int readLength, string equipment, byte portNum = 0, UInt16 cardIndex = 0, int timeout = 300, string tag = "", byte senderIndex = 0)
        {
            // Reads over 65536 bytes go through the file path with a scaled timeout and the
            // default file name; smaller reads use a single read-data package.
            if (readLength > 65536)
            {
                timeout = (int)(readLength / 131072.0 * 1000);
                return ReadFileData(out data, address, readLength, equipment, portNum, cardIndex, timeout, tag, "", senderIndex);

            }
            else
            {
                bool res = false;
                byte[] tempData = null;
                AutoResetEvent locker = new AutoResetEvent(false);
                Nova.Message.Common.PackageRequestReadData pack = new Nova.Message.Common.PackageRequestReadData(
                    equipment, 254, senderIndex, 1, portNum, cardIndex, (UInt16)(address >> 16), (UInt16)(address), 0, timeout, tag, readLength, null,
                    delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult)
                    {
                        Nova.Message.Common.PackageRequestReadData reqs = readResult.Request as Nova.Message.Common.PackageRequestReadData;
                        res = IsCompleteOK(readResult.Request);
                        tempData = reqs.Data;
                        locker.Set();
                    });
                data = tempData;
                if (Proxy.SendRequestReadData(pack))
                {
                    // This path returns true only after the callback has fired and reported success.
                    if (locker.WaitOne() && res)
                    {
                        data = tempData;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Has the data delivered as a file and then loads that file into memory. An empty fileName
        /// falls back to ApplicationConstants.TEMP_BIN_FILE. The callback keeps the data only when
        /// ParseFileData finds the file length equal to readLength; otherwise fileName becomes
        /// empty, File.Exists fails and data stays null. It blocks without a timeout like
        /// WriteData, and returns true only for non-null, non-empty data.
        /// </summary>
        public bool ReadFileData(out byte[] data, UInt32 address, int readLength, string equipment, byte portNum = 0, UInt16 cardIndex = 0,int timeout = 300, string tag = "", string fileName = "", byte senderIndex = 0)
        {
            if (readLength > 65536)
            {
                timeout = (int)(readLength / 131072.0 * 1000);
            }

            bool res = false;
            byte[] tempData = null;
            AutoResetEvent locker = new AutoResetEvent(false);
            Nova.Message.Common.PackageRequestReadFile pack = new Nova.Message.Common.PackageRequestReadFile(
                equipment, 254, senderIndex, 1, portNum, cardIndex, (UInt16)(address >> 16), (UInt16)(address), 0, timeout, tag, readLength, fileName == "" ? ApplicationConstants.TEMP_BIN_FILE : fileName, null,
                delegate (object sender, Nova.Message.Common.CompletePackageRequestEventArgs readResult)
                {
                    // ParseFileData overwrites fileName with the path the reply names, or with an
                    // empty string on a length mismatch, and that name decides whether anything is
                    // loaded.
                    res = ParseFileData(readResult.Request as Nova.Message.Common.PackageRequestReadFile, readLength, out fileName);
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            // FileShare.ReadWrite lets the file open even while another handle
                            // still has it open for writing; any read error leaves tempData null.
                            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                tempData = new byte[fs.Length];
                                fs.Read(tempData, 0, (int)(fs.Length));
                            }
                        }
                        catch
                        {
                            tempData = null;
                        }

                    }
                    locker.Set();
                });

            // A refused send releases the wait at once, leaving data null and the result false.
            if (!Proxy.SendRequestReadFile(pack))
                locker.Set();
            locker.WaitOne();

            data = tempData;
            return (data != null) && (data.Length != 0);
        }

        /// <summary>
        /// 解析二进制数据
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="replyDataLength">读取的数据个数</param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool ParseFileData(Nova.Message.Common.PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            fileName = string.Empty;
            if (File.Exists(pack.FileNameWithPath))
            {
                FileInfo fi = new FileInfo(pack.FileNameWithPath);
                // A size that differs from the requested length is rejected: asking for 131072
                // bytes and finding a 65536-byte file returns false with an empty name. A missing
                // file also returns false.
                if (fi.Length == replyDataLength)
                {
                    fileName = pack.FileNameWithPath;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
