/*
 * Bundles one adapter's info, the receiver cards reached through it and its tunnel into a record
 * with read-only properties, which ReceiverCardCommunicationService stores under the adapter name.
 */
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class AdapterCommunicationObject
    {
        public FiveGbEAdapterInfo FiveGbEAdapterInfo { get; private set; }
        public List<ReceiverCardBaseProperties> ReceiverCardList { get; private set; }
        public DtpTunnel Tnl { get; private set; }
        
        public AdapterCommunicationObject(FiveGbEAdapterInfo fiveGbEAdapterInfo, List<ReceiverCardBaseProperties> receiverCardList, DtpTunnel tnl)
        {
            // A null card list becomes an empty one, so lookups that loop over ReceiverCardList
            // find no match instead of throwing.
            if (receiverCardList == null)
            {
                receiverCardList = new List<ReceiverCardBaseProperties>();
            }
            FiveGbEAdapterInfo = fiveGbEAdapterInfo;
            ReceiverCardList = receiverCardList;
            Tnl = tnl;
        }
    }
}
