/*
 * Polls one piece of equipment until a read returns data, retrying a set number of times with a
 * delay between attempts, and reports whether any attempt succeeded. The public entry waits a base
 * time and then dispatches on the connection mode. MX goes to a loop whose reads pick UServer,
 * XCenter or the controller self-test tool from SelectedEquipmentManager flags. MARS goes to a
 * loop over the Mars server proxy. The overload without equipment falls back to the manager's
 * first selected equipment, and any exception inside the dispatcher is logged and turned into
 * false.
 */
using Common.Log;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using Singleton;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerNetworkLayer.XCenter;
using BRARARIO.MarsProxy.Mars;
using System;
namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public  class PollingScannerAccessor : AbstractService<PollingScannerAccessor>
    {
        /// <summary>
        /// Connection modes other than MX and MARS leave ret false. Example: a mode outside those
        /// two still costs the baseTime wait and then returns false.
        /// </summary>
        public bool CheckOneScannerState(AbstractEquipment equipment, EquipmentConnectionMode equipmentConnectionMode, int excutCount, int Internal = 1000, int baseTime = 1000)
        {
            try
            {
                // The wait comes before the first read, so every call takes at least baseTime
                // milliseconds.
                ThreadNewUtils.Delay(baseTime);
                bool ret = false;
                switch(equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                        ret = CheckMXScannerState(equipment, Internal, excutCount);
                        break;
                    case EquipmentConnectionMode.MARS:
                        ret = CheckMarsScannerState(equipment, Internal, excutCount);
                        break;
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PollingScannerAccessor.CheckOneScannerState", ex);
                return false;
            }
        }

        /// <summary>
        /// The connection mode always comes from SelectedEquipmentManager, even when equipment is
        /// given. Indexing an empty SelectedEquipmentList throws here, outside the guarded method.
        /// </summary>
        public bool CheckOneScannerState(int excutCount, int Internal = 1000, int baseTime = 1000,
            AbstractEquipment equipment = null)
        {
            if (equipment == null)
            {
                return CheckOneScannerState(SelectedEquipmentManager.Instance.SelectedEquipmentList[0],
                    SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode, excutCount, Internal, baseTime);
            }
            else
            {
                return CheckOneScannerState(equipment, SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode, excutCount, Internal, baseTime);
            }
        }

        /// <summary>
        /// Makes up to excutCount reads and delays Internal milliseconds after each failed one,
        /// including the last. Example: excutCount 3, Internal 1000, all failing gives three reads
        /// and three seconds of delay. A count of zero or less makes no read and returns false.
        /// </summary>
        private bool CheckMXScannerState(AbstractEquipment equipment, int Internal, int excutCount)
        {
            bool ret = false;
            while (excutCount > 0)
            {
                ret = ReadMXScannerData(equipment, 0x02000200, 0x100);
                if (ret)
                {
                    break;
                }
                excutCount--;
                ThreadNewUtils.Delay(Internal);
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop as the MX check, but it reads through the scan-board accessor at 0xa0.
        /// </summary>
        private bool CheckDirectScannerState(AbstractEquipment equipment, int Internal, int excutCount)
        {
            bool ret = false;
            while (excutCount > 0)
            {
                ret = ReadDirectScannerData(equipment, 0xa0, 0x100);
                if (ret)
                {
                    break;
                }
                excutCount--;
                ThreadNewUtils.Delay(Internal);
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop again, reading through the self-test tool's V1 request at 0xa0.
        /// </summary>
        private bool CheckCXScannerState(AbstractEquipment equipment, int Internal, int excutCount)
        {
            bool ret = false;
            while (excutCount > 0)
            {
                ret = ReadCXScannerData(equipment, 0xa0, 0x100);
                if (ret)
                {
                    break;
                }
                excutCount--;
                ThreadNewUtils.Delay(Internal);
            }
            return ret;
        }


        /// <summary>
        /// Only a non-null, non-empty response string counts as success, and its content is not
        /// checked. The UServer flag is tested before XCenter, so it wins if both are set.
        /// </summary>
        private bool ReadMXScannerData(AbstractEquipment equipment, uint address = 0x0200_0200, int dataLen = 0x100)
        {
            string strの接收数据 = "";
            XxDeviceInfo item;
            string strIp = equipment.IpAddress;
            if (SelectedEquipmentManager.Instance.IsUServer)
            {
                // The cast to MxControllerEquipment throws for other equipment types, and the
                // caller's catch turns that into false.
                SelfTestReadUServer request = new SelfTestReadUServer(equipment.OutputId, equipment.Index, (int)address, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID, dataLen);

                strの接收数据 = UServerService.Instance.GetData(strIp, request);
                return (strの接收数据 != null && strの接收数据.Length > 0);
            }
            else if (SelectedEquipmentManager.Instance.IsXCenter)
            {
                SelfTestReadRequestCard request = new SelfTestReadRequestCard(equipment.OutputId, equipment.Index, address, dataLen, 0, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID);
                strの接收数据 = XCenterService.Instance.ReadData(strIp, request);
                return (strの接收数据 != null && strの接收数据.Length > 0);
            }
            else
            {
                // The device entry is found by exact IP match, and List.Find yields null when
                // nothing matches.
                item = XxDeviceInfoManagerService.Instance.DeviceInfoList.Find(r => r.Ip.Equals(equipment.IpAddress));
                // The hardware-version result chooses between a card-addressed request that
                // carries the output card ID and a plain V1 request.
                if (XxControllerHwController.Instance.GetHwVersion(item))
                {
                    SelfTestReadRequestCard request = new SelfTestReadRequestCard(equipment.OutputId, equipment.Index, address, dataLen, 0, ((MxControllerEquipment)equipment).CabinetInfo.OutputCardID);
                    strの接收数据 = XxControllerSelfTestToolController.Instance.GetCardV1(equipment.IpAddress, request);
                }
                else
                {
                      SelfTestReadRequestV1 request = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, address, dataLen, 0, 0);
                    strの接收数据 = XxControllerSelfTestToolController.Instance.GetV1(equipment.IpAddress, request, 150000);
                }
                if (strの接收数据 != null && strの接收数据.Length > 0)
                {
                    return true;
                }
                return false;
            }
        }

       
        /// <summary>
        /// Success means only that the returned buffer is non-null and non-empty.
        /// </summary>
        private bool ReadDirectScannerData(AbstractEquipment equipment, uint address = 0xa0, ushort dataLen = 0x100)
        {
            byte[] buff =  Nova.SampleFrameWork.Common.NormalSingleton<FourthGenerationScanBoardAccessor>.Instance.ReadDataWithOffsetAndDevice(address, dataLen, 0,(ushort) equipment.Index, "", 0, 500);
            if (buff != null && buff.Length != 0)
            {
                return true;
            }
            return false;
        }

        private bool ReadCXScannerData(AbstractEquipment equipment, uint address = 0xa0, ushort dataLen = 0x100)
        {
            SelfTestReadRequestV1 request = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, address, dataLen,0,0);
            string strの接收数据 = XxControllerSelfTestToolController.Instance.GetV1(equipment.IpAddress, request, 150000);
            if (strの接收数据 != null && strの接收数据.Length > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each Mars retry waits a fixed 1000 ms, so the count×interval budget is turned into whole
        /// seconds, rounded up. Example: excutCount 3, Internal 500 gives 1500 ms, and since 1500 %
        /// 1000 = 500 that becomes 1 + 1 = 2 attempts; excutCount 5, Internal 1000 gives exactly 5.
        /// </summary>
        private bool CheckMarsScannerState(AbstractEquipment equipment, int Internal, int excutCount)
        {
            bool ret = false;
            if (excutCount * Internal % 1000 != 0)
            {
                excutCount = (excutCount * Internal) / 1000 + 1;
            }
            else
            {
                excutCount = (excutCount * Internal) / 1000;
            }
            while (excutCount > 0)
            {
                byte[] b;
                // Reads 16 bytes at 0x2000000, addressing the device by controller custom name,
                // output, index and sender index.
                ret = LCTMarsServerProxy.Instance.ReadData(out b, 0x2000000, 16, equipment.ControllerCustomName, (byte)equipment.OutputId, (ushort)equipment.Index,1500,"", (byte)equipment.SenderIndex);
                // Success needs both a true return and exactly 16 bytes.
                if (ret && b != null && b.Length == 16) 
                {
                    break;
                }
                // Resetting ret means a true return with a short or missing buffer does not count
                // as success if the loop ends here.
                ret = false;
                excutCount--;
                ThreadNewUtils.Delay(1000);
            }
            return ret;
        }
    }
}
