/*
 * Classifies the receiving cards behind a port so the UI can show their scan board state, and
 * offers raw reads and writes of card registers. GetScanBdState gets the device count from the
 * proxy's equipment table under its lock. It then uses GetEffecLink, which asks each sender for
 * its port link states and checks linked ports for the NCP support bit. If no card supports NCP,
 * card 0 on the first linked port of the first sender that has one is read further. If that card
 * holds no NCP file, its module ID is looked up in ScanBordInfo.xml to tell MRV/DH from other
 * firmware. All register access goes through ReceiveDataScan or Send, which use the constructor's
 * port name rather than the comport argument.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public partial class DataFromScannerForNcp
    {
        /// <summary>
        /// Shared proxy that supplies the equipment table, its lock object, the link-status
        /// accessor and the transport for every register read and write.
        /// </summary>
        public ILCTServerBaseProxy _proxy { get; set; }

        /// <summary>
        /// Port name that every ReceiveDataScan and Send call targets.
        /// </summary>
        public string _portName { get; set; }

        public DataFromScannerForNcp(ILCTServerBaseProxy serverProxy, string portName)
        {
            _proxy = serverProxy;
            _portName = portName;
        }

        /// <summary>
        /// 获取接收卡状态，是否存在NCP，如果不存在，则进一步判断是否是MRV/DH/other
        /// </summary>
        public ScanBdShowType GetScanBdState(string comport)
        {
            ScanBdShowType retState = ScanBdShowType.NoScanBd;
            // An unknown port yields NoScanBd without touching the device.
            if (!_proxy.EquipmentTable.ContainsKey(comport))
            {
                return retState;
            }
            int deviceCount;
            // EquimentObject is the proxy's lock, so the count is read consistently with other
            // users of the equipment table.
            lock (_proxy.EquimentObject)
            {
                deviceCount = _proxy.EquipmentTable[comport].EquipTypeCount;
            }
            if (deviceCount == 0)
            {
                return retState;
            }
            List<int> senderLinkList;
            // GetEffecLink only returns SupportNcp, NoScanBd or CurRcfgxOther, so past this check
            // at least one sender reported a linked port.
            retState = GetEffecLink(comport, deviceCount, out senderLinkList);
            if (retState == ScanBdShowType.SupportNcp || retState == ScanBdShowType.NoScanBd)
            {
                return retState;
            }
            // senderLinkList holds one entry per sending unit: its first linked port, or -1. Only
            // the first unit with a linked port is probed further, at card 0 of that port.
            int resultAllow = senderLinkList.FindIndex(t => t != -1);
            if (resultAllow == -1)
            {
                retState = ScanBdShowType.NoScanBd;
                return retState;
            }

            //没检测到NCP文件，开始识别是否是MRV/DH/other
            bool isNcpFile;
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            scanBoardPosition.SenderIndex = resultAllow;
            scanBoardPosition.PortIndex = senderLinkList[resultAllow];
            scanBoardPosition.ScanBdIndex = 0;

            // A failed read makes ScanBdFileCurType return false, which also leads to the module
            // ID path below.
            if (ScanBdFileCurType(scanBoardPosition, out isNcpFile) && isNcpFile)
            {
                SystemLogCtrl.Info($"{resultAllow}-{senderLinkList[resultAllow]}-0是NCP文件");
                retState = ScanBdShowType.CurNcpFile;
            }
            else
            {
                scanBoardPosition = new ScanBoardPosition();
                scanBoardPosition.SenderIndex = resultAllow;
                scanBoardPosition.PortIndex = senderLinkList[resultAllow];
                scanBoardPosition.ScanBdIndex = 0;
                // ScanBdCurType is true for anything that is not MRV/DH, including an unknown
                // module ID or a missing config file.
                if (ScanBdCurType(scanBoardPosition))
                {
                    SystemLogCtrl.Info($"{resultAllow}-{senderLinkList[resultAllow]}-0是rcfgx文件-非MRV/DH");
                    retState = ScanBdShowType.CurRcfgxOther;
                }
                else
                {
                    SystemLogCtrl.Info($"{resultAllow}-{senderLinkList[resultAllow]}-0是rcfgx文件-MRV/DH");
                    retState = ScanBdShowType.CurRcfgxMrv;
                }
            }

            return retState;
        }

        /// <summary>
        /// 检测接收卡状态，是否支持NCP
        /// </summary>
        private ScanBdShowType GetEffecLink(string comport, int deviceCount, out List<int> senderLinkList)
        {
            List<bool> finalState;
            int cur;
            int cntNoScanBd = 0;
            senderLinkList = new List<int>();
            for (int devIndex = 0; devIndex < deviceCount; devIndex++)
            {
                finalState = GetSenderLink(comport, devIndex);

                // IndexOf(true) gives the first linked port, and a null or empty list (for example
                // after a link-status timeout) becomes -1.
                cur = (finalState == null || finalState.Count == 0) ? -1 : finalState.IndexOf(true, 0);
                // The index is added before the -1 check, so senderLinkList positions line
                // up with devIndex.
                senderLinkList.Add(cur);
                if (cur == -1)
                {
                    cntNoScanBd++;
                    continue;
                }
                if (!finalState[cur])
                {
                    cntNoScanBd++;
                    continue;
                }
                // Every linked port of this sender is checked, and the first NCP-capable card
                // stops the whole scan.
                if (IsPortHasNcp(devIndex, finalState))
                {
                    return ScanBdShowType.SupportNcp;
                }
            }
            // NoScanBd only when no sender had a linked port. For example, with two senders
            // reporting [F,T,F] and an empty list, senderLinkList is [1,-1] and cntNoScanBd is 1,
            // so the result is CurRcfgxOther.
            if (cntNoScanBd == deviceCount)
            {
                return ScanBdShowType.NoScanBd;
            }
            return ScanBdShowType.CurRcfgxOther;
        }

        /// <summary>
        /// 获取单个发送卡的连接状态
        /// </summary>
        public List<bool> GetSenderLink(string comport, int sendindex)
        {
            List<bool> portState = new List<bool>();
            SenderPortLinkStatusAccessor senPortLnkStuAccessor = new SenderPortLinkStatusAccessor(_proxy);
            AutoResetEvent stopHandle = new AutoResetEvent(false);
            // The reply arrives through a callback, and the event bridges it back to this
            // synchronous call.
            senPortLnkStuAccessor.GetSenderPortLinkStateByComSenderIndex(comport, sendindex,
                (portState1) =>
                {
                    // Each item overwrites portState, so with several items the last LinkList is
                    // kept.
                    foreach (var item in portState1)
                    {
                        portState = item.LinkList;
                        stopHandle.Set();
                    }
                });

            // Waits at most 2000 ms. On timeout the empty list from above is returned, which
            // callers treat as having no linked port.
            stopHandle.WaitOne(TimeSpan.FromMilliseconds(2000));
            return portState;
        }

        /// <summary>
        /// 判断端口下是否存在NCP
        /// </summary>
        private bool IsPortHasNcp(int senderIndex, List<bool> portState)
        {
            for (int i = 0; i < portState.Count; i++)
            {
                if (portState[i])
                {
                    // Only card 0 of each linked port is probed.
                    if (ReadIsSupportNCP(new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = i, ScanBdIndex = 0 }))
                    {
                        SystemLogCtrl.Info($"{senderIndex}-{i}-0是A10spro1300");
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 判断接收卡是否支持NCP
        /// </summary>
        public bool ReadIsSupportNCP(ScanBoardPosition ScanBdPos)
        {
            byte[] readBytes = ReceiveDataScan((int)AddressMapping.NcpIsolateAddr, "IsSupportNcp", AddressMapping.NcpIsolateOccupancy, ScanBdPos);
            if (readBytes == null || readBytes.Length == 0) { return false; }
            // Bit 4 of the first byte is the flag. For example, 0x13 & 0x10 = 0x10 gives true, and
            // 0x0F gives false.
            if ((readBytes[0] & 0x10) == 0x10)       //1表示支持，0表示不支持
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断接收卡fpga里是否是ncp文件
        /// </summary>
        public bool ScanBdFileCurType(ScanBoardPosition ScanBdPos, out bool isNcpFile)
        {
            isNcpFile = false;
            // Reads a single byte from the cabinet info area.
            byte[] readBytes = ReceiveDataScan((int)AddressMapping.NcpCabinetInfoAddr, "IsNcpFile", 1, ScanBdPos);
            if (readBytes == null || readBytes.Length == 0)
            {
                SystemLogCtrl.Info($"0-{ScanBdPos.PortIndex}-{ScanBdPos.ScanBdIndex}data=null");
                return false;
            }
            if (readBytes[0] == 0x5a)
            {
                isNcpFile = true;
            }
            // True means the read succeeded. isNcpFile is set only when the byte equals 0x5a.
            return true;
        }

        /// <summary>
        /// 判断接收卡的固件是否是MRV/DH（用modeId区分）
        /// </summary>
        private bool ScanBdCurType(ScanBoardPosition ScanBdPos)
        {
            byte[] readBytes = ReceiveDataScan((int)AddressMapping.ScanModuleIdAddr, "IsSupportNcp", AddressMapping.ScanModuleIdOccupancy, ScanBdPos);
            if (readBytes == null || readBytes.Length == 0)
            {
                SystemLogCtrl.Info($"0-{ScanBdPos.PortIndex}-{ScanBdPos.ScanBdIndex} modeleid data=null");
                return false;
            }
            // The ID is little-endian in the first two bytes, so [0x34, 0x12] gives 0x1234, and
            // the reply must hold at least two bytes.
            int moduleId = (readBytes[0]) + (readBytes[1] << 8);
            List<ScanBoardConfig.ScanBordInfo> bordInfo;
            // The config file is read again on every call.
            ScanBoardConfig.ConfiginfoFile.ReadScanBordInfoFromFile(ScanBoardConfig.ConfiginfoFile.ProgramDataPath + "ScanBordInfo.xml", out bordInfo);
            if (bordInfo == null)
            {
                SystemLogCtrl.Info($"获取配置文件失败");
                // With no config the card is treated as non-MRV/DH.
                return true;
            }

            if (bordInfo.Find(c => c.ModuleID == moduleId) == null)
            {
                return true;
            }
            else
            {
                string name = bordInfo.Find(c => c.ModuleID == moduleId).ScanBordName;
                SystemLogCtrl.Info("获取配置文件成功" + name);
                // Plain substring match on the board name, so any name containing "MRV" or "DH"
                // counts as MRV/DH.
                if (name.Contains("MRV") || name.Contains("DH"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public byte[] ReceiveCabinetInfo(ScanBoardPosition ScanBdPos)
        {
            return ReceiveDataScan((int)AddressMapping.NcpCabinetInfoAddr, "GetCabinetInfo", AddressMapping.NcpCabinetInfoOccupancy, ScanBdPos);
        }

        public byte[] ReceiveCabinetPara(ScanBoardPosition ScanBdPos)
        {
            // Unlike the other reads, the address and the 512-byte length are literals here rather
            // than AddressMapping values.
            return ReceiveDataScan(0x02000000, "GetCabinetScan", 512, ScanBdPos);
        }

        public byte[] ReceiveCabinetId(ScanBoardPosition ScanBdPos)
        {
            return ReceiveDataScan((int)AddressMapping.NcpCabinetIDAddr, "GetCabinetScan", AddressMapping.NcpCabinetIDOccupancy, ScanBdPos);
        }

        private byte[] ReceiveDataScan(int addr, string tag, int dataLength, ScanBoardPosition scanBoardPosition)
        {
            // Every read targets a ScanBoard device at the given position on _portName and returns
            // whatever bytes the transport yields, which callers check for null or empty.
            return CommonMarsTransportOperate.CommonReceiveCommand(_proxy, _portName, DeviceTypes.ScanBoard, scanBoardPosition, addr, tag, dataLength);
        }

        public bool Send(int Addr, string Tag, byte[] Data, ScanBoardPosition pos)
        {
            // The bool result comes straight from CommonSendCommand.
            return CommonMarsTransportOperate.CommonSendCommand(_proxy, _portName, DeviceTypes.ScanBoard, pos, Addr, Tag, Data);
        }
    }
}
