using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Device;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.XxController.UServer;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerNetworkLayer.UServer;
using BRARARIO.ControllerNetworkLayer.XCenter;
using BRARARIO.MarsProxy.Mars;
using CoreHelper;
using Newtonsoft.Json.Linq;
using Nova.SampleFrameWork.Log;
using Nova.SILayer.FourthGenerationNetworkLayer;
using RestSharp;

namespace Discovery
{
    /// <summary>
    /// The device search. Its listeners sit on the one shared event centre (513's
    /// CustomEventCenter, which 200's receiver-card scan also reports to). A scan runs in the
    /// background and reports what it found through that centre: each controller found
    /// (ControllerDiscovered, and DiscoverNewControllerEvent for one that was not known), each
    /// controller behind the local Mars service (MarsControllerDiscovered), then the completion
    /// of each kind of scan. A scan that finds nothing completes all the same.
    /// </summary>
    public class Discovery
    {
        private static readonly string Tag = "Discovery";

        public static Discovery Instance
        {
            get { return Nova.SampleFrameWork.Common.NormalSingleton<Discovery>.Instance; }
        }

        private Discovery()
        {
        }

        /// <summary>
        /// The local XCenter service that lists the controllers on the network.
        /// </summary>
        public string XCenterUrl { get; set; } = UrlsConstantsXCenter.XCenterUrl;

        /// <summary>
        /// Time-out of the device-list request in ms.
        /// </summary>
        public int DeviceListTimeout { get; set; } = 3000;

        private static CustomEventCenter EventCenter
        {
            get { return Singleton.NormalSingleton<CustomEventCenter>.Instance; }
        }

        public void AddEventListener(CustomEventEnum eventType, Action<ICustomEvent> listener)
        {
            EventCenter.AddEventListener(eventType, listener);
        }

        public void RemoveEventListener(CustomEventEnum eventType, Action<ICustomEvent> listener)
        {
            EventCenter.RemoveEventListener(eventType, listener);
        }

        private static void Raise(CustomEventEnum eventType, object data)
        {
            EventCenter.TriggerEvent(new CustomEvent { EventType = eventType, Data = data });
        }

        /// <summary>
        /// Searches everything at once: the controllers on the network (ControllerScanCompleted),
        /// the receiver cards on this computer's 5GbE adapters (ReceiverCardScanCompleted) and
        /// the controllers behind the local Mars service (MarsControllerScanCompleted). All
        /// controllers are searched, so deviceName (the device the caller keeps selected) limits
        /// nothing here.
        /// </summary>
        public void DoScan(string deviceName)
        {
            Task.Run(() => Run(ScanNetworkControllers, CustomEventEnum.ControllerScanCompleted));
            Task.Run(() => ScanReceiverCards());
            Task.Run(() => Run(() => ScanMarsControllers(null), CustomEventEnum.MarsControllerScanCompleted));
        }

        /// <summary>
        /// Searches the controllers behind the local UServer service only; with a device name
        /// only the controller at that address. Ends with ControllerScanCompleted.
        /// </summary>
        public void DoScanLCTUserver(string deviceName)
        {
            Task.Run(() => Run(() => ScanUServerControllers(deviceName), CustomEventEnum.ControllerScanCompleted));
        }

        /// <summary>
        /// Searches the controllers behind the local Mars service; with a device name only the
        /// one on that port. Ends with FoundMarsController.
        /// </summary>
        public void DoScanLCT(string deviceName)
        {
            Task.Run(() => Run(() => ScanMarsControllers(deviceName), CustomEventEnum.FoundMarsController));
        }

        /// <summary>
        /// Runs one scan and raises its completion with the number of controllers it found, also
        /// when the scan failed (the failure is logged).
        /// </summary>
        private static void Run(Func<int> scan, CustomEventEnum completed)
        {
            int count = 0;
            try
            {
                count = scan();
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, completed + " scan failed: " + ex);
            }
            Raise(completed, count);
        }

