/*
 * Checks whether a scanner answers a read, retrying until one read returns data or the attempt
 * count runs out. The public entry point waits first, then picks a polling loop by connection
 * mode: Direct, CX or MX. Each loop calls its matching read helper, stops at the first success,
 * and otherwise counts down and waits before trying again. A read counts as successful when its
 * response is non-null and non-empty. The overload without equipment falls back to the first
 * equipment selected in the shared SelectedEquipmentManager.
 */
using Newtonsoft.Json;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.CommunicationProtocol.UServer01;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.FourthGenerationScanBoard;
using BRARARIO.ControllerMode.FourthGenerationScanBoard.Object.InformationClass;
using BRARARIO.ControllerMode.GWConstantTables;
using BRARARIO.ControllerMode.Observer.Message;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerNetworkLayer.FourthGenerationProvider;
using Singleton;
using System;
using System.Linq;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public class PollingScannerAccessor : Nova.SampleFrameWork.Common.AbstractService<PollingScannerAccessor>
    {
        /// <summary>
        /// Worst-case wait, traced with excutCount 3, Internal 1000 and baseTime 1000: 1000 ms
        /// before the first read, then 1000 ms after each of the three failed reads, so about 4000
        /// ms plus read time. Any exception from the delay, the loop or a read becomes false.
        /// </summary>
        public bool CheckOneScannerState(AbstractEquipment equipment,EquipmentConnectionMode equipmentConnectionMode,int excutCount,int Internal = 1000, int baseTime = 1000)
        {
            try
            {
                ThreadNewUtils.Delay(baseTime);
                bool result = false;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.Direct:
                        result = CheckDirectScannerState(equipment, Internal, excutCount);
                        break;
                    case EquipmentConnectionMode.CX:
                        result = this.CheckCXScannerState(equipment, Internal, excutCount);
                        break;
                    case EquipmentConnectionMode.MX:
                        result = CheckMXScannerState(equipment, Internal, excutCount);
                        break;
                    // Other modes attempt no read and return false.
                    default:
                        break;
                }
                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The connection mode always comes from SelectedEquipmentManager, even when equipment is
        /// passed. This lookup runs outside the other overload's catch, so an exception here, such
        /// as from an empty selection list, reaches the caller.
        /// </summary>
        public bool CheckOneScannerState(int excutCount,int Internal = 1000, int baseTime = 1000,AbstractEquipment equipment=null)
        {
            if (equipment == null)
            {
                return CheckOneScannerState(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0], NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode, excutCount,Internal,baseTime);
            }
            return CheckOneScannerState(equipment, NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode,excutCount,Internal,baseTime);
        }

        /// <summary>
        /// If excutCount is zero or negative, the loop never runs and false comes back without any
        /// read.
        /// </summary>
        private bool CheckMXScannerState(AbstractEquipment equipment,int Internal,int excutCount)
        {
            bool result = false;
            while (excutCount > 0)
            {
                result = ReadMXScannerData(equipment, 0x2000200, 0x100);
                if (result)
                {
                    break;
                }
                excutCount--;
                // The wait also follows the final failed attempt, so a failed poll costs
                // excutCount times Internal milliseconds of waiting.
                ThreadNewUtils.Delay(Internal);
            }
            return result;
        }

        private bool CheckDirectScannerState(AbstractEquipment equipment, int Internal, int excutCount)
        {
            bool result = false;
            while (excutCount>0)
            {
                 // Failed reads are retried on the same schedule as the CX and MX loops.
                 result = ReadDirectScannerData(equipment);
                if (result)
                {
                    break;
                }
                excutCount--;
                ThreadNewUtils.Delay(Internal);
            }
            return result;
        }

        private bool CheckCXScannerState(AbstractEquipment equipment,int Internal,int excutCount)
        {
            bool result = false;
            while (excutCount > 0)
            {
                result = ReadCXScannerData(equipment);
                if (result)
                {
                    break;
                }
                excutCount--;
                ThreadNewUtils.Delay(Internal);
            }
            return result;
        }

       

        /// <summary>
        /// Casting to MxControllerEquipment throws for any other equipment type. The public entry
        /// point turns that exception into false.
        /// </summary>
        private bool ReadMXScannerData(AbstractEquipment equipment, uint address = 0x2000200, int dataLen = 0x100)
        {
            string json = "";
            if (NormalSingleton<SelectedEquipmentManager>.Instance.IsUServer)
            {
                var selectQuery = new SelfTestReadUServer((int)equipment.OutputId, (int)equipment.Index, (int)address, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID, dataLen,equipment.SubCardIndex);
                // On UServer the request also carries the sub-card index and goes through
                // UServerService rather than the self-test controller.
                json = NormalSingleton<UServerService>.Instance.GetData(equipment.IpAddress, selectQuery);
                return json != null && json.Length > 0;
            }
            else
            {
                // Find yields null when no device has this IP, and that null is still passed to
                // GetHwVersion.
                XxDeviceInfo device = NormalSingleton<XxDeviceInfoManagerService>.Instance
                .DeviceInfoList
                .Find(r => r.Ip.Equals(equipment.IpAddress));
                // The hardware-version result decides the request form: a card request that
                // includes the output card ID, or the plain V1 request.
                if (NormalSingleton<XxControllerHwController>.Instance.GetHwVersion(device))
                {
                    var selectQuery = new SelfTestReadRequestCard((int)equipment.OutputId, (int)equipment.Index, address, dataLen, 0, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID);
                    json = NormalSingleton<XxControllerSelfTestToolController>.Instance.GetCardV1(equipment.IpAddress, selectQuery);
                }
                else
                {
                    var selectQuery = new SelfTestReadRequestV1((int)equipment.OutputId, (int)equipment.Index, address, dataLen, 0, 0, 0);
                    json = NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, selectQuery);
                }
                if (json != null && json.Length > 0)
                {
                    return true;
                }
                return false;
            }

        }
        private bool ReadDirectScannerData(AbstractEquipment equipment, uint address = 0xa0, ushort dataLen = 0x100)
        {
            // The read goes through the shared FourthGenerationScanBoardAccessor, and the
            // equipment index is cut to ushort. Success means a non-null, non-empty result.
            var result= Nova.SampleFrameWork.Common.NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.ReadDataWithOffsetAndDevice(address, dataLen,0, (ushort)equipment.Index);
            if (result!=null && result.Count()>0)
            {
                return true;
            }
            return false;
           
        }
        private bool ReadCXScannerData(AbstractEquipment equipment,uint address=0xa0,ushort dataLen=0x100)
        {
            // CX always sends the V1 request, with no UServer branch and no hardware-version
            // check.
            var selectQuery  = new SelfTestReadRequestV1((int)equipment.OutputId, (int)equipment.Index, address, dataLen, 0, 0,0);
            var json = NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, selectQuery);
            if (json != null && json.Length > 0)
            {
                return true;
            }
            return false;
        }
    }
}
