/*
 * Writes a set of LED screen layouts to sender cards and scan boards through the server proxy on
 * the selected port. The public SendScreenInfoToHW has HardwareDistributionCaculator split the
 * screens into DVI, port, scan-board and area lists. The private overload then issues register and
 * file commands in a fixed order: optional sender flags, virtual mode, 3D DVI offsets, DVI and
 * port parameters, scan-board positions (free-route or normal), scale flags, control sizes, and a
 * final recalculation request. Whenever a redundancy entry names a slave sender or port, the same
 * values are written there too. The first failed write ends the run with result code -1, and
 * earlier writes stay in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using SyveTra.GigabitSystem.Files;
using Nova.Equipment.Protocol.TGProtocol;
using System.IO;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Extension;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 存放屏信息的类，将屏特性数据分离，以后有修改，数据都存放到这里
    /// </summary>
    public class ScreenCofigAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// 发送卡动画属性
        /// </summary>
        private SenderProperty _senderProp = null;

        /// <summary>
        /// 发送卡动画属性[get:获取发送卡动画属性，set:设置发送卡动画属性]
        /// </summary>
        public SenderProperty SenderProp
        {
            get 
            {
                return _senderProp; 
            }
            set
            {
                _senderProp = value;
            }
        }

        /// <summary>
        /// 显卡DVI网口信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInf = null;

        /// <summary>
        /// 显卡DVI网口信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get 
            { 
                return _graphicsDviInf;
            }
            set
            {
                _graphicsDviInf = value;
                // Setting the DVI info also rebuilds the calculator from it, so the next
                // SendScreenInfoToHW distributes regions against the new outputs. Apart from the
                // constructor, this setter is the only place the calculator is replaced.
                _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
            }
        }

        /// <summary>
        /// 多屏拼接真三D标志
        /// </summary>
        private bool _isSend3D1600Height = false;
        /// <summary>
        /// 多屏拼接真三D标志
        /// </summary>
        public bool IsSend3D1600Height
        {
            get
            {
                // SendScreenInfoToHW reads this flag in Set3DDVIOffset, where true makes each DVI
                // end coordinate Y + Height instead of X + Width. It is also handed to the factory
                // accessor's Init.
                return _isSend3D1600Height;
            }
            set
            {
                _isSend3D1600Height = value;
            }
        }

        /// <summary>
        /// LED每显卡输出口上的区域的处理类
        /// </summary>
        private HardwareDistributionCaculator _ledDisplayCaculator = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenCofigAccessorNew(ILCTServerBaseProxy serverProxy, SenderProperty senderProp 
            ,GraphicsDVIPortInfo graphicsDviInf,string selectedPortName)
            :base(serverProxy,selectedPortName)
        {
            // The proxy and port name go to the base class and come back as _serverProxy and
            // _selectedPortName, which address every command below. The calculator is built here
            // from the given DVI info.
            _senderProp = senderProp;
            _graphicsDviInf = graphicsDviInf;
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }

        /// <summary>
        /// Defaults to true. When it is set to false, SendScreenInfoToHW skips the free-route
        /// support query and always takes the normal scan-board position path.
        /// </summary>
        private bool _isNeedCheckFreeRouteSupport = true;
        public bool IsNeedCheckFreeRouteSupport
        {
            get { return _isNeedCheckFreeRouteSupport; }
            set { _isNeedCheckFreeRouteSupport = value; }
        }

        #region 发送屏信息到硬件和数据库

        /// <summary>
        /// 发送屏信息到硬件
        /// </summary>
        /// <param name="screenInfoList">屏信息</param>
        /// <returns>是否成功</returns>
        public ResultData SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList,List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<SenderDVIRegionInfo> sendDVIRegionList;
            List<SenderDVIRegionInfo> realSendDVIRegionList;
            List<SenderPortRegionInfo> distributePortRegionLists;
            List<ScanBoardRegionInfo> scanBdRegionList;
            List<ScreenPortAreaInfo> screenPortAreaInfoList;

            // All five lists come from one calculator call. If it reports failure, result code -1
            // is returned and no command has been sent to the hardware yet.
            if (!(_ledDisplayCaculator.GetSenderAllRegionInfo(
                screenInfoList,
                out sendDVIRegionList,
                out realSendDVIRegionList,
                out distributePortRegionLists,
                out scanBdRegionList,
                out screenPortAreaInfoList)))
            {
                return  new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHWAux" + (ReplyPackageResult)(-1) };
            }

            // The computed lists are passed on unchanged; the private overload does every write
            // and builds the final ResultData.
            return SendScreenInfoToHW(
                screenInfoList,senderReduInfoList,
                sendDVIRegionList,
                realSendDVIRegionList,
                distributePortRegionLists,
                scanBdRegionList,screenPortAreaInfoList);
        }

        /// <summary>
        /// 发送屏信息到硬件
        /// </summary>
        /// <param name="screenInfoList">屏信息</param>
        /// <param name="senderReduInfoList">冗余信息</param>
        /// <param name="dviRegionList">DVI区域</param>
        /// <param name="realDviRegionList">实际DVI区域</param>
        /// <param name="distributePortRegionLists">网口信息</param>
        /// <param name="scanBdRegionList">扫描控制板区域</param>
        /// <returns>是否成功</returns>
        private ResultData SendScreenInfoToHW(
            List<ILEDDisplayInfo> screenInfoList,
            List<SenderRedundancyInfo> senderReduInfoList,
            List<SenderDVIRegionInfo> dviRegionList, 
            List<SenderDVIRegionInfo> realDviRegionList,
            List<SenderPortRegionInfo> distributePortRegionLists,
            List<ScanBoardRegionInfo> scanBdRegionList,
            List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Expects the lists that HardwareDistributionCaculator produced for the same
            // screenInfoList. Steps run strictly in sequence and each returns on its first
            // failure, so a -1 result can leave the hardware partly configured; nothing here
            // undoes earlier writes.
            List<SenderPortRegionInfo> portRegionList = new List<SenderPortRegionInfo>();
            bool result = false;
            List<int> senderList = null;
            DviSelectMode dviSelect = SenderProp.DviSelect;
            byte slaveSender;
            byte slavePort;
            Dictionary<byte, VirtualModeData> screenSenderList;

            //如果屏信息为空
            if (screenInfoList.Count == 0)
            {
                // An empty screen list is reported as success (code 0) before any command is sent.
                // This also guarantees that screenInfoList[0] exists for the free-route check
                // further down.
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(0), ResultMsg = "SendScreenInfoToHW" + (ReplyPackageResult)(0) };
            }

            // For this one model ID only, a single zero byte is first written to a fixed sender
            // register under the label CloseRotate, addressed with sender index 255. If that write
            // fails, nothing else is attempted.
            if (SenderProp.ModalID == 4356)
            {
                result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                          _selectedPortName,
                                                          DeviceTypes.SENDER,
                                                          new ScanBoardPosition { SenderIndex = 255, PortIndex = 0, ScanBdIndex = 0 },
                                                          0x02700000,
                                                          "CloseRotate",
                                                          new byte[1]);
                if (!result)
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : CloseRotate" + (ReplyPackageResult)(-1) };
                }
            }
            // From here on the port list is the calculator's distribution list, used for the port
            // parameters and for the normal scan-board positions.
            portRegionList = distributePortRegionLists;

            senderList = new List<int>();
            // Gathers each distinct sender index from the port regions, in the order first seen.
            // Contains keeps duplicates out, so three ports on sender 0 add 0 only once.
            for (int i = 0; i < portRegionList.Count; ++i)
            {
                SenderPortRegionInfo temp = portRegionList[i];
                if (!senderList.Contains(temp.SenderIndex))
                {
                    senderList.Add(temp.SenderIndex);
                }
            }


            // The flag register is written only when the equipment table knows the selected port
            // and its module ID, converted to a card type, is one that saves screen configuration
            // to hardware. Otherwise this block is skipped entirely.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) && CustomTransform.IsSaveScreenCfgToHW(CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_selectedPortName].ModuleID)))
            {
                // 如果此屏是拼接屏,还需要设置1600寄存器表 
                Dictionary<byte, bool> threeD = new Dictionary<byte, bool>();
                GetSenderCardThreeD(screenInfoList, ref threeD);// 添加是否是3D屏

                foreach (KeyValuePair<byte, bool> temp in threeD)
                {
                    // The buffer is sized to the register's occupancy and left all zero except
                    // byte 0, which becomes 1 when any screen on that sender is a complex display.
                    // Example: a sender shared by a standard screen and a complex screen gets 1.
                    byte[] buffer = new byte[AddressMapping.ComplexCfgScreenFlagOccupancy];
                    if (temp.Value == true)
                    {
                        buffer[0] = 1;
                    }
                    if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                _selectedPortName,
                                DeviceTypes.SENDER,
                                new ScanBoardPosition { SenderIndex = temp.Key, PortIndex = 0, ScanBdIndex = 0 },
                                (int)AddressMapping.ComplexCfgScreenFlagAddr,
                                "SetSender_ComplexCfgScreenFlagSpace",
                                buffer))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetSender_ComplexCfgScreenFlagSpace" + (ReplyPackageResult)(-1) };
                    }
                }
            }



            // 先关闭发送卡虚拟和虚拟跨度
            if (!SetHWVirtualState(255, VirtualModeType.VirtualNone))
            {
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetHWVirtualState" + (ReplyPackageResult)(-1) };
            }

            // Virtual mode was first cleared with sender index 255, so senders whose screens are
            // no longer virtual stay at VirtualNone. Only the senders collected below are switched
            // on again, each getting its mode and, unless the mode is VirtualNone, its map.
            screenSenderList = new Dictionary<byte, VirtualModeData>();
            GetSenderCardVirtualList(screenInfoList, ref screenSenderList);
            foreach (byte item in screenSenderList.Keys)
            {
                if (!SetHWVirtualState(item, screenSenderList[item].virtualModeType))
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetHWVirtualState" + (ReplyPackageResult)(-1) };
                }

                if (screenSenderList[item].virtualModeType != VirtualModeType.VirtualNone)
                {
                    if (!SetHWVirtualMap(item, screenSenderList[item].virtualMap))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetHWVirtualMap" + (ReplyPackageResult)(-1) };
                    }
                }

                // The slave is found by master sender alone, not by port, and only the first
                // matching redundancy entry is used. The slave sender receives the same mode and
                // map as its master.
                if (IsReduContainSender(item, senderReduInfoList, out slaveSender))
                {
                    if (!SetHWVirtualState(slaveSender, screenSenderList[item].virtualModeType))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetHWVirtualState(IsReduContainSender)" + (ReplyPackageResult)(-1) };
                    }

                    if (screenSenderList[item].virtualModeType != VirtualModeType.VirtualNone)
                    {
                        if (!SetHWVirtualMap(slaveSender, screenSenderList[item].virtualMap))
                        {
                            return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetHWVirtualMap(IsReduContainSender)" + (ReplyPackageResult)(-1) };
                        }
                    }
                }
            }

            // Called for every model. Set3DDVIOffset writes nothing and returns true for model IDs
            // outside its lists, so this step can only fail for models it actually configures.
            if (!Set3DDVIOffset(SenderProp.ModalID, dviRegionList, screenPortAreaInfoList))
            {
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : Set3DDVIOffset" + (ReplyPackageResult)(-1) };
            }

            // When the factory returns an accessor for this sender property, that accessor writes
            // the screen data itself and only the real DVI sizes are written here. Otherwise this
            // class writes the DVI info and every port's parameters directly.
            ScreenConfigAccessorBase screenConfigAccessorBase = ScreenConfigAccessorFactory.GetScreenConfigAccessor(_senderProp);

            if (screenConfigAccessorBase != null)
            {
                // Init must come before SendScreenInfoToHW on the accessor, because it supplies
                // the port, proxy and 3D height flag the accessor works with. The last argument is
                // passed as null.
                screenConfigAccessorBase.Init(_selectedPortName, _serverProxy, _isSend3D1600Height, null);
                if (!screenConfigAccessorBase.SendScreenInfoToHW(screenInfoList, senderReduInfoList))
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = string.Format("SendScreenInfoToHW : {0}.SendScreenInfoToHW", screenConfigAccessorBase.ToString()) + (ReplyPackageResult)(-1) };
                }

                // Runs only after the accessor succeeded. It writes DVI height and real width from
                // the real DVI list to each sender and to its redundancy slave.
                if (!Set1600RealDVIInfo(realDviRegionList, dviRegionList, senderReduInfoList))
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : Set1600RealDVIInfo" + (ReplyPackageResult)(-1) };
                }
            }
            else
            {
                // For these model IDs, SetVideoDVIInfo first reshapes the DVI regions to the
                // standard screens' extents. All other models get the calculated regions as they
                // are.
                if ((SenderProp.ModalID == 25092) || (SenderProp.ModalID == 31562) || (SenderProp.ModalID == 31558) || (SenderProp.ModalID == 31560) || (SenderProp.ModalID == 25097) || (SenderProp.ModalID == 25093))
                {
                    if (!SetVideoDVIInfo(dviRegionList, senderReduInfoList, screenInfoList))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetVideoDVIInfo" + (ReplyPackageResult)(-1) };
                    }
                }
                else
                {
                    if (!SetDVIInfo(dviRegionList, senderReduInfoList))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetDVIInfo" + (ReplyPackageResult)(-1) };
                    }
                }

                // For each port region, the master sender's port gets its offset, size and load
                // count, then its enable register. If a redundancy entry matches both sender and
                // port, the slave port then gets the same parameters but no enable write.
                for (int item = 0; item < portRegionList.Count; ++item)
                {
                    // isContain records whether a redundancy entry matches this sender and port.
                    // The lookup also fills slaveSender and slavePort, which are zero when nothing
                    // matches.
                    bool isContain = false;
                    // 发送端口参数
                    if (IsContainReduInfo(portRegionList[item].SenderIndex,
                                          portRegionList[item].PortIndex,
                                          senderReduInfoList,
                                          out slaveSender,
                                          out slavePort))
                    {
                        isContain = true;
                    }

                    if (!SendPortOfSenderParameters(portRegionList[item].SenderIndex,
                             portRegionList[item].PortIndex,
                             portRegionList[item]))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SendPortOfSenderParameters, sender - " + portRegionList[item].SenderIndex.ToString() + (ReplyPackageResult)(-1) };
                    }

                    // The log marks the master port. The write that follows stores a one-byte zero
                    // buffer at the enable address TGProtocolParser derives from this port index,
                    // and it is sent to the master sender only.
                    Log.LogDebug("设置发送卡" + portRegionList[item].SenderIndex.ToString() + "," + portRegionList[item].PortIndex.ToString()  + "为主网口");
                    // 使能
                    result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.SENDER,
                                                                        new ScanBoardPosition { SenderIndex = portRegionList[item].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)(TGProtocolParser.GetPortEnableAddr((int)(portRegionList[item].PortIndex))),
                                                                        "SetPortEnable",
                                                                        new byte[1]);
                    if (!result)
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetPortEnable, sender - " + portRegionList[item].SenderIndex.ToString() + (ReplyPackageResult)(-1) };
                    }

                    if (isContain)
                    {
                        // 发送端口参数
                        if (!SendPortOfSenderParameters(slaveSender,
                            slavePort,
                            portRegionList[item]))
                        {
                            return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SendPortOfSenderParameters, sender - " + portRegionList[item].SenderIndex.ToString() + (ReplyPackageResult)(-1) };
                        }
                    }
                }
            }

            // The free-route layout is used only when the flag allows it and the function list
            // reports support for the selected port, checked against the first screen alone. The
            // list cannot be empty here because of the early return above.
            bool isNeedFreeRoutInfo = _isNeedCheckFreeRouteSupport && FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.FreeRoute, _selectedPortName, screenInfoList[0]);

            if (isNeedFreeRoutInfo)
            {
                //更改为自由配线模式
                List<ScanBoardRegionInfo> newAllScanBoardRegionList = new List<ScanBoardRegionInfo>();
                List<ScanBoardRegionInfo> newScanBoardRegionList = new List<ScanBoardRegionInfo>();

                // Each screen yields two scan-board lists. temp is normalised and numbered below
                // for the per-port area records, while all stays untouched and later drives the
                // port XY calculation.
                for (int i = 0; i < screenInfoList.Count; i++)
                {
                    List<ScanBoardRegionInfo> temp;
                    List<ScanBoardRegionInfo> all;
                    screenInfoList[i].GeFreeRoutScanBoardInfos(out temp, out all);

                    //替换他们的0，1，2区域重复问题,修正为他们的并集值.

                    for (int j = 0; j < temp.Count; j++)
                    {
                        // Any region whose rectangle lies inside region j's rectangle is
                        // overwritten with j's position and size. Rectangle.Contains also holds
                        // for equal rectangles, so j itself is unchanged. Example: j at
                        // (0,0,128,64) and k at (0,0,64,64) leaves k at (0,0,128,64). Because temp
                        // is changed in place, a larger region met later can widen regions already
                        // rewritten.
                        ScanBoardRegionInfo sbi = temp[j];
                        Rectangle rect1 = new Rectangle(sbi.X, sbi.Y, sbi.Width, sbi.Height);
                        for (int k = 0; k < temp.Count; k++)
                        {
                            Rectangle rect2 = new Rectangle(temp[k].X, temp[k].Y, temp[k].Width, temp[k].Height);
                            if (rect1.Contains(rect2))
                            {
                                temp[k].X = temp[j].X;
                                temp[k].Y = temp[j].Y;
                                temp[k].Width = temp[j].Width;
                                temp[k].Height = temp[j].Height;
                            }
                        }
                    }

                    // newAllScanBoardRegionList gathers the unmodified all lists and
                    // newScanBoardRegionList gathers the normalised temp lists, across every
                    // screen.
                    newAllScanBoardRegionList.AddRange(all);
                    newScanBoardRegionList.AddRange(temp);

                    List<ScreenPortAddrInfo> screenPortAddrInfoList;
                    screenInfoList[i].GetScreenPortAddrInfo(out screenPortAddrInfoList);

                    // The ?. guard makes a null port list behave as empty. For each port of the
                    // screen, the matching temp regions are numbered 0..n-1 in FreeRoutConnect,
                    // and one extra entry gets n. Example: widths 64, 128 and 96 get connects 0, 1
                    // and 2, and the extra entry gets 3.
                    for (int j = 0; j < screenPortAddrInfoList?.Count; j++)
                    {
                        // FindAll runs at once and returns a new list, so adding newInfo to
                        // newTemp leaves temp unchanged. FreeRoutConnect set on the found objects
                        // also shows in newScanBoardRegionList, since both lists hold the same
                        // region objects.
                        List<ScanBoardRegionInfo> newTemp = temp.FindAll(c => { return c.SenderIndex == screenPortAddrInfoList[j].SenderIndex && c.PortIndex == screenPortAddrInfoList[j].PortIndex; });
                        if (newTemp?.Count > 0)
                        {
                            ScanBoardRegionInfo newInfo = new ScanBoardRegionInfo();
                            for (int k = 0; k < newTemp.Count; ++k)
                            {
                                newTemp[k].FreeRoutConnect = (ushort)k;
                                // The test is strictly greater, so newInfo becomes a copy of the
                                // first region wider than its current width. Ties keep the earlier
                                // region.
                                if (newTemp[k].Width > newInfo.Width)
                                {
                                    newTemp[k].CopyTo(newInfo);
                                }
                            }
                            newInfo.FreeRoutConnect = (ushort)newTemp.Count;
                            // The extra entry is also added to newScanBoardRegionList, so it
                            // counts toward the port's load count written below.
                            newScanBoardRegionList.Add(newInfo);
                            newTemp.Add(newInfo);
                        }

                        for (int k = 0; k < newTemp.Count; ++k)
                        {
                            // Each record is 16 bytes. Byte 0 stays 0, bytes 1-8 hold Width,
                            // Height, X and Y as little-endian 16-bit pairs, and the rest stay
                            // zero; higher bits are dropped by the byte casts. Example: Width 300
                            // gives bytes 0x2C, 0x01.
                            byte[] buffer = new byte[16];
                            buffer[0] = 0;//Free时0，Normal时1 该结构体没有此变量

                            buffer[1] = (byte)(newTemp[k].Width);
                            buffer[2] = (byte)((newTemp[k].Width) >> 8);

                            buffer[3] = (byte)(newTemp[k].Height);
                            buffer[4] = (byte)((newTemp[k].Height) >> 8);

                            buffer[5] = (byte)(newTemp[k].X);
                            buffer[6] = (byte)((newTemp[k].X) >> 8);

                            buffer[7] = (byte)(newTemp[k].Y);
                            buffer[8] = (byte)((newTemp[k].Y) >> 8);

                            // Record k of port p lands at SenderPortCardsAddr + p*16384 + k*16, so
                            // the third record (k = 2) of port 1 is at offset 16384 + 32 = 16416.
                            // The command goes to the region's sender with port index 0.
                            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                                _selectedPortName,
                                                                                DeviceTypes.SENDER,
                                                                                new ScanBoardPosition { SenderIndex = newTemp[k].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                                (int)(AddressMapping.SenderPortCardsAddr + newTemp[k].PortIndex * 16384 + k * 16),
                                                                                "SenderAreaFreeRout",
                                                                                buffer);
                            if (!result)
                            {
                                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SenderAreaFreeRout" + (ReplyPackageResult)(-1) };
                            }
                        }
                    }
                }

                // Groups the normalised regions by sender and port. The first region seen fixes
                // the port entry's rectangle and DVI index, and each further region only raises
                // LoadScanBoardCount. Example: three regions plus the extra entry on one port give
                // a count of 4.
                List<SenderPortRegionInfo> newPortRegionList = new List<SenderPortRegionInfo>();
                foreach (var info in newScanBoardRegionList)
                {
                    SenderPortRegionInfo tempRegion = newPortRegionList.Find(c => c.SenderIndex == info.SenderIndex && c.PortIndex == info.PortIndex);
                    if (tempRegion == null)
                    {
                        tempRegion = new SenderPortRegionInfo();
                        tempRegion.SenderIndex = info.SenderIndex;
                        tempRegion.PortIndex = info.PortIndex;
                        tempRegion.X = info.X;
                        tempRegion.Y = info.Y;
                        tempRegion.Width = info.Width;
                        tempRegion.Height = info.Height;
                        tempRegion.LoadScanBoardCount = 1;
                        tempRegion.DVIIndex = info.DVIIndex;

                        newPortRegionList.Add(tempRegion);
                    }
                    else
                    {
                        tempRegion.LoadScanBoardCount += 1;
                    }
                }

                for (int i = 0; i < newPortRegionList.Count; ++i)
                {
                    byte[] buffer;
                    // The count is packed to the port-count occupancy size and written at
                    // FreeVirtualNetPortAddr + PortIndex*2, one two-step slot per port; port 3
                    // uses offset 6.
                    Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.NumberOfCardOrBoardInPortOccupancy, newPortRegionList[i].LoadScanBoardCount);
                    result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                        _selectedPortName,
                                                        DeviceTypes.SENDER,
                                                        new ScanBoardPosition { SenderIndex = newPortRegionList[i].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                        (int)(AddressMapping.FreeVirtualNetPortAddr + newPortRegionList[i].PortIndex * 2),
                                                        "SenderPortCount",
                                                        buffer);
                    if (!result)
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SenderPortCount" + (ReplyPackageResult)(-1) };
                    }
                }

                //计算XY
                List<SenderPortRegionInfo> distributePortRegionList = new List<SenderPortRegionInfo>();
                // Port regions for the position step are recomputed from the unmodified all list,
                // not from the normalised one, so XY positions follow the screens' own regions.
                _ledDisplayCaculator.GetSenderPortRegionList(newAllScanBoardRegionList, out distributePortRegionList);

                for (int i = 0; i < distributePortRegionList.Count; i++)
                {
                    bool isContain = false;
                    // 发送端口参数
                    if (IsContainReduInfo(distributePortRegionList[i].SenderIndex,
                                          distributePortRegionList[i].PortIndex,
                                          senderReduInfoList,
                                          out slaveSender,
                                          out slavePort))
                    {
                        isContain = true;
                    }

                    List<ScanBoardRegionInfo> list = null;
                    byte sIndex = distributePortRegionList[i].SenderIndex;
                    byte pIndex = distributePortRegionList[i].PortIndex;

                    // Regions of this sender and port are picked from the unmodified list, and
                    // Sort then uses ScanBoardRegionInfo's own ordering.
                    list = newAllScanBoardRegionList.FindAll(info => { int pIndexInfo = info.PortIndex; return info.SenderIndex == sIndex && pIndexInfo == pIndex; });
                    list.Sort(); // 列表按找XInPort和YInPort从小到大排序
                    List<Point> scannerPosList = new List<Point>();
                    // For these model IDs, positions are made relative to the port's top-left
                    // corner by subtracting the minimum X and Y over its regions. Example: regions
                    // at (256,128) and (384,128) give points (0,0) and (128,0). Other models use
                    // XInPort and YInPort as stored.
                    if (SenderProp.ModalID == 4357 || SenderProp.ModalID == 4866 ||
                        SenderProp.ModalID == 29957 || SenderProp.ModalID == 30279 ||
                        SenderProp.ModalID == 30280)
                    {
                        SenderPortRegionInfo portRegion = distributePortRegionList[i];
                        int x = 0;
                        int y = 0;
                        int loadSBCount = 0;
                        int count = 0;

                        int topX = 0;               //X坐标的最小值[由于port存放的是当带load的区域]
                        int topY = 0;               //Y坐标的最小值[由于port存放的是当带load的区域]

                        if (list.Count > 0)
                        {
                            // topX and topY start from the first region rather than 0, so a port
                            // whose regions all have positive coordinates, such as X 256, still
                            // gets that offset subtracted.
                            topX = list[0].X;
                            topY = list[0].Y;
                        }
                        list.ForEach(item =>
                        {
                            topX = Math.Min(topX, item.X);
                            topY = Math.Min(topY, item.Y);
                        });

                        count = list.Count;
                        //port中存放的是当带载的坐标为负数时
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            // Exactly MAX_PORT_LOADED_COUNT points are produced by cycling through
                            // the regions with j % count. With three regions the points run p0,
                            // p1, p2, p0, p1 and so on up to the maximum.
                            loadSBCount = j % count;
                            x = (int)(list[loadSBCount].X - topX);
                            y = (int)(list[loadSBCount].Y - topY);
                            scannerPosList.Add(new Point(x, y));
                        }
                    }
                    else
                    {
                        int count = list.Count;
                        //port中存放的是当带载的坐标为负数时
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            // Same cycling fill as above, but each region's XInPort and YInPort
                            // are taken unchanged.
                            int loadSBCount = j % count;
                            scannerPosList.Add(new Point((int)list[loadSBCount].XInPort, (int)list[loadSBCount].YInPort));
                        }
                    }
                    
                    // Positions go to the master port first. If a redundancy entry matches this
                    // sender and port, the identical list then goes to the slave port.
                    if (!SetEthernetPortScannerXY(distributePortRegionList[i].SenderIndex,
                                                distributePortRegionList[i].PortIndex,
                                                scannerPosList))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = string.Format("SendScreenInfoToHW : SetEthernetPortScannerXY") + (ReplyPackageResult)(-1) };
                    }

                    if (isContain)
                    {
                        // 发送端口参数
                        if (!SetEthernetPortScannerXY(slaveSender, slavePort,
                            scannerPosList))
                        {
                            return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = string.Format("SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)") + (ReplyPackageResult)(-1) };
                        }
                    }
                }
            }
            else
            {
                // Without free route, positions come from the calculator's scan-board list,
                // grouped by its port list. The same model-specific choice applies between
                // relative X/Y and XInPort/YInPort.
                for (int i = 0; i < portRegionList.Count; ++i)
                {
                    bool isContain = false;
                    // 发送端口参数
                    if (IsContainReduInfo(portRegionList[i].SenderIndex,
                                          portRegionList[i].PortIndex,
                                          senderReduInfoList,
                                          out slaveSender,
                                          out slavePort))
                    {
                        isContain = true;
                    }

                    List<ScanBoardRegionInfo> list = null;
                    // The lambda reads i, but FindAll runs immediately, so it always sees the
                    // current port.
                    list = scanBdRegionList.FindAll(info => { int pIndex = info.PortIndex; return info.SenderIndex == portRegionList[i].SenderIndex && pIndex == portRegionList[i].PortIndex; });
                    list.Sort(); // 列表按找XInPort和YInPort从小到大排序
                    List<Point> scannerPosList = new List<Point>();
                    if (SenderProp.ModalID == 4357 || SenderProp.ModalID == 4866 ||
                        SenderProp.ModalID == 29957 || SenderProp.ModalID == 30279 || 
                        SenderProp.ModalID == 30280)
                    {
                        SenderPortRegionInfo portRegion = portRegionList[i];
                        int x = 0;
                        int y = 0;
                        int loadSBCount = 0;
                        int count = 0;

                        int topX = 0;               //X坐标的最小值[由于port存放的是当带load的区域]
                        int topY = 0;               //Y坐标的最小值[由于port存放的是当带load的区域]

                        if (list.Count > 0)
                        {
                            topX = list[0].X;
                            topY = list[0].Y;
                        }
                        list.ForEach(item =>
                        {
                            topX = Math.Min(topX, item.X);
                            topY = Math.Min(topY, item.Y);
                        });

                        count = list.Count;
                        //port中存放的是当带载的坐标为负数时
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            // loadSBCount wraps at list.Count, so a port with fewer regions than
                            // MAX_PORT_LOADED_COUNT repeats its positions to fill every slot.
                            loadSBCount = j % count;
                            x = (int)(list[loadSBCount].X - topX);
                            y = (int)(list[loadSBCount].Y - topY);
                            scannerPosList.Add(new Point(x, y));
                        }
                    }
                    else
                    {
                        int count = list.Count;
                        //port中存放的是当带载的坐标为负数时
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            int loadSBCount = j % count;
                            scannerPosList.Add(new Point((int)list[loadSBCount].XInPort, (int)list[loadSBCount].YInPort));
                        }
                    }

                    // The master port receives the position list first. The slave port, found by a
                    // sender-and-port redundancy lookup, then receives the same list.
                    if (!SetEthernetPortScannerXY(portRegionList[i].SenderIndex, portRegionList[i].PortIndex,
                        scannerPosList))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = string.Format("SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)") + (ReplyPackageResult)(-1) };
                    }

                    if (isContain)
                    {
                        // 发送端口参数
                        if (!SetEthernetPortScannerXY(slaveSender, slavePort,
                            scannerPosList))
                        {
                            return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = string.Format("SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)") + (ReplyPackageResult)(-1) };
                        }
                    }
                }
            }

            // 设置虚拟缩放参数
            byte scaleValue = 0;
            // scaleValue is declared outside the loop and cleared for each screen, so every screen
            // gets only its own flags.
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                scaleValue = 0;
                bool isHasScaleParam = false;
                ILEDDisplayInfo info = screenInfoList[i];
                // Zoom flags: a non-zero X zoom type sets bit 4, a non-zero Y zoom type sets bit
                // 6, and either one also sets bits 0 and 2. Example: X zoom only gives 0x15 (21),
                // both give 0x55 (85), and neither gives 0.
                if ((int)info.ScrAdjustParams.ScreenXZoomType != 0)
                {
                    isHasScaleParam = true;
                    scaleValue |= (1 << 4);
                }
                if ((int)info.ScrAdjustParams.ScreenYZoomType != 0)
                {
                    isHasScaleParam = true;
                    scaleValue |= (1 << 6);
                }
                if (isHasScaleParam)
                {
                    scaleValue |= (1 << 0);
                    scaleValue |= (1 << 2);
                }

                ILEDDisplayInfo scrInfo = screenInfoList[i];
                List<ScreenPortAddrInfo> scrPortAddrInfoList;
                // The screen's flag byte goes to every port the screen uses, addressed to all
                // boards on the port through SCANBOARD_BROADCAST_ADDRESS. Screens that share a
                // port overwrite each other in list order.
                scrInfo.GetScreenPortAddrInfo(out scrPortAddrInfoList);
                for (int j = 0; j < scrPortAddrInfoList.Count; j++)
                {
                    ScreenPortAddrInfo portInfo = scrPortAddrInfoList[j];
                    if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                         _selectedPortName,
                         DeviceTypes.SCANBOARD,
                         new ScanBoardPosition { SenderIndex = portInfo.SenderIndex, PortIndex = portInfo.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                         (int)AddressMapping.ScaleInfoAddr,
                         "SetScaleInfo",
                         new byte[] { scaleValue }))
                    {
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetScaleInfo" + (ReplyPackageResult)(-1) };
                    }
                }
            }

            // Each scan board, addressed by sender, port and ConnectIndex, gets its width and then
            // its height, each packed to the register's occupancy size. This runs on both the
            // free-route and the normal path, using the calculator's list.
            for (int sbi = 0; sbi < scanBdRegionList.Count; sbi++)
            {
                Log.LogDebug("设置发送卡" + scanBdRegionList[sbi].SenderIndex.ToString() + "的网口 " + scanBdRegionList[sbi].PortIndex.ToString() + "的接收卡" + scanBdRegionList[sbi].ConnectIndex.ToString() + "的SetControlWidth = " + scanBdRegionList[sbi].Width.ToString());
                byte[] regWidth;
                Global.PatchDataWithoutUnLockCodes(out regWidth, AddressMapping.ControlWidthOccupancy, scanBdRegionList[sbi].Width);
                if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                            _selectedPortName,
                                            DeviceTypes.SCANBOARD,
                                            new ScanBoardPosition { SenderIndex = scanBdRegionList[sbi].SenderIndex, PortIndex = scanBdRegionList[sbi].PortIndex, ScanBdIndex = scanBdRegionList[sbi].ConnectIndex },
                                            (int)AddressMapping.ControlWidthAddr,
                                            "SetControlWidth",
                                            regWidth))
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetControlWidth" + (ReplyPackageResult)(-1) };
                }

                Log.LogDebug("设置发送卡" + scanBdRegionList[sbi].SenderIndex.ToString() + "的网口 " + scanBdRegionList[sbi].PortIndex.ToString() + "的接收卡" + scanBdRegionList[sbi].ConnectIndex.ToString() + "的SetControlHeight = " + scanBdRegionList[sbi].Height.ToString());
                byte[] regHeight;
                Global.PatchDataWithoutUnLockCodes(out regHeight, AddressMapping.ControlHeightOccupancy, scanBdRegionList[sbi].Height);
                if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                            _selectedPortName,
                                            DeviceTypes.SCANBOARD,
                                            new ScanBoardPosition { SenderIndex = scanBdRegionList[sbi].SenderIndex, PortIndex = scanBdRegionList[sbi].PortIndex, ScanBdIndex = scanBdRegionList[sbi].ConnectIndex },
                                            (int)AddressMapping.ControlHeightAddr,
                                            "SetControlHeight",
                                            regHeight))
                {
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SetControlHeight" + (ReplyPackageResult)(-1) };
                }
            }

            // The recalculation request comes last so the hardware derives load parameters from
            // every value written above. If it fails, -1 is still returned even though every other
            // write succeeded.
            if (!SendRecaculateParameters())
            {
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendScreenInfoToHW : SendRecaculateParameters" + (ReplyPackageResult)(-1) };
            }

            // Code 0 is returned only after every step, including the recalculation, has
            // succeeded.
            return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(0), ResultMsg = "SendScreenInfoToHW" + (ReplyPackageResult)(0) };

        }

        /// <summary>
        /// 设置以太网端口扫描板坐标
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="port">发送卡端口序号</param>
        /// <param name="scannerPosList">扫描板的坐标</param>
        /// <returns>是否成功</returns>
        private bool SetEthernetPortScannerXY(byte senderIndex, byte port, List<Point> scannerPosList)
        {
            // Positions travel as a binary file. They are written to a GUID-named .sp file in the
            // temp folder, the file is sent to the sender, and it is then removed.
            bool result = false;
            Guid guid = Guid.NewGuid();
            string fileName = ConstValue.TEMP_FOLDER + "\\" + guid.ToString() + ".sp";
            ScannerPositionFileCreator.WriteScannerPositionFile(fileName, scannerPosList, true);
            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的Port = " + port.ToString() + "的接收卡的坐标：" + fileName);


            // The target address is EthernetPortOccupancy*port + EthernetPortScannerXAddr, split
            // into its upper and lower 16 bits. Example: a sum of 0x00012345 gives high 0x0001 and
            // low 0x2345.
            ushort regionHigh = (ushort)((((int)AddressMapping.EthernetPortOccupancy) * port + (int)AddressMapping.EthernetPortScannerXAddr) >> 16);
            ushort regionLow = (ushort)((((int)AddressMapping.EthernetPortOccupancy) * port + (int)AddressMapping.EthernetPortScannerXAddr));

            // 发送命令到发送卡
            result = CommonMarsTransportOperate.CommonSendCommandEx(DataType.BINARY_FILE, _serverProxy, _selectedPortName,
                                                                        254, senderIndex, 0, 0, 0,
                                                                        regionHigh,
                                                                        regionLow,
                                                                        0, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetEthernetPortScannerXY", false, null, fileName);

            // The file is deleted whatever the send result. A delete failure is only logged, and
            // the send result is still returned.
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// 设置发送卡端口参数
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="port">端口序号</param>
        /// <param name="portRegion">端口区域</param>
        /// <returns>是否成功</returns>
        private bool SendPortOfSenderParameters(byte senderIndex, byte port, SenderPortRegionInfo portRegion)
        {
            // Five sender registers are written in order: port X offset, Y offset, width, height
            // and scan-board load count. Each address comes from TGProtocolParser as a (high, low)
            // pair joined as high << 16 | low, so (0x0200, 0x0010) becomes 0x02000010. The first
            // failure returns false and leaves the earlier registers written.
            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortOffsetX = " + portRegion.X.ToString());
            bool result;
            byte[] buffer;
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.PortOffsetXOccupancy, portRegion.X);
            Tuple<ushort, ushort> item = TGProtocolParser.GetPortOffsetXHighAndLowAddr((int)port);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (item.Item1 << 16 | item.Item2),
                                                "SetPortOffsetX", buffer);
            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortOffsetY = " + portRegion.Y.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.PortOffsetYOccupancy, portRegion.Y);
            item = TGProtocolParser.GetPortOffsetYHighAndLowAddr((int)port);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (item.Item1 << 16 | item.Item2),
                                                "SetPortOffsetY", buffer);

            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortWidth = " + portRegion.Width.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.PortWidthOccupancy, portRegion.Width);
            item = TGProtocolParser.GetPortWidthHighAndLowAddr((int)port);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (item.Item1 << 16 | item.Item2),
                                                "SetPortWidth", buffer);

            if (!result)
            {
                return false;
            }


            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortHeight = " + portRegion.Height.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.PortHeightOccupancy, portRegion.Height);
            item = TGProtocolParser.GetPortHeightHighAndLowAddr((int)port);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (item.Item1 << 16 | item.Item2),
                                                "SetPortHeight", buffer);

            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的带载个数 = " + portRegion.LoadScanBoardCount.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.NumberOfCardOrBoardInPortOccupancy, portRegion.LoadScanBoardCount);
            // The load-count address is requested for the SCANBOARD card type on this port, and
            // this last write's result is the method's result.
            item = TGProtocolParser.GetNumberOfCardOrScanBoardInPortAddr(CardType.SCANBOARD, (int)port);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (item.Item1 << 16 | item.Item2),
                                                "SetNumberOfCardOrScanBoardInPort", buffer);
        }

        private class VirtualModeData
        {
            /// <summary>
            /// Pairs a virtual mode with its map for one sender. The defaults are overwritten as
            /// soon as GetSenderCardVirtualList creates an instance.
            /// </summary>
            public VirtualModeType virtualModeType = VirtualModeType.VirtualInvalid;
            public int virtualMap = 0;
        }

        /// <summary>
        /// 取带虚拟的发送卡
        /// </summary>
        /// <param name="screenInfoList">屏信息</param>
        /// <param name="screenSenderList">带虚拟的发送卡</param>
        private static void GetSenderCardVirtualList(List<ILEDDisplayInfo> screenInfoList, ref Dictionary<byte, VirtualModeData> screenSenderList)
        {
            // Screens whose mode is VirtualNone or VirtualInvalid are skipped. For the others,
            // every sender carrying one of the screen's scan boards is mapped to that screen's
            // mode and map, and the first screen to claim a sender keeps it. Example: if screens A
            // and B both use sender 0, sender 0 gets A's settings.
            screenSenderList.Clear();
            VirtualModeData virtualModeData = null;
            for (int item = 0; item < screenInfoList.Count; item++)
            {
                ILEDDisplayInfo ledInfo = screenInfoList[item];
                VirtualModeType virtualModeType = ledInfo.VirtualMode;
                int virtualMap = ledInfo.ScrAdjustParams.VirtualMap;
                if ((virtualModeType != VirtualModeType.VirtualNone)
                    && (virtualModeType != VirtualModeType.VirtualInvalid))
                {
                    for (int i = 0; i < ledInfo.ScannerCount; i++)
                    {
                        virtualModeData = new VirtualModeData();
                        ScanBoardRegionInfo screenInfo = ledInfo[i];
                        virtualModeData.virtualMap = virtualMap;
                        virtualModeData.virtualModeType = virtualModeType;
                        if (!screenSenderList.ContainsKey(screenInfo.SenderIndex))
                        {
                            screenSenderList.Add(screenInfo.SenderIndex, virtualModeData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取发送卡的3D信息
        /// </summary>
        /// <param name="screenInfoList">屏信息</param>
        /// <param name="threeD">记录发送卡和3D信息的集合</param>
        private void GetSenderCardThreeD(List<ILEDDisplayInfo> screenInfoList, ref Dictionary<byte, bool> threeD)
        {
            // Each sender of each screen is entered with false and set to true when the screen is
            // a ComplexLEDDisplayInfo. Once true it stays true, because later screens only add
            // missing senders. Screens that return a null sender list are skipped.
            threeD.Clear();

            List<ScreenSenderAddrInfo> senderList = null;

            // 依次获取屏中所有的的发送卡
            foreach (ILEDDisplayInfo info in screenInfoList)
            {
                info.GetScreenSenderAddrInfo(out senderList);

                if (senderList != null)
                {
                    foreach (ScreenSenderAddrInfo senderInfo in senderList)
                    {
                        if (!threeD.ContainsKey(senderInfo.SenderIndex))
                        {
                            threeD.Add(senderInfo.SenderIndex, false);
                        }

                        if (info is ComplexLEDDisplayInfo)//复杂屏单元
                        {
                            threeD[senderInfo.SenderIndex] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断是是否包含冗余信息 
        /// </summary>
        /// <param name="masterSender">主发送卡</param>
        /// <param name="masterPort">主发送卡端口</param>
        /// <param name="reduInfoList">冗余信息</param>
        /// <param name="slaveSender">从发送卡</param>
        /// <param name="slavePort">从阐发送卡端口</param>
        /// <returns>是否包含</returns>
        public bool IsContainReduInfo(byte masterSender, byte masterPort, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender, out byte slavePort)
        {
            // Both outs are zeroed first, so callers get 0 when there is no list, an empty list or
            // no match. Only the first entry matching both master sender and master port is used.
            slaveSender = 0;
            slavePort = 0;
            if ((reduInfoList == null) || (reduInfoList.Count == 0))
            {
                return false;
            }

            SenderRedundancyInfo senderRedu = reduInfoList.Find(delegate(SenderRedundancyInfo temp)
            {
                if ((temp.MasterSenderIndex == masterSender) && (temp.MasterPortIndex == masterPort))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });

            if (senderRedu != null)
            {
                slaveSender = senderRedu.SlaveSenderIndex;
                slavePort = senderRedu.SlavePortIndex;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断冗余信息中包含的发送卡
        /// </summary>
        /// <param name="masterSender">主发送卡</param>
        /// <param name="reduInfoList">冗余信息</param>
        /// <param name="slaveSender">冗余的发送卡</param>
        /// <returns>是否包含冗余信息</returns>
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            // Matches on master sender only, ignoring ports, and takes the first such entry. With
            // two redundancy entries for sender 0 on different ports, the first entry's slave
            // sender is returned.
            slaveSender = 0;
            if ((reduInfoList == null) || (reduInfoList.Count == 0))
            {
                return false;
            }
            else
            {
                SenderRedundancyInfo senderRedu = reduInfoList.Find(delegate(SenderRedundancyInfo temp)
                {
                    if (temp.MasterSenderIndex == masterSender)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

                if (senderRedu != null)
                {
                    slaveSender = senderRedu.SlaveSenderIndex;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 发送重新计算参数广播命令,提示硬件计算带载的相关参数
        /// </summary>
        /// <returns>是否成功</returns>
        private bool SendRecaculateParameters()
        {
            // A start special packet is requested first; if that fails, false is returned at once
            // and no end request is sent. Then the value 170, packed to the register's occupancy
            // size, is written at RecaculateParameterAddr through the sender, port and scan-board
            // broadcast constants, tagged with the same special packet ID.
            bool result = false;
            int errCode;
            result = CommonMarsTransportOperate.SendStartRequestSpecialPacke(_serverProxy,
                                                                       SpecialPackID.RECACULATE_PARAMS_ID,
                                                                       SpecialPackTimeOut.RECACULATE_PARAMS, out errCode);


            if (!result)
            {
                return false;
            }

            int count = 170;
            byte[] recaculateParametersInBytes;
            Global.PatchDataWithoutUnLockCodes(out recaculateParametersInBytes, AddressMapping.RecaculateParameterOccupancy, count);
            // The register address is split into high and low 16-bit halves, as the extended
            // command takes them.
            ushort regionHigh = (ushort)(AddressMapping.RecaculateParameterAddr >> 16);
            ushort regionLow = (ushort)(AddressMapping.RecaculateParameterAddr);
            result = CommonMarsTransportOperate.CommonSendCommandEx(DataType.REGISTER_BYTE,
                                                                    _serverProxy,
                                                                    _selectedPortName,
                                                                    254,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    1,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    regionHigh,
                                                                    regionLow,
                                                                    SpecialPackID.RECACULATE_PARAMS_ID,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRecaculateParameter", false, recaculateParametersInBytes);
            if (!result)
            {
                // On a failed write, the code waits RECACULATE_PARAMS seconds and still ends the
                // special packet before returning false.
                Thread.Sleep(SpecialPackTimeOut.RECACULATE_PARAMS * 1000);
                SpecialPackageRequest specialPackageRequest = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                _serverProxy.SendEndRequestSpecialPacke(specialPackageRequest, out errCode);
                return false;
            }

            // On success, CustomTransform.Delay is given the same millisecond figure, and the
            // special packet is then ended before returning true.
            CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);

            SpecialPackageRequest specialPackageRequests = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
            _serverProxy.SendEndRequestSpecialPacke(specialPackageRequests, out errCode);

            return true;
        }
        #endregion
        /// <summary>
        /// 设置虚拟状态
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="virtualMode">虚拟模式</param>
        /// <returns>是否设置成功</returns>
        private bool SetHWVirtualState(byte senderIndex, VirtualModeType virtualMode)
        {
            // The mode's integer value is packed into VirtualEnableOccupancy bytes and written to
            // the given sender. SendScreenInfoToHW also calls this with sender index 255 before
            // setting individual senders.
            byte[] buffer;
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.VirtualEnableOccupancy, (int)virtualMode);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.SENDER,
                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int)AddressMapping.VirtualEnableAddr,
                "SetVirtualEnable",
                buffer);
        }

        /// <summary>
        /// 设置虚拟映射关系
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="virtualMap">映射关系</param>
        /// <returns>是否设置成功</returns>
        private bool SetHWVirtualMap(byte senderIndex, int virtualMap)
        {
            // Writes the map value, packed to VirtualMapOccupancy bytes, to one sender.
            // SendScreenInfoToHW calls this only when that sender's mode is not VirtualNone.
            byte[] buffer;
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.VirtualMapOccupancy, virtualMap);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.SENDER,
                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int)AddressMapping.VirtualMapAddr,
                "SetVirtualMap",
                buffer);
        }

        /// <summary>
        /// 获取3D屏的DVI偏移参数
        /// </summary>
        /// <param name="modelId">发送卡型号</param>
        /// <param name="dviRegionList">DVI区域位置</param>
        /// <param name="screenPortAreaInfoList">每个发送卡DVI区域范围</param>
        /// <returns>是否成功</returns>
        private List<DVI3DOffSet> Get3DDVIOffset(int modelId, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // For the listed model IDs, one entry per DVI region is built. It holds Y + Height
            // when the 3D height flag is set and X + Width otherwise, with the other property left
            // at 0; a DVIIndex outside 0-4 yields an entry with both at 0. Other models get an
            // empty list. Example: X 0 and Width 1920 give an X offset of 1920.
            List<DVI3DOffSet> dviOffsetList = new List<DVI3DOffSet>();
            switch (modelId)
            {
                case 4357:
                case 4355:
                case 4866:
                case 31558:
                case 31560:
                case 4362:
                case 8451:
                case 8452:
                case 8453:
                case 4368:
                case 4370:
                case 4371:
                    for (int i = 0; i < dviRegionList.Count; i++)
                    {
                        DVI3DOffSet dviOffset = new DVI3DOffSet();
                        if ((int)dviRegionList[i].DVIIndex == 1 || (int)dviRegionList[i].DVIIndex == 0)
                        {
                            if (this._isSend3D1600Height)
                                dviOffset.Y = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                            else
                                dviOffset.X = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                        }
                        else if ((int)dviRegionList[i].DVIIndex == 2)
                        {
                            if (this._isSend3D1600Height)
                                dviOffset.Y = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                            else
                                dviOffset.X = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                        }
                        else if ((int)dviRegionList[i].DVIIndex == 3)
                        {
                            if (this._isSend3D1600Height)
                                dviOffset.Y = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                            else
                                dviOffset.X = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                        }
                        else if ((int)dviRegionList[i].DVIIndex == 4)
                        {
                            if (this._isSend3D1600Height)
                                dviOffset.Y = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                            else
                                dviOffset.X = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                        }
                        dviOffsetList.Add(dviOffset);
                    }
                    break;
                default:
                    break;
            }
            return dviOffsetList;
        }

        /// <summary>
        /// 设置3D屏的DVI偏移参数
        /// </summary>
        /// <param name="modelId">发送卡型号</param>
        /// <param name="dviRegionList">DVI区域位置</param>
        /// <param name="screenPortAreaInfoList">每个发送卡DVI区域范围</param>
        /// <returns>是否成功</returns>
        private bool Set3DDVIOffset(int modelId, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            bool result = true;
            switch (modelId)
            {
                case 4357:
                case 4355:
                case 4866:
                case 31558:
                case 31560:
                case 4362:
                case 8451:
                case 8452:
                case 8453:
                case 4368:
                case 4370:
                case 4371:
                    {
                        // d1..d4 start at 0 and hold one end coordinate per DVI output. DVIIndex 0
                        // and 1 both feed d1, and a later region with the same index replaces an
                        // earlier one. Example without the height flag: DVI 1 at X 0, Width 1920
                        // and DVI 2 at X 1920, Width 1920 give d1 = 1920, d2 = 3840 and d3 = d4 =
                        // 0.
                        int d1 = 0, d2 = 0, d3 = 0, d4 = 0;
                        for (int i = 0; i < dviRegionList.Count; i++)
                        {
                            if ((int)dviRegionList[i].DVIIndex == 1 || (int)dviRegionList[i].DVIIndex == 0)
                            {
                                if (this._isSend3D1600Height)
                                    d1 = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                                else
                                    d1 = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                            }
                            else if ((int)dviRegionList[i].DVIIndex == 2)
                            {
                                if (this._isSend3D1600Height)
                                    d2 = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                                else
                                    d2 = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                            }
                            else if ((int)dviRegionList[i].DVIIndex == 3)
                            {
                                if (this._isSend3D1600Height)
                                    d3 = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                                else
                                    d3 = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                            }
                            else if ((int)dviRegionList[i].DVIIndex == 4)
                            {
                                if (this._isSend3D1600Height)
                                    d4 = (int)dviRegionList[i].Height + (int)dviRegionList[i].Y;
                                else
                                    d4 = (int)dviRegionList[i].Width + (int)dviRegionList[i].X;
                            }
                        }
                        // One write carries all four values. For models not listed, result stays
                        // true and no offset is written.
                        result = SetDviOffset(d1, d2, d3, d4);
                    }
                    break;
                default:
                    break;
            }

            // For these two models the area is also written, and a failure of either the offset
            // or the area is reported.
            if (modelId == 4357 || modelId == 4866)
            {
                // SetDviArea stands first in the &&, so the area is written even when the offset
                // write already failed.
                result = SetDviArea(screenPortAreaInfoList) && result;
            }

            return result;
        }

        private bool SetDviArea(List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // Merges the area entries by sender and DVI index. The first entry is copied, and
            // later ones widen its load bounds to the smaller minimum and the larger maximum.
            // Example: X spans 0-512 and 256-1024 on sender 0, DVI 1 merge to 0-1024. Deviation
            // and port index come from the first entry only.
            List<ScreenPortAreaInfo> screenPortAreaInfos = new List<ScreenPortAreaInfo>();
            ScreenPortAreaInfo sinfo;
            foreach (var item in screenPortAreaInfoList)
            {
                // Find matches on sender and DVI index only, so entries from different ports on
                // the same DVI merge into one.
                sinfo = screenPortAreaInfos.Find(c => c.SenderIndex == item.SenderIndex && c.DviIndex == item.DviIndex);
                if (sinfo == null)
                {
                    sinfo = new ScreenPortAreaInfo();
                    item.CopyTo(sinfo);
                    screenPortAreaInfos.Add(sinfo);
                    continue;
                }
                sinfo.LoadMinX = Math.Min(sinfo.LoadMinX, item.LoadMinX);
                sinfo.LoadMinY = Math.Min(sinfo.LoadMinY, item.LoadMinY);
                sinfo.LoadMaxX = Math.Max(sinfo.LoadMaxX, item.LoadMaxX);
                sinfo.LoadMaxY = Math.Max(sinfo.LoadMaxY, item.LoadMaxY);
            }

            foreach (var item in screenPortAreaInfos)
            {
                // Each DVI has its own slot, 10 apart from a fixed base, so DviIndex 1 uses the
                // base and DviIndex 2 uses the base plus 10. Only 8 bytes are written per slot.
                uint _wrAddress = 0x02000000 + 380;
                byte[] _writeBytes = new byte[8];

                // The bytes hold start X and start Y shifted by the deviation, then width and
                // height as max minus min. Each value is stored as a low byte (% 256) and a high
                // byte (/ 256). Example: LoadMinX 100 with DeviationX 200 gives 300, stored as 44
                // and 1.
                _writeBytes[0] = (byte)((item.LoadMinX + item.DeviationX) % 256);
                _writeBytes[1] = (byte)((item.LoadMinX + item.DeviationX) / 256);

                _writeBytes[2] = (byte)((item.LoadMinY + item.DeviationY) % 256);
                _writeBytes[3] = (byte)((item.LoadMinY + item.DeviationY) / 256);

                _writeBytes[4] = (byte)((item.LoadMaxX - item.LoadMinX) % 256);
                _writeBytes[5] = (byte)((item.LoadMaxX - item.LoadMinX) / 256);

                _writeBytes[6] = (byte)((item.LoadMaxY - item.LoadMinY) % 256);
                _writeBytes[7] = (byte)((item.LoadMaxY - item.LoadMinY) / 256);

                _wrAddress += ((uint)item.DviIndex - 1) * 10;
                var _wrRegionGH = (ushort)(_wrAddress >> 16);
                var _wrRegionLow = (ushort)_wrAddress;

                // A failed write stops the method and returns false.
                var _b = CommonMarsTransportOperate.CommonSendCommandEx(DataType.REGISTER_BYTE, _serverProxy,
                                                                            _selectedPortName,
                                                                            254,
                                                                            item.SenderIndex,
                                                                            0,
                                                                            item.PortIndex,
                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                            _wrRegionGH,
                                                                            _wrRegionLow,
                                                                            0
                                                                            , 1000, string.Empty, false, _writeBytes);
                if (!_b)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 设置双确认卡（选用DVI口）上DVI输出
        /// </summary>
        /// <param name="d1">屏1</param>
        /// <param name="d2">屏2</param>
        /// <param name="d3">屏3</param>
        /// <param name="d4">屏4</param>
        /// <returns>是否成功</returns>
        private bool SetDviOffset(int d1, int d2, int d3, int d4)
        {
            //设置发送卡DVI信息
            uint _wrAddress = 0x02000000 + 137;
            // The four end coordinates are stored as 16-bit little-endian pairs in DVI order, so
            // d1 = 1920 becomes 0x80, 0x07. The write uses the sender, port and scan-board
            // broadcast constants instead of one sender index.
            byte[] _writeBytes = new byte[8];

            _writeBytes[0] = (byte)(d1 % 256);
            _writeBytes[1] = (byte)(d1 / 256);

            _writeBytes[2] = (byte)(d2 % 256);
            _writeBytes[3] = (byte)(d2 / 256);

            _writeBytes[4] = (byte)(d3 % 256);
            _writeBytes[5] = (byte)(d3 / 256);

            _writeBytes[6] = (byte)(d4 % 256);
            _writeBytes[7] = (byte)(d4 / 256);

            var _wrRegionGH = (ushort)(_wrAddress >> 16);
            var _wrRegionLow = (ushort)_wrAddress;

            var _b = CommonMarsTransportOperate.CommonSendCommandEx(DataType.REGISTER_BYTE, _serverProxy,
                                                                        _selectedPortName,
                                                                        254,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        0,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        _wrRegionGH,
                                                                        _wrRegionLow,
                                                                        0
                                                                        , 1000, string.Empty, false, _writeBytes);
            return _b;
        }

        /// <summary>
        /// 设置1600发送卡真实的DVI参数
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="realDviRegion">发送卡真实DVI区域</param>
        /// <returns>是否成功</returns>
        private bool Set1600RealDVIInfoAux(byte senderIndex, SenderDVIRegionInfo realDviRegion)
        {
            // Writes DVI height and then real DVI width to one sender, each packed to its
            // occupancy size. A failed height write skips the width.
            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetDviHeight = " + realDviRegion.Height.ToString());
            bool result;
            byte[] buffer2;
            Global.PatchDataWithoutUnLockCodes(out buffer2, AddressMapping.DviHeightOccupancy, realDviRegion.Height);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.DviHeightAddr,
                                                "SetDviHeight", buffer2);
            if (!result)
            {
                return false;
            }

            Log.LogDebug("往2c, 2d地址发送实际宽度" + senderIndex.ToString() + "SetRealDviWidth = " + realDviRegion.Width.ToString());
            byte[] buffer;
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.RealDviWidthOccupancy, realDviRegion.Width);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.RealDviWidthAddr,
                                                "SetRealDviWidth", buffer);
        }

        /// <summary>
        /// 设置1600发送卡真实的DVI参数
        /// </summary>
        /// <param name="realDviRegionList">真实的DVI区域列表</param>
        /// <param name="dviRegionList">DVI区域列表</param>
        /// <param name="senderReduInfoList">发送卡冗余表</param>
        /// <returns>是否成功</returns>
        private bool Set1600RealDVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderDVIRegionInfo> dviRegionList, 
            List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Each real DVI region goes to its sender and, when a redundancy entry names that
            // sender as master, to the slave sender as well. The first failure returns false;
            // otherwise result is true.
            bool result = true;
            for (int j = 0; j < realDviRegionList.Count; j++)
            {
                bool isContain = false;
                byte slaveSender;
                if (IsReduContainSender(realDviRegionList[j].SenderIndex, senderReduInfoList, out slaveSender))
                {
                    isContain = true;
                }

                if (!Set1600RealDVIInfoAux(realDviRegionList[j].SenderIndex, realDviRegionList[j]))
                {
                    return false;
                }

                if (isContain)
                {
                    if (!Set1600RealDVIInfoAux(slaveSender, realDviRegionList[j]))
                    {
                        return false;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// 设置DVI信息
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="dviRegion">发送卡DVI区域</param>
        /// <returns>是否成功</returns>
        private bool SetDVIInfoAux(byte senderIndex, SenderDVIRegionInfo dviRegion)
        {
            // Five writes run in order: X offset, Y offset, DVI width, height and real DVI width,
            // stopping at the first failure.
            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetDviOffsetX = " + dviRegion.X.ToString());
            bool result;
            byte[] buffer2;
            Global.PatchDataWithoutUnLockCodes(out buffer2, AddressMapping.DviOffsetXOccupancy, dviRegion.X);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.DviOffsetXAddr,
                                                "SetDviOffsetX", buffer2);
            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetDviOffsetY = " + dviRegion.Y.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer2, AddressMapping.DviOffsetYOccupancy, dviRegion.Y);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.DviOffsetYAddr,
                                                "SetDviOffsetY", buffer2);
            if (!result)
            {
                return false;
            }

            // Width is rounded up to a multiple of 8, so 1000 stays 1000 and 1001 becomes 1008.
            // The real-width register below gets the unrounded width.
            int width = dviRegion.Width % 8 == 0 
                ? dviRegion.Width : (dviRegion.Width / 8 + 1) * 8;
            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetDviWidth = " + width.ToString());
            byte[] buffer;
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.DviWidthOccupancy, width);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.DviWidthAddr,
                                                "SetDviWidth", buffer);
            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetDviHeight = " + dviRegion.Height.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer2, AddressMapping.DviHeightOccupancy, dviRegion.Height);
            result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.DviHeightAddr,
                                                "SetDviHeight", buffer2);
            if (!result)
            {
                return false;
            }

            Log.LogDebug("设置发送卡" + senderIndex.ToString() + "的SetRealDviWidth = " + width.ToString());
            Global.PatchDataWithoutUnLockCodes(out buffer, AddressMapping.RealDviWidthOccupancy, dviRegion.Width);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                _selectedPortName,
                                                DeviceTypes.SENDER,
                                                new ScanBoardPosition { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                (int)AddressMapping.RealDviWidthAddr,
                                                "SetRealDviWidth", buffer);
        }

        /// <summary>
        /// 设置带冗余DVI信息[设置所有的发送卡数据：包括冗余卡]
        /// </summary>
        /// <param name="dviRegionList">DVI区域列表</param>
        /// <param name="senderReduInfoList">发送卡冗余表</param>
        /// <returns>是否成功</returns>
        private bool SetDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Follows the same pattern as Set1600RealDVIInfo but runs the full SetDVIInfoAux
            // sequence: master sender first, then the slave found by a sender-only redundancy
            // match.
            for (int j = 0; j < dviRegionList.Count; j++)
            {
                bool isContain = false;
                byte slaveSender;
                if (IsReduContainSender(dviRegionList[j].SenderIndex, senderReduInfoList, out slaveSender))
                {
                    isContain = true;
                }

                if (!SetDVIInfoAux(dviRegionList[j].SenderIndex, dviRegionList[j]))
                {
                    return false;
                }

                if (isContain)
                {
                    if (!SetDVIInfoAux(slaveSender, dviRegionList[j]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 设置视频屏DVI信息[设置所有的发送卡数据：包括冗余卡]
        /// </summary>
        /// <param name="dviRegionList">DVI区域信息</param>
        /// <param name="senderReduInfoList">发送卡冗余表</param>
        /// <param name="screenInfoList">屏信息</param>
        /// <returns>是否成功</returns>
        private bool SetVideoDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList,List<ILEDDisplayInfo> screenInfoList)
        {
            try
            {
                // ResetDviRegionList sets the regions' heights and widths from the standard
                // screens' extents before SetDVIInfo writes them. Any exception that escapes it
                // becomes a logged false here.
                ResetDviRegionList(dviRegionList, screenInfoList);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }

            return SetDVIInfo(dviRegionList, senderReduInfoList);
        }

        /// <summary>
        /// 设置视频屏DVI区域跟发送卡区域大小一致
        /// </summary>
        /// <param name="dviRegionList">视频屏DVI输出区域列表</param>
        /// <param name="screenInfoList">屏信息列表</param>
        private void ResetDviRegionList(List<SenderDVIRegionInfo> dviRegionList, List<ILEDDisplayInfo> screenInfoList)
        {
            try
            {
                // Only StandardLEDDisplayInfo screens contribute. Height is the largest Y + Height
                // over the scanner regions minus the screen's Y, and width is the largest X +
                // Width minus its X, both cast to ushort. Example: screen X 100 with regions
                // ending at 612 and 1124 gives width 1024. Simple and complex screens add nothing,
                // and exceptions are logged here without being rethrown.
                List<VideoDVISize> videoDVISizes = new List<VideoDVISize>();
                screenInfoList.ForEach(screen =>
                {
                    if (screen is SimpleLEDDisplayInfo)
                    {
                    }
                    else if (screen is StandardLEDDisplayInfo)
                    {
                        StandardLEDDisplayInfo standardScreen = screen as StandardLEDDisplayInfo;
                        ushort height = (ushort)(standardScreen.ScannerRegionList.Max(w => w.Y + w.Height) - standardScreen.Y);
                        ushort width = (ushort)(standardScreen.ScannerRegionList.Max(w => w.X + w.Width) - standardScreen.X);

                        VideoDVISize vd = new VideoDVISize(height, width);
                        // Senders lists the sender of every scan board, duplicates included; the
                        // Contains check below needs only one hit.
                        vd.Senders = standardScreen.ScannerRegionList.Select(w => w.SenderIndex).ToList();
                        videoDVISizes.Add(vd);
                    }
                    else if (screen is ComplexLEDDisplayInfo)
                    {
                    }
                });

                // Each DVI region gets the largest height and width among the standard screens
                // that use its sender; if no standard screen uses it, the region keeps its size.
                dviRegionList.ForEach(sender =>
                {
                    List<VideoDVISize> vds = videoDVISizes.FindAll(w => w.Senders.Contains(sender.SenderIndex));
                    if (vds.Count == 0)
                    {
                        return;
                    }
                    sender.Height = vds.Max(w => w.Height);
                    sender.Width = vds.Max(w => w.Width);
                });
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// 视频屏发送卡输出信息宽高结构
        /// </summary>
        private class VideoDVISize
        {
            /// <summary>
            /// Holds one standard screen's output height and width and the sender indices of its
            /// scan boards. ResetDviRegionList takes the largest values among the screens that
            /// share a sender.
            /// </summary>
            public ushort Height = 0;
            public ushort Width = 0;
            public List<byte> Senders = new List<byte>();

            public VideoDVISize(ushort height, ushort width)
            {
                Height = height;
                Width = width;
            }
        }
        /// <summary>
        /// 3D屏DVI偏移结构
        /// </summary>
        private class DVI3DOffSet
        {
            /// <summary>
            /// X向偏移
            /// </summary>
            public int X { set; get; }

            /// <summary>
            /// Y向偏移
            /// </summary>
            public int Y { set; get; }
        }
    }
}
