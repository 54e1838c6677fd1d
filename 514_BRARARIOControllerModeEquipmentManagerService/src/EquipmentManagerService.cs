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
    }
}