        /// <summary>
        /// Asks XCenter for the controllers on the network (their API ports), keeps them in
        /// 225's XxDeviceInfoManagerService and reads each one's hardware, lock state and
        /// cabinets; each that answers is recorded in the controller tables.
        /// </summary>
        private int ScanNetworkControllers()
        {
            List<XxDeviceInfo> devices = ReadDeviceList();
            List<XxDeviceInfo> deviceInfoList = Singleton.NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList;
            lock (deviceInfoList)
            {
                deviceInfoList.Clear();
                deviceInfoList.AddRange(devices);
            }
            int count = 0;
            foreach (XxDeviceInfo device in devices)
            {
                XxControllerInfo controllerInfo;
                if (XxControllerInfoManagerService.Instance.GetXxControllerHwInfo(device, out controllerInfo) && AddController(controllerInfo))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The devices of XCenter's device list: its data is the list, or an object holding it.
        /// Each entry carries the API port, https, auth type and MAC of a controller and its
        /// address as "ip". Empty when XCenter does not answer.
        /// </summary>
        public List<XxDeviceInfo> ReadDeviceList()
        {
            List<XxDeviceInfo> devices = new List<XxDeviceInfo>();
            RestClient client = new RestClient(XCenterUrl);
            RestRequest request = new RestRequest(UrlsConstantsXCenter.DeviceList, Method.GET);
            request.Timeout = DeviceListTimeout;
            IRestResponse response = client.Execute(request);
            string data;
            if (response.StatusCode != HttpStatusCode.OK || !RestHelper.ProcessResponse(response.Content, out data) || string.IsNullOrEmpty(data))
            {
                DefaultLogger.Instance.Log(Tag, "device list: no answer from " + XCenterUrl + " (" + response.StatusCode + ")");
                return devices;
            }
            JToken token = JToken.Parse(data);
            JArray list = token as JArray ?? (token as JObject)?.Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault();
            if (list == null)
            {
                return devices;
            }
            foreach (JObject item in list.OfType<JObject>())
            {
                string ip = (string)item["ip"];
                if (string.IsNullOrEmpty(ip))
                {
                    continue;
                }
                XxDeviceInfo device = item.ToObject<XxDeviceInfo>();
                device.Ip = ip;
                device.ConnectionMode = EquipmentConnectionMode.MxController;
                devices.Add(device);
            }
            return devices;
        }

        /// <summary>
        /// Asks the local UServer service for its controllers (225's UServerAPI logs in to each),
        /// keeps them in UServerService and reads each one's detail and cabinets.
        /// </summary>
        private static int ScanUServerControllers(string deviceName)
        {
            List<ControllerUServer> controllers = UServerAPI.Instance.GetControllerList() ?? new List<ControllerUServer>();
            if (!string.IsNullOrEmpty(deviceName))
            {
                controllers = controllers.FindAll(r => r.ip == deviceName);
            }
            List<ControllerUServer> known = Singleton.NormalSingleton<UServerService>.Instance.ControllerUServers;
            lock (known)
            {
                known.RemoveAll(k => controllers.Exists(c => c.ip == k.ip));
                known.AddRange(controllers);
            }
            int count = 0;
            foreach (ControllerUServer controller in controllers)
            {
                if (AddController(Singleton.NormalSingleton<UServerService>.Instance.GetControllerCards(controller)))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Records a controller in 225's and 514's tables; raises ControllerDiscovered, and
        /// DiscoverNewControllerEvent when its address was not known before.
        /// </summary>
        private static bool AddController(XxControllerInfo controllerInfo)
        {
            if (controllerInfo == null || controllerInfo.ControllerInfo == null)
            {
                return false;
            }
            bool isNew = Singleton.NormalSingleton<EquipmentManagerService>.Instance.GetControllerInfo(controllerInfo.ControllerInfo.IpAddress) == null;
            XxControllerInfoManagerService.Instance.AddControllerInfo(controllerInfo);
            Singleton.NormalSingleton<EquipmentManagerService>.Instance.AddMxController(controllerInfo);
            Raise(CustomEventEnum.ControllerDiscovered, controllerInfo);
            if (isNew)
            {
                Raise(CustomEventEnum.DiscoverNewControllerEvent, controllerInfo);
            }
            return true;
        }

        /// <summary>
        /// Reads the controllers that the local Mars service has connected (on serial and USB
        /// ports) and their receiver cards; the Mars controllers known before are forgotten
        /// first. A portName limits it to the controller on that port.
        /// </summary>
        private static int ScanMarsControllers(string portName)
        {
            LCTMarsServerProxy proxy = LCTMarsServerProxy.Instance;
            if (proxy.Proxy != null)
            {
                proxy.SetDevice();
            }
            List<BRARARIO.MarsProxy.Mode.Equipment> equipments;
            proxy.IsEquipsForeach = true;
            try
            {
                equipments = (proxy.Equipments ?? new List<BRARARIO.MarsProxy.Mode.Equipment>())
                    .Where(r => string.IsNullOrEmpty(portName) || r.PortName == portName).ToList();
            }
            finally
            {
                proxy.IsEquipsForeach = false;
            }
            EquipmentManagerService equipmentManager = Singleton.NormalSingleton<EquipmentManagerService>.Instance;
            equipmentManager.ClearControllerReceiverCardMars();
            foreach (BRARARIO.MarsProxy.Mode.Equipment equipment in equipments)
            {
                var controller = XxControllerInfoManagerService.Instance.GetMarsControllerHwInfo(equipment);
                equipmentManager.AddMarsController(controller);
                Raise(CustomEventEnum.MarsControllerDiscovered, controller.Item1);
            }
            return equipments.Count;
        }

        /// <summary>
        /// Starts 200's scan of this computer's 5GbE adapters; its ReceiverCardChanged (raised
        /// after the cards found were recorded) completes this scan with
        /// ReceiverCardScanCompleted.
        /// </summary>
        private void ScanReceiverCards()
        {
            EventCenter.RemoveEventListener(CustomEventEnum.ReceiverCardChanged, OnReceiverCardChanged);
            EventCenter.AddEventListener(CustomEventEnum.ReceiverCardChanged, OnReceiverCardChanged);
            try
            {
                Nova.SampleFrameWork.Common.NormalSingleton<ReceiverCardScanService>.Instance.StartScan();
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "receiver card scan failed: " + ex);
                EventCenter.RemoveEventListener(CustomEventEnum.ReceiverCardChanged, OnReceiverCardChanged);
                Raise(CustomEventEnum.ReceiverCardScanCompleted, null);
            }
        }

        private void OnReceiverCardChanged(ICustomEvent evt)
        {
            EventCenter.RemoveEventListener(CustomEventEnum.ReceiverCardChanged, OnReceiverCardChanged);
            Raise(CustomEventEnum.ReceiverCardScanCompleted, evt);
        }
    }
}
