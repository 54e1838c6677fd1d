using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;

namespace SyveTra.Message.Server.ControllerProcessor
{
    /// <summary>
    /// 控制器处理类：finds the controllers (sending cards) on the ports that its switches allow
    /// (serial, USB, network card, WAN/LAN by address, the virtual sender), keeps one open
    /// third-generation processor per port in EquipmentTable, and reports each search through its
    /// events. With auto detection on, it searches again every DetectInterval.
    /// </summary>
    public class ControllerProcessor
    {
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ControllerProcessor));

        /// <summary>
        /// 三代协议串口波特率
        /// </summary>
        public const int COM_BAUDRATE = 115200;
        /// <summary>
        /// 识别设备时读取的字节数：the module ID, low byte first, at address 0 of the card
        /// </summary>
        public const int MODULEID_LENGTH = 2;
        /// <summary>
        /// 识别设备的超时（毫秒）
        /// </summary>
        public const int DETECT_TIMEOUT = 1000;
        /// <summary>
        /// 虚拟发送卡的模块ID: NSCardType.VirtualSender (028), the card type that the clients treat
        /// apart (062's StaticClass, 125's ScreenInfoAccessor)
        /// </summary>
        public const ushort VIRTUAL_SENDER_MODULEID = 0x3101;
        /// <summary>
        /// 虚拟发送卡的名称
        /// </summary>
        public const string VIRTUAL_SENDER_NAME = "Virtual Sender";
        private const int USB_VID = 0x0483;
        private const int USB_PID = 0x5720;

        private readonly Dictionary<string, PortEquipmentInfo> _equipmentTable = new Dictionary<string, PortEquipmentInfo>();
        private readonly object _connectLock = new object();
        private System.Threading.Timer _detectTimer;
        private VirtualSendingCard.VirtualSendingCard _virtualSender;
        private string _virtualSenderPort = null;

        /// <summary>
        /// 设备表：port name to the equipment on it. Lock it to read it from another thread.
        /// </summary>
        public Dictionary<string, PortEquipmentInfo> EquipmentTable
        {
            get { return _equipmentTable; }
        }

        /// <summary>
        /// 是否允许自动重连（特殊操作期间关闭）
        /// </summary>
        public bool AllowCurrReconnect { get; set; } = true;

        public bool IsStartCOMController { get; set; } = true;
        public bool IsStartUSBController { get; set; } = true;
        public bool IsStartWLanController { get; set; } = true;
        public bool IsEnableVirtualSender { get; set; } = false;
        public bool IsAutoDetectController { get; set; } = true;

        /// <summary>
        /// 自动检测间隔
        /// </summary>
        public TimeSpan DetectInterval { get; set; } = TimeSpan.FromSeconds(30);

        public event BeginConnectEquipmentEventHandler BeginConnectEquipmentEvent;
        public event ConnectEquipmentEventHandler CompleteConnectEquipmentEvent;
        public event EventHandler BeginConnectAllEquipmentEvent;
        public event EventHandler CompleteConnectAllEquipmentEvent;
        public event EventHandler EquipmentChangeEvent;

        /// <summary>
        /// 启动：starts the virtual sender when enabled, searches all ports once and, with auto
        /// detection on, again every DetectInterval.
        /// </summary>
        public void Start()
        {
            if (IsEnableVirtualSender && _virtualSender == null)
            {
                _virtualSender = new VirtualSendingCard.VirtualSendingCard(VIRTUAL_SENDER_MODULEID);
                _virtualSenderPort = "127.0.0.1:" + _virtualSender.Start();
            }
            ThreadPool.QueueUserWorkItem(state => ConnectEquipment(false));
            if (IsAutoDetectController)
            {
                _detectTimer = new System.Threading.Timer(state =>
                {
                    if (AllowCurrReconnect)
                    {
                        ConnectEquipment(true);
                    }
                }, null, DetectInterval, DetectInterval);
            }
        }

        /// <summary>
        /// 停止：closes every port and the virtual sender.
        /// </summary>
        public void Stop()
        {
            if (_detectTimer != null)
            {
                _detectTimer.Dispose();
                _detectTimer = null;
            }
            lock (_connectLock)
            {
                lock (_equipmentTable)
                {
                    foreach (PortEquipmentInfo info in _equipmentTable.Values)
                    {
                        info.TGProcessor.Terminate();
                    }
                    _equipmentTable.Clear();
                }
            }
            if (_virtualSender != null)
            {
                _virtualSender.Stop();
                _virtualSender = null;
            }
        }

        /// <summary>
        /// 连接所有通讯口：searches every allowed port. A search a client asks for (isAutoDetect
        /// false) reports its begin and end; an automatic one only reports a changed table.
        /// </summary>
        public void ConnectEquipment(bool isAutoDetect)
        {
            lock (_connectLock)
            {
                if (!isAutoDetect)
                {
                    OnEvent(BeginConnectAllEquipmentEvent);
                }
                bool changed = false;
                List<KeyValuePair<string, EquipmentCommunicationType>> ports = GetPorts();
                foreach (KeyValuePair<string, EquipmentCommunicationType> port in ports)
                {
                    bool known;
                    lock (_equipmentTable)
                    {
                        known = _equipmentTable.ContainsKey(port.Key);
                    }
                    if (!known && Connect(port.Key, port.Value) != null)
                    {
                        changed = true;
                    }
                }
                // Ports that are gone are closed and dropped from the table.
                lock (_equipmentTable)
                {
                    foreach (string gone in _equipmentTable.Keys.Where(k => !ports.Any(p => p.Key == k)).ToList())
                    {
                        _equipmentTable[gone].TGProcessor.Terminate();
                        _equipmentTable.Remove(gone);
                        changed = true;
                    }
                }
                if (!isAutoDetect)
                {
                    OnEvent(CompleteConnectAllEquipmentEvent);
                }
                else if (changed)
                {
                    OnEvent(EquipmentChangeEvent);
                }
            }
        }

        /// <summary>
        /// 连接指定通讯口：searches again the one port (closing it first when it is open).
        /// </summary>
        public void ConnectEquipment(string portName)
        {
            lock (_connectLock)
            {
                if (BeginConnectEquipmentEvent != null)
                {
                    BeginConnectEquipmentEvent(this, new BeginConnectEquipmentEventArgs(portName));
                }
                EquipmentCommunicationType type = TypeOfPort(portName);
                lock (_equipmentTable)
                {
                    if (_equipmentTable.ContainsKey(portName))
                    {
                        type = _equipmentTable[portName].EquipmentCommType;
                        _equipmentTable[portName].TGProcessor.Terminate();
                        _equipmentTable.Remove(portName);
                    }
                }
                PortEquipmentInfo info = Connect(portName, type);
                if (CompleteConnectEquipmentEvent != null)
                {
                    CompleteConnectEquipmentEvent(this, info == null
                        ? new ConnectEquipmentEventArgs(portName, EquipmentInfo.INVALID_EQUIPTYPE, 0, string.Empty, string.Empty, new List<EquipmentInfo>())
                        : new ConnectEquipmentEventArgs(portName, info.ModuleID, info.EquipTypeCount, info.FirstSenderSN, info.SenderName, info.EquipmentInfoList));
                }
            }
        }

        /// <summary>
        /// 设置是否自动连接
        /// </summary>
        public void NotifySetAutoConnectSwitch(bool isAllow)
        {
            AllowCurrReconnect = isAllow;
        }

        /// <summary>
        /// 修改串口波特率
        /// </summary>
        public bool ChangeBaudRateByPortName(string portName, int baudRate)
        {
            lock (_equipmentTable)
            {
                if (!_equipmentTable.ContainsKey(portName))
                {
                    return false;
                }
                return _equipmentTable[portName].TGProcessor.ChangeBaudRate(baudRate);
            }
        }

        /// <summary>
        /// 按IP查找异步设备：connects each controller found at the address ("address[:port]").
        /// </summary>
        public void FindAsyncDevicebyIP(string ip)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                foreach (string dev in WanLanDeviceEnumerator.GetAllDevice(ip))
                {
                    ConnectEquipment(dev);
                }
            });
        }

        /// <summary>
        /// 当前允许搜索的通讯口
        /// </summary>
        private List<KeyValuePair<string, EquipmentCommunicationType>> GetPorts()
        {
            var ports = new List<KeyValuePair<string, EquipmentCommunicationType>>();
            if (IsStartCOMController)
            {
                foreach (string com in SafeList(() => SerialPort.GetPortNames()))
                {
                    ports.Add(new KeyValuePair<string, EquipmentCommunicationType>(com, EquipmentCommunicationType.COM));
                }
            }
            if (IsStartUSBController)
            {
                foreach (UsbRegistry reg in SafeList(() => UsbDevice.AllDevices.ToArray()))
                {
                    object vid, pid, location;
                    if (reg.DeviceProperties.TryGetValue("Vid", out vid) && reg.DeviceProperties.TryGetValue("Pid", out pid)
                        && Convert.ToInt32(vid) == USB_VID && Convert.ToInt32(pid) == USB_PID
                        && reg.DeviceProperties.TryGetValue("LocationInformation", out location))
                    {
                        ports.Add(new KeyValuePair<string, EquipmentCommunicationType>("USB@" + location, EquipmentCommunicationType.USB));
                    }
                }
            }
            if (IsStartWLanController)
            {
                foreach (string card in SafeList(() => EthernetDeviceEnumerator.GetEthernetDevice().ToArray()))
                {
                    ports.Add(new KeyValuePair<string, EquipmentCommunicationType>(card, EquipmentCommunicationType.Ethernet));
                }
                // Controllers found by address stay until they stop answering.
                lock (_equipmentTable)
                {
                    foreach (var item in _equipmentTable.Where(e => e.Value.EquipmentCommType == EquipmentCommunicationType.WIFI))
                    {
                        ports.Add(new KeyValuePair<string, EquipmentCommunicationType>(item.Key, EquipmentCommunicationType.WIFI));
                    }
                }
            }
            if (_virtualSenderPort != null)
            {
                ports.Add(new KeyValuePair<string, EquipmentCommunicationType>(_virtualSenderPort, EquipmentCommunicationType.Virtual));
            }
            return ports;
        }

        private IEnumerable<T> SafeList<T>(Func<T[]> list)
        {
            try
            {
                return list();
            }
            catch (Exception ex)
            {
                logger.Warn("枚举通讯口失败", ex);
                return new T[0];
            }
        }

        private EquipmentCommunicationType TypeOfPort(string portName)
        {
            if (portName == _virtualSenderPort)
                return EquipmentCommunicationType.Virtual;
            if (portName.StartsWith("COM", StringComparison.OrdinalIgnoreCase) || portName.StartsWith("/dev/"))
                return EquipmentCommunicationType.COM;
            if (portName.Contains("@"))
                return EquipmentCommunicationType.USB;
            if (portName.Contains(":"))
                return EquipmentCommunicationType.WIFI;
            return EquipmentCommunicationType.Ethernet;
        }

        /// <summary>
        /// 打开通讯口并识别设备：the port counts as a controller when the card answers the read of
        /// its module ID; the port then stays open in the table.
        /// </summary>
        private PortEquipmentInfo Connect(string portName, EquipmentCommunicationType type)
        {
            ThirdGenerationProcessor tg = new ThirdGenerationProcessor();
            bool opened = false;
            try
            {
                switch (type)
                {
                    case EquipmentCommunicationType.COM:
                        opened = tg.Initialize(portName, COM_BAUDRATE, Parity.None, 8, StopBits.One);
                        break;
                    case EquipmentCommunicationType.USB:
                        opened = tg.InitializeUSBController(portName);
                        break;
                    case EquipmentCommunicationType.Ethernet:
                        opened = tg.InitializeEthernetCommu(portName);
                        break;
                    default:
                        opened = tg.InitializeWanLanController(portName);
                        break;
                }
                RecvedReplyEventArgs reply = null;
                if (opened)
                {
                    tg.Request(OpCodeTypes.read, 0, 0, 0, 0, 0, 0, 0, 0, 0, MODULEID_LENGTH, null, 0, DETECT_TIMEOUT, out reply);
                }
                CommPackageReplyThirdGeneration tgReply = reply == null ? null : reply.Reply as CommPackageReplyThirdGeneration;
                if (tgReply == null || tgReply.Result != CommResults.Success || tgReply.AckCode != 0 || tgReply.DataLength < MODULEID_LENGTH)
                {
                    tg.Terminate();
                    return null;
                }
                PortEquipmentInfo info = new PortEquipmentInfo
                {
                    ModuleID = (ushort)(tgReply.Data[0] | (tgReply.Data[1] << 8)),
                    EquipTypeCount = 1,
                    SenderName = type == EquipmentCommunicationType.Virtual ? VIRTUAL_SENDER_NAME : portName,
                    TGProcessor = tg,
                    EquipmentCommType = type
                };
                lock (_equipmentTable)
                {
                    _equipmentTable[portName] = info;
                }
                logger.InfoFormat("通讯口【{0}】找到设备【{1:X4}】", portName, info.ModuleID);
                return info;
            }
            catch (Exception ex)
            {
                logger.Warn("连接通讯口【" + portName + "】异常", ex);
                tg.Terminate();
                return null;
            }
        }

        private void OnEvent(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
