/*
 * Routes hardware configuration reads and writes to one of three transports, chosen by the
 * equipment connection mode. MX and XT writes go through the self-test tool controller or the
 * cabinet controller, and MX/XT reads go through the self-test tool controller. Fourth-generation
 * traffic goes to the scan board accessor. SelectedEquipmentManager supplies the mode, the
 * selected equipment, the broadcast flag and the connection device, and the first three ReadData
 * variants reset its IsBroadcast to false. The PackageRequest passed in is mutated on several
 * paths (TagAddr, PortIndex, ScanBoardIndex, Timeout), and most methods turn any exception into
 * false or null.
 */
using Nova.DMLayer.Common.Data;
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using Singleton;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// Declares no fields of its own; every call reads shared state from SelectedEquipmentManager
    /// and from the arguments.
    /// </summary>
    public class DataAccessor : AbstractService<DataAccessor>
    {
        /// <summary>
        /// 发送数据-通用接口
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public bool SendData(PackageRequest package)
        {
            // Stays false for a connection mode with no case below, so unknown modes report
            // failure without sending.
            var result = false;
            try
            {
                switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                        if (package.DataFour == null || package.DataFour.Length == 0)
                        {
                            return false;
                        }

                        if (SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 0)
                        {
                            return false;
                        }

                        // Only the first selected equipment supplies OutputId and Index. The write
                        // still goes to SelectedEquipmentManager.ConnectionDevice, with the
                        // broadcast flag taken from shared state.
                        var equpment = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];
                        var request = new SelfTestWriteRequestV1(equpment.OutputId, equpment.Index,
                            package.TagAddr, package.DataFour, package.Offset, SelectedEquipmentManager.Instance.IsBroadcast);
                        result = XxControllerSelfTestToolController.Instance.WriteV1(SelectedEquipmentManager.Instance.ConnectionDevice, request, 30 * 1000);
                        break;
                    case EquipmentConnectionMode.XT:
                        // XT sends one request naming every selected cabinet by Id, addressed to
                        // the IP of the first one. An empty selection throws on [0], and a null
                        // DataThree makes ToBase64String throw; both land in the catch and yield
                        // false.
                        List<AbstractEquipment> listEquipment = SelectedEquipmentManager.Instance.SelectedEquipmentList;
                        var cabinetList = new List<ulong>();
                        listEquipment.ForEach(c => cabinetList.Add(c.Id));
                        result = XxControllerCabinetController.Instance.MxPutCabinetRvCardBinAsync(SelectedEquipmentManager.Instance.SelectedEquipmentList?[0].IpAddress, cabinetList,
                            Convert.ToBase64String(package.DataThree), true);
                        break;
                    case EquipmentConnectionMode.FourthGeneration:
                        if (package.DataFour == null || package.DataFour.Length == 0)
                        {
                            return false;
                        }
                        // A Timeout of zero or less is replaced with 500 before the call, and the
                        // package keeps that value afterwards. The list-based overload does not do
                        // this.
                        if (package.Timeout <= 0)
                            package.Timeout = 500;
                        // A non-negative Offset selects the offset write, which returns a byte
                        // count. A negative Offset selects the plain write, which returns a bool
                        // directly.
                        if (package.Offset >= 0)
                        {
                            var sendLength = FourthGenerationScanBoardAccessor.Instance.SendDataWithOffsetAndDevice(package.DataFour,
                                      package.TagAddr, (ushort)package.ScanBoardIndex,
                                      1024, package.Timeout, "", 0, package.Offset);

                            // For a single target, success means every byte was accepted: a
                            // 256-byte payload with 256 returned is true, and with 200 returned is
                            // false. A broadcast write is reported as true whatever count comes
                            // back.
                            if (!SelectedEquipmentManager.Instance.IsBroadcast)
                            {
                                result = sendLength == package.DataFour.Length;
                            }
                            else
                            {
                                result = true;
                            }

                        }
                        else
                        {

                            result = FourthGenerationScanBoardAccessor.Instance.SendDataWithDevice(package.DataFour,
                                       package.TagAddr, (ushort)package.ScanBoardIndex, package.Timeout,
                                       "", 0, true);

                        }
                        break;
                }
                // The sleep runs after a completed send whatever its result. It does not run on
                // the early returns for empty data or an empty selection, nor when an exception
                // skips to the catch.
                if (package.SleepTime > 0)
                {
                    System.Threading.Thread.Sleep(package.SleepTime);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 发送数据-通用接口
        /// </summary>
        /// <param name="package">数据包</param>
        /// <param name="listEquipment">设备链表</param>
        /// <param name="isBroadcast">是否广播</param>
        /// <returns></returns>
        public bool SendData(PackageRequest package, List<AbstractEquipment> listEquipment, bool isBroadcast = false)
        {
            // Works like the parameterless overload, but the target list and the broadcast flag
            // come from the caller. The connection mode is still read from
            // SelectedEquipmentManager.
            var result = false;
            if (listEquipment == null || listEquipment.Count == 0)
            {
                return false;
            }
            try
            {
                switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                        if (package.DataFour == null || package.DataFour.Length == 0)
                        {
                            return false;
                        }
                        var equpment = listEquipment[0];
                        var request = new SelfTestWriteRequestV1(equpment.OutputId, equpment.Index,
                            package.TagAddr, package.DataFour, package.Offset, isBroadcast);
                        // Unlike the shared-state overload, the MX write is addressed to the first
                        // listed equipment's IpAddress rather than to ConnectionDevice.
                        result = XxControllerSelfTestToolController.Instance.WriteV1(listEquipment[0].IpAddress, request, 30 * 1000);
                        break;
                    case EquipmentConnectionMode.XT:
                        var cabinetList = new List<ulong>();
                        listEquipment.ForEach(c => cabinetList.Add(c.Id));
                        result = XxControllerCabinetController.Instance.MxPutCabinetRvCardBinAsync(listEquipment?[0].IpAddress, cabinetList,
                            Convert.ToBase64String(package.DataThree), true);
                        break;
                    case EquipmentConnectionMode.FourthGeneration:
                        if (package.DataFour == null || package.DataFour.Length == 0)
                        {
                            return false;
                        }
                        // Uses the Ex variants of the scan board calls and passes package.Timeout
                        // unchanged, even when it is zero or negative.
                        if (package.Offset >= 0)
                        {
                            var sendLength = FourthGenerationScanBoardAccessor.Instance.SendDataWithOffsetAndDeviceEx(package.DataFour,
                                      package.TagAddr, (ushort)package.ScanBoardIndex,
                                      1024, package.Timeout, "", 0, package.Offset);

                            // Same rule as the other overload: an exact byte count is needed
                            // unless broadcasting. Here the flag is the isBroadcast argument, not
                            // the shared setting.
                            if (!isBroadcast)
                            {
                                result = sendLength == package.DataFour.Length;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            result = FourthGenerationScanBoardAccessor.Instance.SendDataWithDeviceEx(package.DataFour,
                                      package.TagAddr, (ushort)package.ScanBoardIndex, package.Timeout, "", 0);
                        }

                        break;
                }
                if (package.SleepTime > 0)
                {
                    System.Threading.Thread.Sleep(package.SleepTime);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 读数据-通用接口
        /// </summary>
        /// <param name="package">数据包</param>
        /// <returns></returns>
        public byte[] ReadData(PackageRequest package)
        {
            // The shared flag is cleared before reading and never restored. A later SendData()
            // that relies on SelectedEquipmentManager.IsBroadcast therefore sends non-broadcast
            // until someone sets it again.
            SelectedEquipmentManager.Instance.IsBroadcast = false;
            byte[] recvData = null;
            try
            {
                switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                    case EquipmentConnectionMode.XT:
                        // MX and XT share one path. An empty selection throws here, and the catch
                        // returns null.
                        var equpment = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];
                        // -1 means "use the selected equipment". For example, PortIndex -1 with
                        // OutputId 3 becomes 3 and stays 3 in the caller's package. Explicit
                        // values are kept.
                        if (package.PortIndex == -1)
                            package.PortIndex = equpment.OutputId;
                        if (package.ScanBoardIndex == -1)
                            package.ScanBoardIndex = equpment.Index;
                        var data = MXDataHelpher.GetData(package);
                        // The nullable result is cast to int. Equipment that is not an
                        // MxControllerEquipment, or that has no CabinetInfo, makes the cast throw,
                        // and the method returns null.
                        data.SubCardId = (int)(equpment as MxControllerEquipment)?.CabinetInfo?.OutputCardID;
                        // The controller answers with Base64 text, which is decoded to raw bytes.
                        // A null or malformed answer throws and yields null.
                        recvData = Convert.FromBase64String(XxControllerSelfTestToolController.Instance.GetV1(equpment.IpAddress, data));
                        break;
                    case EquipmentConnectionMode.FourthGeneration:
                        package.TagAddr = package.TagAddr | 0x80000000;
                        if (package.Offset >= 0)
                        {
                            // Length and ScanBoardIndex are cast to ushort. In the default
                            // unchecked context an unreplaced ScanBoardIndex of -1 becomes 65535,
                            // because this branch never fills in -1 from the selection.
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithOffsetAndDevice
                                       (package.TagAddr, (ushort)package.Length, package.Offset, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        else
                        {
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithDevice
                                       (package.TagAddr, (ushort)package.Length, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        break;
                }
                // The post-read delay applies only when the read did not throw; on an exception
                // the method returns null at once.
                if (package.SleepTime > 0)
                {
                    System.Threading.Thread.Sleep(package.SleepTime);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return recvData;
        }

        /// <summary>
        /// 读数据-单一设备
        /// </summary>
        /// <param name="package">数据包</param>
        /// <param name="equipment">需要读取的设备</param>
        /// <returns></returns>
        public byte[] ReadData(PackageRequest package, AbstractEquipment equipment)
        {
            // The target is the given equipment, but the branch is still chosen by
            // SelectedEquipmentManager's connection mode. ReadData2 uses the equipment's own mode
            // instead.
            SelectedEquipmentManager.Instance.IsBroadcast = false;
            byte[] recvData = null;
            try
            {
                switch (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                    // Port and scan board index are always overwritten from the given equipment,
                    // with no -1 check. SubCardId is not set on this path, unlike the
                    // selection-based overload.
                    case EquipmentConnectionMode.XT:
                        package.PortIndex = equipment.OutputId;
                        package.ScanBoardIndex = equipment.Index;
                        recvData = Convert.FromBase64String(XxControllerSelfTestToolController.Instance.GetV1(equipment.IpAddress, MXDataHelpher.GetData(package)));
                        break;
                    case EquipmentConnectionMode.FourthGeneration:
                        package.TagAddr = package.TagAddr | 0x80000000;
                        if (package.Offset >= 0)
                        {
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithOffsetAndDevice
                                       (package.TagAddr, (ushort)package.Length, package.Offset, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        else
                        {
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithDevice
                                       (package.TagAddr, (ushort)package.Length, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        break;
                }
                if (package.SleepTime > 0)
                {
                    System.Threading.Thread.Sleep(package.SleepTime);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return recvData;
        }

        /// <summary>
        /// Same as ReadData(package, equipment), except the branch is chosen by
        /// equipment.ConnectionMode. This allows reading a device whose mode differs from the
        /// currently selected mode.
        /// </summary>
        public byte[] ReadData2(PackageRequest package, AbstractEquipment equipment)
        {
            SelectedEquipmentManager.Instance.IsBroadcast = false;
            byte[] recvData = null;
            try
            {
                // A mode with no case leaves recvData null, so the method returns null after the
                // optional sleep.
                switch (equipment.ConnectionMode)
                {
                    case EquipmentConnectionMode.MX:
                    case EquipmentConnectionMode.XT:
                        package.PortIndex = equipment.OutputId;
                        package.ScanBoardIndex = equipment.Index;
                        recvData = Convert.FromBase64String(XxControllerSelfTestToolController.Instance.GetV1(equipment.IpAddress, MXDataHelpher.GetData(package)));
                        break;
                    case EquipmentConnectionMode.FourthGeneration:
                        package.TagAddr = package.TagAddr | 0x80000000;
                        if (package.Offset >= 0)
                        {
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithOffsetAndDevice
                                       (package.TagAddr, (ushort)package.Length, package.Offset, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        else
                        {
                            recvData = FourthGenerationScanBoardAccessor.Instance.ReadDataWithDevice
                                       (package.TagAddr, (ushort)package.Length, (ushort)package.ScanBoardIndex, "", 0, package.Timeout);
                        }
                        break;
                }
                if (package.SleepTime > 0)
                {
                    System.Threading.Thread.Sleep(package.SleepTime);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return recvData;
        }

        /// <summary>
        /// 直接发送bin
        /// </summary>
        /// <param name="data">数据流</param>
        /// <param name="equipment">设备类型</param>
        /// <param name="isBoardCast">是否广播发送，目前暂用不到</param>
        /// <returns></returns>
        public bool SendBinData(byte[] data, EquipmentConnectionMode equipment, bool isBoardCast = false)
        {
            // A null or empty selection is rejected before the mode is examined, so even XT with
            // data returns false.
            if (SelectedEquipmentManager.Instance.SelectedEquipmentList == null || SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 0)
            {
                return false;
            }
            // Any mode other than XT does nothing and reports false.
            var result = false;
            try
            {
                switch (equipment)
                {
                    case EquipmentConnectionMode.XT:
                        var cabinetList = new List<ulong>();
                        // All selected cabinets are addressed in one request sent to the first
                        // cabinet's IP, as in the XT branch of SendData. A null data array throws
                        // in ToBase64String and is reported as false.
                        SelectedEquipmentManager.Instance.SelectedEquipmentList.ForEach(r => cabinetList.Add(r.Id));
                        result = XxControllerCabinetController.Instance.MxPutCabinetRvCardBinAsync(SelectedEquipmentManager.Instance.SelectedEquipmentList[0].IpAddress, cabinetList,
                            Convert.ToBase64String(data), true);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 读数据-通用接口
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public byte[] ReadData(int address, int length)
        {
            // Always uses the self-test tool read, whatever the connection mode. There is no
            // try/catch here, so an empty selection or a controller failure propagates to the
            // caller instead of returning null.
            byte[] recvData = null;

            var equpment = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];

            // The address is cast to uint, so a negative int wraps to a large unsigned value (-1
            // becomes 4294967295). The final argument is fixed at 0.
            var tempPackage = new SelfTestReadRequestV1(equpment.OutputId, equpment.Index, (uint)address, length, 0);
            var data = XxControllerSelfTestToolController.Instance.GetV1(equpment.IpAddress, tempPackage);
            // A null reply gives a null result rather than an exception. A non-null reply that is
            // not valid Base64 throws FormatException to the caller.
            if (data != null)
                recvData = Convert.FromBase64String(data);
            return recvData;
        }


        /// <summary>
        /// 读数据-单一设备
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="length">长度</param>
        /// <param name="equipment">需要读取的设备</param>
        /// <returns></returns>
        public byte[] ReadData(int address, int length, AbstractEquipment equipment)
        {
            byte[] recvData = null;

            // Same request as the selection-based overload, built from the given equipment.
            // Exceptions from the controller or from Base64 decoding likewise reach the caller.
            var tempPackage = new SelfTestReadRequestV1(equipment.OutputId, equipment.Index, (uint)address, length, 0);
            var data = XxControllerSelfTestToolController.Instance.GetV1(equipment.IpAddress, tempPackage);
            if (data != null)
                recvData = Convert.FromBase64String(data);
            return recvData;
        }
    }
}
