/*
 * Keeps a thread-safe table of controller records keyed by IP address and builds those records by
 * querying hardware. For network controllers, GetXxControllerHwInfo chains the HW controller's
 * calls (details, protocol version, cards, IP data, lock state) and then, unless told not to, the
 * cabinet controller's cabinet lists, trimmed to a count from the authorizing service. For Mars
 * Pro equipment, records are built from ReadData calls on the proxy singleton. Port link bits
 * choose which outputs to scan, and each output is walked by index until a read fails, giving one
 * MarsControllerEquipment per board found. The build methods only return records;
 * AddControllerInfo is what stores them in the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Singleton;
using Nova.SampleFrameWork.Log;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.XxController;
using System.Collections.Concurrent;
using BRARARIO.ControllerMode.Equipment;

namespace BRARARIO.ControllerNetworkLayer
{
    public class XxControllerInfoManagerService : Nova.SampleFrameWork.Common.AbstractService<XxControllerInfoManagerService>
    {
        static string Tag = "XxControllerInfoManagerService";

        /// <summary>
        /// Keyed by ControllerInfo.IpAddress, so a later add for the same IP replaces the earlier
        /// record.
        /// </summary>
        ConcurrentDictionary<string, XxControllerInfo> _xxControllerInfoTable
            = new ConcurrentDictionary<string, XxControllerInfo>();

        /// <summary>
        /// Each get copies the current values into a new list, so changing the list leaves the
        /// table unchanged; the order follows the dictionary and is not defined.
        /// </summary>
        public List<XxControllerInfo> ControllerInfoList
        {
            get
            {
                List<XxControllerInfo> list = new List<XxControllerInfo>();

                foreach (XxControllerInfo entry in _xxControllerInfoTable.Values)
                {
                    list.Add(entry);
                }
                return list;
            }
        }

        public void Clear()
        {
            _xxControllerInfoTable.Clear();
        }

        /// <summary>
        /// An unknown IP gives null; a null IP makes ConcurrentDictionary throw
        /// ArgumentNullException.
        /// </summary>
        public XxControllerInfo GetControllerInfo(string ip)
        {
            XxControllerInfo info;
            if (_xxControllerInfoTable.TryGetValue(ip, out info))
                return info;
            return null;
        }
        /// <summary>
        /// 检查原来保存的接受卡是否发生变化
        /// </summary>
        /// <returns><c>true</c>, if check was received, <c>false</c> otherwise.</returns>
        /// <param name="ip">Ip.</param>
        public bool Check(string ip, List<ulong> receiverCardIdList)
        {
            if (receiverCardIdList == null)
            {
                receiverCardIdList = new List<ulong>();
            }
            XxControllerInfo controllerInfo = GetControllerInfo(ip);
            if (controllerInfo == null)
            {
                return false;
            }
            foreach (ulong id in receiverCardIdList)
            {
                JsonCabinetBasicProp basicProp;
                JsonCabinetInfo cabinetInfo;
                if (!controllerInfo.GetReceiverCardInfo(id, out basicProp, out cabinetInfo))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// ControllerInfo must be set, since its IpAddress is the key; otherwise this line throws
        /// NullReferenceException.
        /// </summary>
        public void AddControllerInfo(XxControllerInfo controllerInfo)
        {
            if (controllerInfo == null)
            {
                return;
            }
            _xxControllerInfoTable[controllerInfo.ControllerInfo.IpAddress] = controllerInfo;
        }
        /// <summary>
        /// Gets the controller info.
        /// </summary>
        /// <returns><c>true</c>, if controller info was gotten, <c>false</c> otherwise.</returns>
        /// <param name="deviceInfo">Device info.</param>
        /// <param name="controllerInfo">Controller info.</param>
        public bool GetXxControllerHwInfo(XxDeviceInfo deviceInfo, out XxControllerInfo controllerInfo, bool flag = true)
        {
            controllerInfo = new XxControllerInfo();
            // GetHw returns null for a null deviceInfo, so the method returns false here before
            // deviceInfo.Ip would be dereferenced.
            var hw = NormalSingleton<XxControllerHwController>.Instance.GetHw(deviceInfo);
            if (hw == null)
            {
                return false;
            }
            // Overwrites the reported address with the IP used for the request, so
            // AddControllerInfo later keys the record under the same IP that GetControllerInfo is
            // called with.
            hw.IpAddress = deviceInfo.Ip;
            if (string.IsNullOrEmpty(hw.CustomName))
            {
                hw.CustomName = hw.Name;
            }
            controllerInfo.ControllerInfo = hw;
            controllerInfo.ModelId = hw.ModelID;

            // Cards are fetched only for protocol 1.1 and higher. CardsInfo stays null both for
            // older devices and when GetHwCards fails.
            if (NormalSingleton<XxControllerHwController>.Instance.GetHwVersion(deviceInfo))
            {
                List<ChildCardInfo> cardsInfo =
                    NormalSingleton<XxControllerHwController>.Instance.GetHwCards(deviceInfo);
                controllerInfo.ControllerInfo.CardsInfo = cardsInfo;
            }
            else
            {
                controllerInfo.ControllerInfo.CardsInfo = null;
            }
            var ipInfo = NormalSingleton<XxControllerHwController>.Instance.
            GetHwIpAddress(deviceInfo.Ip);
            // IP data is required, so missing data returns false, although ControllerInfo and
            // ModelId are already set on the out value.
            if (ipInfo == null)
            {
                return false;
            }
            controllerInfo.ConnectionMode = deviceInfo.ConnectionMode;
            controllerInfo.IpAddressData = ipInfo;
            // A null lock state is stored as it is and does not count as failure.
            var lockState = NormalSingleton<XxControllerHwController>.Instance.
                SetHwLock(deviceInfo.Ip, HwlockMode.Read, "");
            controllerInfo.LockState = lockState;
            if (!flag)
            {
                return true;
            }
            // Posts this cabinet state operation before the cabinet lists are read; its result is
            // not checked.
            NormalSingleton<XxControllerCabinetController>.Instance.MxPostCabinetStateOp(deviceInfo.Ip, 1);
            List<JsonCabinetBasicProp> cabinetBaseinfo = NormalSingleton<XxControllerCabinetController>.Instance.
                GetCabinetBaseinfo(deviceInfo.Ip);
            if (cabinetBaseinfo == null)
            {
                return false;
            }
            // Sorting by Id ascending makes the limit below keep the lowest ids.
            cabinetBaseinfo.Sort((JsonCabinetBasicProp basicProp1, JsonCabinetBasicProp basicProp2) =>
            {
                return basicProp1.Id.CompareTo(basicProp2.Id);
            });
            List<JsonCabinetBasicProp> limitedCabinetBaseInfo = new List<JsonCabinetBasicProp>();
            // An authorized count of -1 means no limit. Otherwise the first N entries are kept:
            // for example, 10 cabinets with a count of 4 keep the four lowest ids. A count of 0,
            // or any other negative value, leaves the list empty because the loop never runs.
            if (NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing() == -1)
            {
                // In the unlimited case, the limited and full lists are the same list object.
                limitedCabinetBaseInfo = cabinetBaseinfo;
            }
            else
            {
                int num = cabinetBaseinfo.Count;
                if (num > NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing())
                {
                    num = NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing();
                }
                for (int index = 0; index < num; index++)
                {
                    limitedCabinetBaseInfo.Add(cabinetBaseinfo[index]);
                }
            }

            List<JsonCabinetInfo> cabinets = NormalSingleton<XxControllerCabinetController>.Instance.
                GetCabinet(deviceInfo.Ip);
            // Unlike base info, a failed cabinet read does not fail the call; it becomes an empty
            // list.
            if (cabinets == null)
            {
                cabinets = new List<JsonCabinetInfo>();
            }
            // Sorted by ID for the same reason as the base info, so trimming keeps the lowest IDs.
            cabinets.Sort((JsonCabinetInfo cabinetInfo1, JsonCabinetInfo cabinetInfo2) =>
            {
                return cabinetInfo1.ID.CompareTo(cabinetInfo2.ID);
            });
            List<JsonCabinetInfo> limitedCabinets = new List<JsonCabinetInfo>();
            if (NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing() == -1)
            {
                limitedCabinets = cabinets;
            }
            else
            {
                int cabinetCount = cabinets.Count;
                if (cabinetCount > NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing())
                {
                    cabinetCount = NormalSingleton<EquipmentAuthorizingService>.Instance.Authorizing();
                }
                for (int index = 0; index < cabinetCount; index++)
                {
                    limitedCabinets.Add(cabinets[index]);
                }
            }

            // Both the trimmed and the full lists are kept, so callers can reach all cabinets as
            // well as the authorized subset.
            controllerInfo.CabinetBaseinfoList = limitedCabinetBaseInfo;
            controllerInfo.CabinetBaseinfoListAll = cabinetBaseinfo;
            controllerInfo.CabinetInfoList = limitedCabinets;
            controllerInfo.CabinetInfoListAll = cabinets;

            return true;
        }

        #region mars pro
        /// <summary>
        /// PortName serves as both the display name and the address, so the port name takes the
        /// role of the table key that an IP has for network controllers. Returns the record
        /// together with the boards scanned under it.
        /// </summary>
        public ValueTuple<XxControllerInfo, List<MarsControllerEquipment>>
            GetMarsControllerHwInfo(MarsProxy.Mode.Equipment equipment)
        {
            XxControllerInfo controllerInfo = new XxControllerInfo();
            controllerInfo.ConnectionMode = EquipmentConnectionMode.MarsPro;
            controllerInfo.ModelId = (ushort)equipment.ModelId;
            controllerInfo.ControllerInfo = new ControllerDetailInfo();
            controllerInfo.ControllerInfo.CustomName = equipment.PortName;
            controllerInfo.ControllerInfo.IpAddress = equipment.PortName;

            byte[] versionInfo;
            MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out versionInfo, 0x4082444, 4, equipment);
            if (versionInfo != null && versionInfo.Length == 4)
            {
                string typeName = ((MarsProxy.Mode.NSCardType)Convert.ToInt16(equipment.ModuleID, 16)).ToString();
                controllerInfo.ControllerInfo.HwVersion = string.Format(
                    "{0} V{1}.{2}.{3}.{4}", typeName, versionInfo[0], versionInfo[1], versionInfo[2], versionInfo[3]);
            }
            // Mars records get a default lock state instead of one read from the device.
            controllerInfo.LockState = new LockState();

            List<MarsControllerEquipment> cabinets = GetScandBoards(controllerInfo, equipment);
            return new ValueTuple<XxControllerInfo, List<MarsControllerEquipment>>(controllerInfo, cabinets);
        }
        /// <summary>
        /// Builds the same header as GetMarsControllerHwInfo without the version read or the board
        /// scan, so no device reads happen.
        /// </summary>
        public XxControllerInfo GetMarsControllerHwInfoNoCards(MarsProxy.Mode.Equipment equipment)
        {
            XxControllerInfo controllerInfo = new XxControllerInfo();
            controllerInfo.ConnectionMode = EquipmentConnectionMode.MarsPro;
            controllerInfo.ModelId = (ushort)equipment.ModelId;
            controllerInfo.ControllerInfo = new ControllerDetailInfo();
            controllerInfo.ControllerInfo.CustomName = equipment.PortName;
            controllerInfo.ControllerInfo.IpAddress = equipment.PortName;

            controllerInfo.LockState = new LockState();
            return controllerInfo;
        }
        /// <returns>The prot states.</returns>
        /// <param name="portNum">Port number.</param>
        /// <param name="equipment">Equipment.</param>
        /// <param name="linkStates">Link states.</param>
        private bool GetProtStates(int portNum, MarsProxy.Mode.Equipment equipment, ref List<int> linkStates)
        {
            byte[] protsLinkStates;
            if (MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out protsLinkStates, 0x2000000, 512, equipment))
            {
                int link1_4 = protsLinkStates[0x1f] & 0xf;
                linkStates.AddRange(GetLinkStates(link1_4));
                int link5_8 = protsLinkStates[0x9f] & 0xf;
                // Each byte covers four ports, so its bit positions are shifted by that group's
                // first port number.
                linkStates.AddRange(GetLinkStates(link5_8).Select(x => x + 4));
                int link9_12 = protsLinkStates[0x126] & 0xf;
                linkStates.AddRange(GetLinkStates(link9_12).Select(x => x + 8));
                int link13_16 = protsLinkStates[0x127] & 0xf;
                linkStates.AddRange(GetLinkStates(link13_16).Select(x => x + 12));

                if (portNum > 16)
                {
                    byte[] IINFO;
                    if (MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out IINFO, 0x2010000, 4, equipment))
                    {
                        int link17_20 = IINFO[0] & 0xf;
                        linkStates.AddRange(GetLinkStates(link17_20).Select(x => x + 16));
                        int link21_24 = IINFO[1] & 0xf;
                        linkStates.AddRange(GetLinkStates(link21_24).Select(x => x + 20));
                        int link25_28 = IINFO[2] & 0xf;
                        linkStates.AddRange(GetLinkStates(link25_28).Select(x => x + 24));
                        int link29_32 = IINFO[3] & 0xf;
                        linkStates.AddRange(GetLinkStates(link29_32).Select(x => x + 28));
                    }
                    else
                        return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Gets the cabinet pro.
        /// </summary>
        /// <returns>The cabinets pro.</returns>
        public List<MarsControllerEquipment> GetScandBoards(XxControllerInfo controllerInfo, MarsProxy.Mode.Equipment equipment)
        {
            if (equipment.Count > 1)
            {
                return GetScandBoardsHSeries(controllerInfo, equipment);
            }
            // Equipment with more than one sender is handled by the H-series scan, which skips the
            // link check; from here on Count is at most 1, so the sender loop runs once, or not at
            // all for 0.
            int portNum = MarsProxy.Commom.PortNumHelper.GetPortNumber((MarsProxy.Mode.NSCardType)equipment.ModelId);
            List<MarsControllerEquipment> cabinets = new List<MarsControllerEquipment>();
            List<int> linkStates = new List<int>();
            // If the port status cannot be read, no boards are reported.
            if (!GetProtStates(portNum, equipment, ref linkStates))
                return cabinets;
            for (byte senderIndex = 0; senderIndex < equipment.Count; senderIndex++)
            {
                for (byte linkIndex = 0; linkIndex < linkStates.Count; linkIndex++)
                {
                    // linkStates is ascending, so the first port at or beyond the model's port
                    // count ends the loop for all later entries.
                    if (linkStates[linkIndex] >= portNum)
                    {
                        break;
                    }
                    // Walks the chain on this port from index 0; each index whose 16-byte read
                    // succeeds counts as one board, and the first failed read ends the walk.
                    ushort outputIndex = 0;
                    bool flag = true;
                    while (flag)
                    {
                        byte[] fixedInfo;
                        flag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out fixedInfo, 0x0, 16, equipment, (byte)linkStates[linkIndex], outputIndex, 500, "", senderIndex);
                        if (flag)
                        {
                            string version = "";
                            byte[] unionData;
                            bool partFlag;
                            // Version bytes 4 to 7 are shown in hex, e.g. 0x01, 0x0A, 0x00, 0x10
                            // gives "1.a.0.10". If this read fails, the version stays empty.
                            partFlag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out unionData, 0x8000000, 256, equipment, (byte)linkStates[linkIndex], outputIndex, 500, "", senderIndex);
                            if (partFlag)
                            {
                                version = unionData[4].ToString("x") + "." + unionData[5].ToString("x")
                                + "." + unionData[6].ToString("x") + "." + unionData[7].ToString("x");
                            }
                            // The name is the ASCII text after byte 8 with NULs removed; null data
                            // gives an empty name.
                            string name = System.Text.Encoding.ASCII.GetString(
                                (unionData ?? new byte[0]).Skip(8).ToArray()).Replace("\0", "").Trim();

                            // Little-endian: fixedInfo[0] = 0x34 and fixedInfo[1] = 0x12 give
                            // 0x1234.
                            var moduleID = (ushort)(fixedInfo[0] | (fixedInfo[1] << 8));
                            string rvCardName = NormalSingleton<BRARARIO.ControllerMode.Device.ScanBoardProgramVersionReader>.
                                Instance.GetScanBoardNameByModuleID(moduleID, name);
                            if (string.IsNullOrWhiteSpace(rvCardName))
                            {
                                rvCardName = "unknown";
                            }
                            JsonCabinetInfo cabinetInfo = new JsonCabinetInfo();
                            byte[] mfgDate;
                            // flag is reassigned here, so the walk goes on to the next index only
                            // if this read also succeeds.
                            flag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out mfgDate, 0x6000200, 256, equipment, (byte)linkStates[linkIndex], outputIndex, 500, "", senderIndex);
                            // The 32-byte text fields at offsets 160 and 192 are read only when
                            // the first byte equals 0x5a; otherwise both are "unknown".
                            if (flag && mfgDate[0] == 0x5a)
                            {
                                cabinetInfo.Manufacture = System.Text.Encoding.ASCII.GetString(
                                    mfgDate.Skip(160).Take(32).ToArray()).Trim();
                                cabinetInfo.CabType = System.Text.Encoding.ASCII.GetString(
                                    mfgDate.Skip(192).Take(32).ToArray()).Trim();
                            }
                            else
                            {
                                cabinetInfo.Manufacture = "unknown";
                                cabinetInfo.CabType = "unknown";
                            }
                            cabinetInfo.RvCardName = rvCardName;
                            // OutputId is the port number taken from the link list, not the loop
                            // position.
                            cabinetInfo.OutputId = (short)(linkStates[linkIndex]);
                            cabinetInfo.Index = outputIndex;
                            JsonCabinetBasicProp cabinetBasicProp = new JsonCabinetBasicProp();
                            cabinetBasicProp.ModelId = moduleID;
                            cabinetBasicProp.UserVer = version;

                            MarsControllerEquipment cabinetEquipment = new MarsControllerEquipment(controllerInfo, cabinetInfo, cabinetBasicProp);
                            // The middle part is linkIndex, the position in linkStates, not the
                            // port. For example, with linkStates [1, 3] and linkIndex 1 the board
                            // is on port 3, but Id2 reads "Name_0_1_5" for sender 0 and index 5.
                            cabinetEquipment.Id2 = controllerInfo.ControllerInfo.CustomName +
                            string.Format("_{0}_{1}_{2}", senderIndex, linkIndex, outputIndex);
                            cabinetEquipment.SenderIndex = senderIndex;

                            cabinets.Add(cabinetEquipment);
                        }
                        outputIndex++;
                    }
                }
            }
            return cabinets;
        }


        /// <summary>
        /// Scans every port from 0 to the model's port count for each sender, without reading link
        /// states. Board reading, naming and the walk-ending rule match GetScandBoards.
        /// </summary>
        public List<MarsControllerEquipment> GetScandBoardsHSeries(XxControllerInfo controllerInfo, MarsProxy.Mode.Equipment equipment)
        {
            int portNum = MarsProxy.Commom.PortNumHelper.GetPortNumber((MarsProxy.Mode.NSCardType)equipment.ModelId);
            List<MarsControllerEquipment> cabinets = new List<MarsControllerEquipment>();

            for (byte senderIndex = 0; senderIndex < equipment.Count; senderIndex++)
            {
                for (byte portIndex = 0; portIndex < portNum; portIndex++)
                {
                    ushort outputIndex = 0;
                    bool flag = true;
                    while (flag)
                    {
                        byte[] fixedInfo;
                        // Each port's chain ends at the first index whose read fails, including a
                        // port with nothing connected, which ends at index 0.
                        flag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out fixedInfo, 0x0, 16, equipment, portIndex, outputIndex, 500, "", senderIndex);
                        if (flag)
                        {
                            string version = "";
                            byte[] unionData;
                            bool partFlag;
                            partFlag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out unionData, 0x8000000, 256, equipment, portIndex, outputIndex, 500, "", senderIndex);
                            if (partFlag)
                            {
                                version = unionData[4].ToString("x") + "." + unionData[5].ToString("x")
                                + "." + unionData[6].ToString("x") + "." + unionData[7].ToString("x");
                            }
                            string name = System.Text.Encoding.ASCII.GetString(
                                (unionData ?? new byte[0]).Skip(8).ToArray()).Replace("\0", "").Trim();

                            var moduleID = (ushort)(fixedInfo[0] | (fixedInfo[1] << 8));
                            string rvCardName = NormalSingleton<BRARARIO.ControllerMode.Device.ScanBoardProgramVersionReader>.
                                Instance.GetScanBoardNameByModuleID(moduleID, name);
                            if (string.IsNullOrWhiteSpace(rvCardName))
                            {
                                rvCardName = "unknown";
                            }
                            JsonCabinetInfo cabinetInfo = new JsonCabinetInfo();
                            byte[] mfgDate;
                            // As in GetScandBoards, a failed read here also ends the walk on this
                            // port.
                            flag = MarsProxy.Mars.LCTMarsServerProxy.Instance.ReadData(out mfgDate, 0x6000200, 256, equipment, portIndex, outputIndex, 500, "", senderIndex);
                            if (flag && mfgDate[0] == 0x5a)
                            {
                                cabinetInfo.Manufacture = System.Text.Encoding.ASCII.GetString(
                                    mfgDate.Skip(160).Take(32).ToArray()).Trim();
                                cabinetInfo.CabType = System.Text.Encoding.ASCII.GetString(
                                    mfgDate.Skip(192).Take(32).ToArray()).Trim();
                            }
                            else
                            {
                                cabinetInfo.Manufacture = "unknown";
                                cabinetInfo.CabType = "unknown";
                            }
                            cabinetInfo.RvCardName = rvCardName;
                            // Here the port number itself is used, so OutputId and the middle part
                            // of Id2 are the same value.
                            cabinetInfo.OutputId = portIndex;
                            cabinetInfo.Index = outputIndex;
                            JsonCabinetBasicProp cabinetBasicProp = new JsonCabinetBasicProp();
                            cabinetBasicProp.ModelId = moduleID;
                            cabinetBasicProp.UserVer = version;
                            MarsControllerEquipment cabinetEquipment = new MarsControllerEquipment(controllerInfo, cabinetInfo, cabinetBasicProp);
                            cabinetEquipment.Id2 = controllerInfo.ControllerInfo.CustomName +
                            string.Format("_{0}_{1}_{2}", senderIndex, portIndex, outputIndex);
                            cabinetEquipment.SenderIndex = senderIndex;
                            cabinets.Add(cabinetEquipment);
                        }
                        outputIndex++;
                    }
                }
            }
            return cabinets;
        }
        #endregion mars pro

        /// <summary>
        /// Turns bits 0 to 3 into their positions in ascending order, e.g. 0b1010 gives [1, 3];
        /// higher bits are ignored.
        /// </summary>
        private static List<int> GetLinkStates(int link1_4)
        {
            List<int> linkStates = new List<int>();
            if ((link1_4 & 0x01) == 0x01)
            {
                linkStates.Add(0);
            }
            if (((link1_4 >> 1) & 0x01) == 0x01)
            {
                linkStates.Add(1);
            }
            if (((link1_4 >> 2) & 0x01) == 0x01)
            {
                linkStates.Add(2);
            }
            if (((link1_4 >> 3) & 0x01) == 0x01)
            {
                linkStates.Add(3);
            }
            return linkStates;
        }

        /// <summary>
        /// Gets the lock state.
        /// </summary>
        /// <returns>The lock state.</returns>
        /// <param name="ip">Ip.</param>
        public LockState GetLockState(string ip)
        {
            return NormalSingleton<XxControllerHwController>.Instance.
                SetHwLock(ip, HwlockMode.Read, "");
        }
    }
}
