using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode.Equipment;
using Nova.SampleFrameWork.Common;
using ProtocalLibComomon;
using HWDataAccessor = Nova.SILayer.HardwareWrapper.HWConfigAccessor.DataAccessor;

namespace FourthGenProtocolLib
{
    /// <summary>
    /// Sends and reads fourth-generation tags through the hardware wrapper's data accessor, which
    /// picks the transport from the selected connection mode (controller web API, 5GbE adapter).
    /// </summary>
    public class DataAccessor : IDataAccessor
    {
        public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            PackageRequestV4 request = package as PackageRequestV4;
            if (request == null || request.DataFour == null || request.DataFour.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }
            if (request.Timeout <= 0)
            {
                request.Timeout = clientTimeout;
            }
            bool ok = isPublicDevice
                ? NormalSingleton<HWDataAccessor>.Instance.SendData(request)
                : NormalSingleton<HWDataAccessor>.Instance.SendData(request, listEquipment, isBroadcast);
            return ok ? PackageResult.Success : PackageResult.SendFail;
        }

        public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30 * 1000)
        {
            PackageRequestV4 request = package as PackageRequestV4;
            if (request == null || request.Length <= 0)
            {
                return new PackageReadResult { State = PackageResult.RequestParameterException };
            }
            if (request.Timeout <= 0)
            {
                request.Timeout = clientTimeout;
            }
            byte[] data = isPublicDevice || equipment == null
                ? NormalSingleton<HWDataAccessor>.Instance.ReadData(request)
                : NormalSingleton<HWDataAccessor>.Instance.ReadData(request, equipment);
            if (data == null)
            {
                return new PackageReadResult { State = PackageResult.TimeOutError };
            }
            return new PackageReadResult { State = PackageResult.Success, Data = data };
        }

        /// <summary>
        /// The package's DataFour holds a TLV bin page (BinOperate.GetTlvBinPage); it goes to the
        /// equipment as one bin.
        /// </summary>
        public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
        {
            PackageRequestV4 request = package as PackageRequestV4;
            if (request == null || request.DataFour == null || request.DataFour.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }
            bool ok = NormalSingleton<HWDataAccessor>.Instance.SendBinData(request.DataFour,
                SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode, isBroadcast);
            return ok ? PackageResult.Success : PackageResult.SendFail;
        }
    }
}
