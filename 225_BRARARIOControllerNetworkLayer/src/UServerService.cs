using System.Collections.Generic;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.XxController.UServer;
using BRARARIO.ControllerNetworkLayer.UServer;

namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// The controllers behind the local UServer service, reached by IP: each call finds the
    /// controller in ControllerUServers and hands it to UServerAPI. An IP not in the list fails.
    /// </summary>
    public class UServerService : Singleton.NormalSingleton<UServerService>
    {
        public List<ControllerUServer> ControllerUServers { get; private set; } = new List<ControllerUServer>();

        private ControllerUServer GetController(string ip)
        {
            return ControllerUServers.Find(r => r.ip == ip);
        }

        /// <summary>
        /// The controller's detail and cabinet lists; null when its detail can't be read.
        /// </summary>
        public XxControllerInfo GetControllerCards(ControllerUServer deviceInfo)
        {
            ControllerDetailInfo detail = UServerAPI.Instance.GetDetail(deviceInfo);
            if (detail == null)
            {
                return null;
            }
            detail.IpAddress = deviceInfo.ip;
            XxControllerInfo controllerInfo = new XxControllerInfo();
            controllerInfo.ControllerInfo = detail;
            controllerInfo.ModelId = detail.ModelID;
            controllerInfo.IsUserver = true;
            UServerAPI.Instance.GetCards(deviceInfo, controllerInfo);
            return controllerInfo;
        }

        public string GetData(string ip, SelfTestReadUServer request)
        {
            ControllerUServer controller = GetController(ip);
            return controller == null ? "" : UServerAPI.Instance.GetDataUserver(controller, request);
        }

        public bool PutReceiverCardUpdate(string ip, List<ulong> idList, ushort moduleID, byte[] fileBytes)
        {
            return UServerAPI.Instance.PutReceiverCardUpdateUserver(GetController(ip), idList, moduleID, fileBytes);
        }

        /// <summary>
        /// Has the controller refresh its cabinets.
        /// </summary>
        public bool MxPostCabinetStateOp(string ip)
        {
            return UServerAPI.Instance.MxPUTRefreshUserver(GetController(ip));
        }

        public bool PutSolid(string ip, List<ulong> idList)
        {
            return UServerAPI.Instance.MxPutSolidUServer(GetController(ip), idList);
        }

        public bool PutReboot(string ip, List<ulong> idList)
        {
            return UServerAPI.Instance.MxPutRestartUServer(GetController(ip), idList);
        }
    }
}
