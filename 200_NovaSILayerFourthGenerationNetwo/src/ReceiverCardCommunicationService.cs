/*
 * Keeps a concurrent table of adapter communication objects keyed by adapter name and looks up a
 * receiver card, or its adapter's tunnel, by adapter name and card index. Entries are registered
 * with AddAdapterCommunicationObject and torn down by Clear. Both lookups return a result only
 * while SelectedEquipmentManager reports direct connection mode.
 */
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using System.Collections.Concurrent;
using Nova.SampleFrameWork.Log;
using Singleton;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    /// <summary>
    /// 发送服务类
    /// </summary>
    public class ReceiverCardCommunicationService : AbstractService<ReceiverCardCommunicationService>
    {        
        /// <summary>
        /// Each stored tunnel's transceiver is destroyed before the table is emptied, so any object
        /// removed here should not be used afterwards.
        /// </summary>
        public void Clear()
        {
            foreach (AdapterCommunicationObject e in _adapterCommunicationObjectTable.Values)
            {
                e.Tnl.Transceiver.DestroySelf();
            }
            _adapterCommunicationObjectTable.Clear();
        }

        public void AddAdapterCommunicationObject(AdapterCommunicationObject adapterCommunicationObject)
        {
            // Assigning through the indexer replaces an entry with the same adapter name instead
            // of throwing, so only the most recently added object is kept.
            _adapterCommunicationObjectTable[adapterCommunicationObject.FiveGbEAdapterInfo.AdapterName] = adapterCommunicationObject;
        }

        public bool GetCommunicationInfo(string adapterName, ushort deviceIndex, out DtpTunnel tnl)
        {
            tnl = null;

            // Outside direct connection mode, with an empty table or with an unknown adapter name,
            // the method returns false and tnl stays null.
            if (!SelectedEquipmentManager.Instance.CheckDirectConnectionMode())
            {
                return false;
            }

            if (_adapterCommunicationObjectTable.Count == 0)
            {
                return false;
            }

            if (!_adapterCommunicationObjectTable.ContainsKey(adapterName))
            {
                return false;
            }

            AdapterCommunicationObject adapterCommunicationObject = _adapterCommunicationObjectTable[adapterName];
            // A match happens when deviceIndex is below the card count, or is 0xFFFF with at least
            // one card. With 3 cards, index 2 matches, 5 does not, and 0xFFFF matches at i = 0.
            // Every match returns the adapter's single tunnel.
            for(int i=0;i< adapterCommunicationObject.ReceiverCardList.Count;++i)
            {
                if (deviceIndex==0xFFFF||deviceIndex==i)
                {
                    tnl = adapterCommunicationObject.Tnl;
                    return true;
                }
            }
            return false;
        }

        public ReceiverCardBaseProperties GetReceiverCardBaseProperties(string adapterName,ushort deviceIndex)
        {
            if (!SelectedEquipmentManager.Instance.CheckDirectConnectionMode())
            {
                return null;
            }

            if (_adapterCommunicationObjectTable.Count == 0)
            {
                return null;
            }

            if (!_adapterCommunicationObjectTable.ContainsKey(adapterName))
            {
                return null;
            }

            AdapterCommunicationObject adapterCommunicationObject = _adapterCommunicationObjectTable[adapterName];
            // Uses the same matching as GetCommunicationInfo, so 0xFFFF returns
            // ReceiverCardList[0], the first card, not all of them.
            for (int i = 0; i < adapterCommunicationObject.ReceiverCardList.Count; ++i)
            {
                if (deviceIndex == 0xFFFF || deviceIndex == i)
                {
                    return adapterCommunicationObject.ReceiverCardList[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Registration, clearing and both lookups share this concurrent dictionary.
        /// </summary>
        private ConcurrentDictionary<string, AdapterCommunicationObject> _adapterCommunicationObjectTable = new ConcurrentDictionary<string, AdapterCommunicationObject>();
    }
}
