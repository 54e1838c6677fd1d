using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;

namespace BRARARIO.ControllerMode
{
    /// <summary>
    /// The equipment that scans have found: the controllers with their addresses, the 5GbE
    /// adapters of direct connection and the receiver cards on them, looked up by address,
    /// adapter or Id. One shared instance.
    /// </summary>
    public class EquipmentManagerService : Singleton.NormalSingleton<EquipmentManagerService>
    {
        private readonly object _lock = new object();
        private readonly List<AbstractEquipment> _equipmentList = new List<AbstractEquipment>();

        public EquipmentManagerService()
        {
            AdapterList = new ConcurrentQueue<FiveGbEAdapterInfo>();
            ControllerInfoList = new List<XxControllerInfo>();
        }

        /// <summary>
        /// The adapters on which the last direct-connection scan found receiver cards.
        /// </summary>
        public ConcurrentQueue<FiveGbEAdapterInfo> AdapterList { get; private set; }

        public List<XxControllerInfo> ControllerInfoList { get; private set; }

        public FiveGbEAdapterInfo GetAdapterInfo(string adapterName)
        {
            return AdapterList.FirstOrDefault(r => r.AdapterName == adapterName);
        }

        public XxControllerInfo GetControllerInfo(string ip)
        {
            lock (_lock)
            {
                return ControllerInfoList.FirstOrDefault(r => r != null && r.ControllerInfo != null && r.ControllerInfo.IpAddress == ip);
            }
        }

        public void AddReceiverCardBaseProperties(ReceiverCardBaseProperties receiverCardBaseProperties)
        {
            lock (_lock)
            {
                _equipmentList.Add(receiverCardBaseProperties);
            }
        }

        /// <summary>
        /// Forgets the adapters and receiver cards of direct connection, before a new scan's
        /// results are added.
        /// </summary>
        public void CLearDirectConnectionReceiverCard()
        {
            lock (_lock)
            {
                _equipmentList.RemoveAll(r => r is ReceiverCardBaseProperties);
            }
            FiveGbEAdapterInfo adapter;
            while (AdapterList.TryDequeue(out adapter))
            {
            }
        }

        /// <summary>
        /// The receiver cards on the adapter, in cascade order.
        /// </summary>
        public List<AbstractEquipment> GetEquipmentListByAdapterName(string adapterName)
        {
            lock (_lock)
            {
                return _equipmentList.OfType<ReceiverCardBaseProperties>().Where(r => r.AdapterName == adapterName)
                    .OrderBy(r => r.Index).Cast<AbstractEquipment>().ToList();
            }
        }

        public List<AbstractEquipment> GetEquipmentListByIp(string ip)
        {
            lock (_lock)
            {
                return _equipmentList.Where(r => r.IpAddress == ip).ToList();
            }
        }

        /// <summary>
        /// The equipment whose GetId() is id, or null.
        /// </summary>
        public AbstractEquipment GetEquipment(string id)
        {
            lock (_lock)
            {
                return _equipmentList.FirstOrDefault(r => r.GetId() == id);
            }
        }

        /// <summary>
        /// All equipment keyed by GetId(); of equipment with the same Id the first found is kept.
        /// </summary>
        public ConcurrentDictionary<string, AbstractEquipment> GetEquipmentDic()
        {
            var dic = new ConcurrentDictionary<string, AbstractEquipment>();
            lock (_lock)
            {
                foreach (AbstractEquipment equipment in _equipmentList)
                {
                    string id = equipment.GetId();
                    if (id != null)
                    {
                        dic.TryAdd(id, equipment);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Records a controller that a scan found, with one receiving card for each cabinet of
        /// its CabinetInfoList; what was known under its address before is replaced.
        /// </summary>
        public void AddMxController(XxControllerInfo controllerInfo)
        {
            if (controllerInfo == null || controllerInfo.ControllerInfo == null)
            {
                return;
            }
            string ip = controllerInfo.ControllerInfo.IpAddress;
            lock (_lock)
            {
                ReplaceController(controllerInfo);
                if (controllerInfo.CabinetInfoList != null)
                {
                    foreach (JsonCabinetInfo cabinetInfo in controllerInfo.CabinetInfoList)
                    {
                        _equipmentList.Add(new MxControllerEquipment(controllerInfo, cabinetInfo));
                    }
                }
            }
        }

        /// <summary>
        /// Records a CX controller: its info and cabinets have the same form as an MX
        /// controller's, so it is recorded the same way.
        /// </summary>
        public void AddCxController(XxControllerInfo controllerInfo)
        {
            AddMxController(controllerInfo);
        }

        /// <summary>
        /// Records a controller reached through the local control service (its info and the
        /// cards read from it, as 225's GetMarsControllerHwInfo gives them).
        /// </summary>
        public void AddMarsController(System.ValueTuple<XxControllerInfo, List<MarsControllerEquipment>> controller)
        {
            if (controller.Item1 == null || controller.Item1.ControllerInfo == null)
            {
                return;
            }
            lock (_lock)
            {
                ReplaceController(controller.Item1);
                if (controller.Item2 != null)
                {
                    _equipmentList.AddRange(controller.Item2);
                }
            }
        }

        /// <summary>
        /// Forgets the controllers reached through the local control service and their cards.
        /// </summary>
        public void ClearControllerReceiverCardMars()
        {
            lock (_lock)
            {
                _equipmentList.RemoveAll(r => r is MarsControllerEquipment);
                ControllerInfoList.RemoveAll(r => r != null && r.ConnectionMode == EquipmentConnectionMode.MarsPro);
            }
        }

        /// <summary>
        /// The equipment of the controller at ip that hangs on its output card cardId.
        /// </summary>
        public List<AbstractEquipment> GetEquipmentListByIpAndCardId(string ip, int cardId)
        {
            lock (_lock)
            {
                return _equipmentList.Where(r => r.IpAddress == ip && CabinetOf(r) != null && CabinetOf(r).OutputCardID == cardId).ToList();
            }
        }

        private static JsonCabinetInfo CabinetOf(AbstractEquipment equipment)
        {
            var mx = equipment as MxControllerEquipment;
            if (mx != null)
            {
                return mx.CabinetInfo;
            }
            var mars = equipment as MarsControllerEquipment;
            return mars == null ? null : mars.CabinetInfo;
        }

        private void ReplaceController(XxControllerInfo controllerInfo)
        {
            string ip = controllerInfo.ControllerInfo.IpAddress;
            ControllerInfoList.RemoveAll(r => r != null && r.ControllerInfo != null && r.ControllerInfo.IpAddress == ip);
            ControllerInfoList.Add(controllerInfo);
            _equipmentList.RemoveAll(r => r.IpAddress == ip);
        }
    }
}
