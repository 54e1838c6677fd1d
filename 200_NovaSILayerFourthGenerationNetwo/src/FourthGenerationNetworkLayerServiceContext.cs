/*
 * Holds the network layer's work mode and resolves per-command addressing for the transfer code.
 * GetService returns the default service singleton in Default mode and the offline singleton in
 * every other mode. OnCommandParametersPreprocessing turns a caller's MAC, device index and
 * broadcast flag into a concrete device index, destination MAC, tunnel and receiver card
 * properties. It looks these up through ReceiverCardCommunicationService and returns false when
 * either lookup fails.
 */
namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    using Nova.SampleFrameWork.Common;
    using BRARARIO.ControllerMode.Equipment;

    public class FourthGenerationNetworkLayerServiceContext : NormalSingleton<FourthGenerationNetworkLayerServiceContext>
    {
        private NetworkLayerWorkMode _workMode = NetworkLayerWorkMode.Default;


        public FourthGenerationNetworkLayerServiceContext()
        {
        }

        public NetworkLayerWorkMode WorkMode
        {
            get
            {
                return _workMode;
            }

            set
            {
                _workMode = value;
            }
        }

        public FourthGenerationNetworkLayerService GetService()
        {
            if (_workMode == NetworkLayerWorkMode.Default)
                return NormalSingleton<FourthGenerationNetworkLayerServiceDefaultImpl>.Instance;    
            return NormalSingleton<FourthGenerationNetworkLayerServiceOfflineImpl>.Instance;
        }

        /// <summary>
        /// The device index is settled first because the tunnel and properties are looked up by it.
        /// The MAC is chosen last because an empty one needs the tunnel's first cascaded card
        /// address.
        /// </summary>
        public bool OnCommandParametersPreprocessing(
            string adapterName , string dstMac , ushort deviceIndex , bool isBroadcast , 
            out string newDstMac , out ushort newDeviceIndex , out bool readback , out DtpTunnel tnl , 
            out BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties)
        {
           
            newDeviceIndex = deviceIndex;
            newDstMac = dstMac;

                // Index 0 means the first selected equipment. With nothing selected, it stays 0.
                if (deviceIndex == 0 && SelectedEquipmentManager.Instance.SelectedEquipmentList != null && SelectedEquipmentManager.Instance.SelectedEquipmentList.Count > 0)
                {
                    newDeviceIndex = (ushort)SelectedEquipmentManager.Instance.SelectedEquipmentList[0].Index;
                }
               


                // An explicit broadcast MAC addresses every device as index 0xFFFF.
                if (newDstMac == "FF:FF:FF:FF:FF:FF")
                {
                    newDeviceIndex = 0xFFFF;
                }
            // The out values get defaults, so the early false returns leave them defined, and
            // readback starts as true.
            tnl = null;
            receiverCardBaseProperties = null;
            readback = true;
            if (!ReceiverCardCommunicationService.Instance.GetCommunicationInfo(adapterName , newDeviceIndex , out tnl))
            {
                return false;
            }

            receiverCardBaseProperties = ReceiverCardCommunicationService.Instance.GetReceiverCardBaseProperties(adapterName, newDeviceIndex);
            if (receiverCardBaseProperties == null)
            {
                return false;
            }
            if (dstMac == "")
            {
                // A broadcast chosen here through the flag comes after the 0xFFFF step above, so
                // the device index keeps the value resolved earlier.
                if (isBroadcast)
                {
                    newDstMac = "FF:FF:FF:FF:FF:FF";
                    readback = false;
                    
                }
                else
                {
                    newDstMac = tnl.FirstCascadedReceiverCardMacAddr;
                }
            }
            else if (dstMac == "FF:FF:FF:FF:FF:FF")
            {
                readback = false;
            }                       
            // Tests the caller's deviceIndex, not the resolved one.
            if (deviceIndex == 0xFFFF)
            {
                readback = false;
            }
            return true;
        }

    }
}
