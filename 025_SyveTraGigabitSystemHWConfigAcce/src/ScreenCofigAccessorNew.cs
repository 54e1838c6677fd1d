/*
 * Pushes a computed LED screen layout to sender cards and receiving cards as a series of register
 * and file writes through the server proxy. The public SendScreenInfoToHW asks a
 * HardwareDistributionCaculator, which is rebuilt whenever the DVI info changes, to split the
 * screens into DVI, port, scan board and area lists. The private overload then writes them in a
 * fixed order: rotation off, complex-screen flags, virtual mode, 3D DVI offsets and areas, screen
 * or DVI parameters, per-port scanner coordinates, scaling, receiving card sizes and a final
 * recalculate command. A failed write ends the sequence with a Fail result naming that step.
 * Redundancy info makes most writes repeat on a paired slave sender or port.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using CommonGlobal = LCT.Global.Global.CommonGlobal;
using CurWorkMode = LCT.Global.Global.CurWorkMode;
using Lct = Nova.Lct;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Keeps the sender model, the DVI port info with its calculator, and two flags between calls.
    /// The proxy and the selected port name go to the base class, and every write in this class
    /// targets them as _serverProxy and _selectedPortName.
    /// </summary>
    public class ScreenCofigAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// ModalID on this object chooses most of the model-specific branches in
        /// SendScreenInfoToHW. The whole object also goes to ScreenConfigAccessorFactory to pick a
        /// per-model accessor, so replacing it between calls changes which path the next send
        /// takes.
        /// </summary>
        public SenderProperty SenderProp
        {
            get => _senderProp;
            set => _senderProp = value;
        }

        /// <summary>
        /// The setter also replaces _ledDisplayCaculator with one built from the new value, so
        /// region lists computed afterwards follow the new DVI layout. Writing the backing field
        /// directly would leave the old calculator in place.
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get => _graphicsDviInf;
            set { _graphicsDviInf = value; _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf); }
        }

        /// <summary>
        /// When true, the 3D DVI offsets are taken from region bottom edges (Y + Height) instead of
        /// right edges (X + Width). The same value is handed to the per-model screen config
        /// accessor in its Init call.
        /// </summary>
        public bool IsSend3D1600Height
        {
            get => _isSend3D1600Height;
            set => _isSend3D1600Height = value;
        }

        /// <summary>
        /// 是否需要检查并发送任意区域FreeRoute的参数设置
        /// </summary>
        public bool IsNeedCheckFreeRouteSupport
        {
            get => _isNeedCheckFreeRouteSupport;
            set => _isNeedCheckFreeRouteSupport = value;
        }

        private SenderProperty _senderProp;
        private GraphicsDVIPortInfo _graphicsDviInf;
        private bool _isSend3D1600Height;
        /// <summary>
        /// The calculator is built from the DVI info given to the constructor, and again each
        /// time GraphicsDVIInfo is set.
        /// </summary>
        HardwareDistributionCaculator _ledDisplayCaculator;

        /// <summary>
        /// Starts as true, so the free-route support check runs on every send unless a caller
        /// clears it. When it is false, the plain per-port coordinate path runs even on cards that
        /// support free route.
        /// </summary>
        private bool _isNeedCheckFreeRouteSupport = true;

        /// <summary>
        /// Stores the sender model and the DVI info and builds the distribution calculator from
        /// that DVI info at once, so SendScreenInfoToHW can be called straight after construction.
        /// </summary>
        public ScreenCofigAccessorNew(Message.Client.ILCTServerBaseProxy serverProxy, SenderProperty senderProp, GraphicsDVIPortInfo graphicsDviInf, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
            _senderProp = senderProp;
            _graphicsDviInf = graphicsDviInf;
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }

        /// <summary>
        /// The calculator fills five lists from the screens in one call: DVI regions, real DVI
        /// regions, per-port regions, per-scan-board regions and per-port area info. If it reports
        /// false, nothing is written to hardware and a Fail result comes back. Otherwise the lists
        /// go as they are to the private overload, which does all the writes.
        /// </summary>
        public Lct.Framework.Common.ResultData SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            if (_ledDisplayCaculator.GetSenderAllRegionInfo(screenInfoList,
                out var dviRegionList,
                out var realDviRegionList,
                out var distributePortRegionLists,
                out var scanBdRegionList,
                out var screenPortAreaInfoList) == false)
            {
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                    ResultMsg = "SendScreenInfoToHWAux" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                };
            }

            return SendScreenInfoToHW(screenInfoList, senderReduInfoList, dviRegionList, realDviRegionList, distributePortRegionLists, scanBdRegionList, screenPortAreaInfoList);
        }

        /// <summary>
        /// Writes the layout in a fixed order and returns at the first failed write with a Fail
        /// result whose message names that step. Earlier writes are not undone, so the hardware can
        /// be left partly configured. Success is returned only after the recalculate command at the
        /// end has gone through.
        /// </summary>
        private Lct.Framework.Common.ResultData SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList,
            List<SenderDVIRegionInfo> dviRegionList, List<SenderDVIRegionInfo> realDviRegionList,
            List<SenderPortRegionInfo> distributePortRegionLists, List<ScanBoardRegionInfo> scanBdRegionList, 
            List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // An empty screen list counts as success and sends nothing. Not even the rotation or
            // recalculate commands go out.
            if (screenInfoList.Count == 0)
            {
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Success,
                    ResultMsg = "SendScreenInfoToHW" + Lct.Framework.Common.ReplyPackageResult.Success.ToString()
                };
            }

#region 关闭转动开关
            bool succeed = false;
            // A one-byte zero payload is the value written to the rotation switch register.
            byte[] pData = new byte[1];
            pData[0] = 0;
            // Only the model equal to TYPE_RV908M32_I gets the rotation switch write. Every other
            // model goes straight on to the complex-screen flags.
            if (SenderProp.ModalID == (int)SenderType.TYPE_RV908M32_I)
            {
                // The write is addressed with sender index 255 and the fixed register value given
                // here. If it fails, the method stops before any layout data has been written.
                succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = 255, PortIndex = 0, ScanBdIndex = 0 },
                                                                        40894464,
                                                                        "CloseRotate",
                                                                        pData);
                if (!succeed)
                {
                    return new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = "SendScreenInfoToHW : CloseRotate" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }
            }
#endregion

#region 解析每个发送卡的网口的区域信息
            // After the assignment, portRegionList refers to the calculator's per-port list
            // itself. The port loop below therefore reads the same objects the calculator
            // produced.
            List<SenderPortRegionInfo> portRegionList = new List<SenderPortRegionInfo>();
            portRegionList = distributePortRegionLists;
#endregion

#region 虚拟设置

            // The complex-screen flags are written only when the equipment table holds the
            // selected port and the module ID stored there maps to a card type for which
            // IsSaveScreenCfgToHW is true.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) &&
                CustomTransform.IsSaveScreenCfgToHW(CustomTransform.ModelIdToNSCarType(
                    _serverProxy.EquipmentTable[_selectedPortName].ModuleID)))
            {
                Dictionary<byte, bool> senderThreedList;
                senderThreedList = new Dictionary<byte, bool>();
                // Yields one entry per sender used by any screen. The entry is true when at least
                // one complex screen uses that sender.
                GetSenderCardThreeD(screenInfoList, out senderThreedList);
                foreach (var item in senderThreedList)
                {
                    // The buffer is sized to the flag register and stays all zero except the first
                    // byte, which becomes 1 for senders used by a complex screen. A sender that
                    // only drives other screen kinds therefore gets its flag cleared rather than
                    // skipped.
                    byte[] dataThreeD = new byte[TGProtocol.AddressMapping.ComplexCfgScreenFlagOccupancy];
                    if (item.Value)
                    {
                        dataThreeD[0] = 1;
                    }
                    if (!CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                             _selectedPortName,
                                             DeviceTypes.DEVICE_TYPE_SENDER,
                                             new ScanBoardPosition() { SenderIndex = item.Key, PortIndex = 0, ScanBdIndex = 0 },
                                             (int)TGProtocol.AddressMapping.ComplexCfgScreenFlagAddr,
                                             "SetSender_ComplexCfgScreenFlagSpace",
                                             dataThreeD))
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetSender_ComplexCfgScreenFlagSpace" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }
            }

            // Whether virtual settings go out depends only on the first screen's Type. If the
            // first screen is not VirtualType, no screen's virtual settings are sent, even if
            // later screens are virtual.
            if (screenInfoList[0].Type == LEDDisplyType.VirtualType)
            {
                Dictionary<byte, VirtualModeDataNew> senderVirtualList = new Dictionary<byte, VirtualModeDataNew>();
                // Each sender is mapped to the virtual parameters of the first screen, in list
                // order, that has a scan board on it.
                GetSenderCardVirtualListNew(screenInfoList, out senderVirtualList);
                foreach (var item in senderVirtualList.Keys)
                {
                    // Sender index 255 is skipped. It gets neither virtual settings nor their
                    // redundancy copy.
                    if (item == 255)
                    {
                        continue;
                    }

                    byte senderIndex = item;

                    // The map register is always written: VirtualMapNew when the screen is
                    // virtual, otherwise 0, so a non-virtual sender has any earlier map cleared.
                    // For example, IsVirtualScreen false with VirtualMapNew 5 still writes 0.
                    if (SetHWVirtualMapNew(senderIndex, new byte[1] { 
                        (byte)(senderVirtualList[item].IsVirtualScreen ? senderVirtualList[item].VirtualMapNew : 0) }) == false)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetHWVirtualMapNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    // Subpixel mode and light mode are written only for virtual screens. The
                    // light-mode call also receives the map value because it picks its register
                    // address from the map family.
                    if (senderVirtualList[item].IsVirtualScreen)
                    {
                        if (SetHWVirtualEnableNew(item, new byte[1] { (byte)senderVirtualList[item].SubpixelModeNew }) == false)
                        {
                            return new Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                ResultMsg = "SendScreenInfoToHW : SetHWVirtualEnableNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                            };
                        }

                        if (SetHWVirtualLightModeNew(item, new byte[1] { (byte)senderVirtualList[item].RGBModeNew }, (byte)senderVirtualList[item].VirtualMapNew) == false)
                        {
                            return new Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                ResultMsg = "SendScreenInfoToHW : SetHWVirtualLightModeNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                            };
                        }
                    }

                    // The same values are then mirrored to the slave sender paired with this
                    // master at sender level. On failure, the result object from SendVirtualRedu
                    // carries the failing step's message back unchanged.
                    if (!SendVirtualRedu(senderIndex, senderReduInfoList, senderVirtualList, out var resultData))
                    {
                        return resultData;
                    }
                }
            }
#endregion

#region 3D1600特殊设置 DVI Offset & 裁割区域 (三屏异显)
            // Runs for every model. For models outside the lists in Set3DDVIOffset it writes
            // nothing and returns true, so only the listed 3D models can fail here.
            if (!Set3DDVIOffset(SenderProp.ModalID, dviRegionList ,screenPortAreaInfoList))
            {
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                    ResultMsg = "SendScreenInfoToHW : Set3DDVIOffset" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                };
            }
#endregion
            #region 向发送卡 发送屏体参数

            #region ScreenConfigAccessor

            // The factory picks a per-model accessor from SenderProp. A non-null accessor takes
            // over the screen parameters, after which the real DVI height and width are written. A
            // null result falls back to the DVI and per-port writes done directly in the else
            // branch.
            ScreenConfigAccessorBase screenConfigAccessor = ScreenConfigAccessorFactory.GetScreenConfigAccessor(SenderProp);
            if (screenConfigAccessor != null)
            {
                // Init has to come before the accessor's SendScreenInfoToHW, because it supplies
                // the port name, the proxy and the 1600-height flag. The last argument is passed
                // as null.
                screenConfigAccessor.Init(_selectedPortName, _serverProxy, _isSend3D1600Height, null);
                if (!screenConfigAccessor.SendScreenInfoToHW(screenInfoList, senderReduInfoList))
                {
                    return new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = string.Format("SendScreenInfoToHW : {0}.SendScreenInfoToHW", screenConfigAccessor.ToString()) + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }

                // The sizes come from realDviRegionList. dviRegionList is passed along but the
                // called method reads only the real list and the redundancy list.
                if (!Set1600RealDVIInfo(realDviRegionList, dviRegionList, senderReduInfoList))
                {
                    return new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = "SendScreenInfoToHW : Set1600RealDVIInfo" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }
            }
#endregion
            else
            {
                #region NStar

                // These model IDs take the video path. It first resizes each DVI region to the
                // extent of the standard screens on its sender, then writes as SetDVIInfo does.
                // Any other model without an accessor writes the DVI regions as the calculator
                // produced them.
                if (SenderProp.ModalID == 25092 ||
                    SenderProp.ModalID == 31562 ||
                    SenderProp.ModalID == 31567 ||
                    SenderProp.ModalID == 37185 ||
                    SenderProp.ModalID == 33280 ||
                    SenderProp.ModalID == 33281 ||
                    SenderProp.ModalID == 36938 ||
                    SenderProp.ModalID == 31558 ||
                    SenderProp.ModalID == 36934 ||
                    SenderProp.ModalID == 31560 ||
                    SenderProp.ModalID == 36936 ||
                    SenderProp.ModalID == 25097 ||
                    SenderProp.ModalID == 25093)
                {
                    // NStar 系列不通过ScreenConfigAccessor来设置屏幕参数
                    if (!SetVideoDVIInfo(dviRegionList, senderReduInfoList, screenInfoList))
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetVideoDVIInfo" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }
                else
                {
                    // NormalStar 系列也不通过ScreenConfigAccessor来设置屏幕参数
                    if (!SetDVIInfo(dviRegionList, senderReduInfoList))
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetDVIInfo" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }

                // For each port region, the master port gets its offsets, size and load count,
                // then a port-enable write. The slave port found in the redundancy info then gets
                // the same region parameters. Only the master sender receives the enable write.
                for (int i = 0; i < portRegionList.Count; i++)
                {
                    bool isContainReduInfo = false;
                    byte slaveSender, slavePort;
                    // The lookup runs before any sending so the slave sender and port are ready.
                    // When there is no pairing, both outputs stay 0 and are not used.
                    if (IsContainReduInfo(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, senderReduInfoList, out slaveSender, out slavePort))
                    {
                        isContainReduInfo = true;
                    }

                    if (SendPortOfSenderParameters(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, portRegionList[i]) == false)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SendPortOfSenderParameters, sender - " + portRegionList[i].SenderIndex.ToString() + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    Log.SystemLogCtrl.Info("设置发送卡" + portRegionList[i].SenderIndex.ToString() + "," + portRegionList[i].PortIndex.ToString() + "为主网口");
                    // A one-byte zero payload goes to the enable register that the parser returns
                    // for this port number. The card is addressed at port 0 because the port
                    // number is already part of the register address.
                    succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                         _selectedPortName,
                                                         DeviceTypes.DEVICE_TYPE_SENDER,
                                                         new ScanBoardPosition() { SenderIndex = portRegionList[i].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                         (int)TGProtocol.TGProtocolParser.GetPortEnableAddr(portRegionList[i].PortIndex),
                                                         "SetPortEnable",
                                                         new byte[1]);
                    if (!succeed)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetPortEnable, sender - " + portRegionList[i].SenderIndex.ToString() + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    if (isContainReduInfo)
                    {
                        // The slave gets the master's region object, so both ports receive
                        // identical offsets, size and load count.
                        if (!SendPortOfSenderParameters(slaveSender, slavePort, portRegionList[i]))
                        {
                            return new Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                ResultMsg = "SendScreenInfoToHW : SendPortOfSenderParameters, sender - " + portRegionList[i].SenderIndex.ToString() + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                            };
                        }
                    }
                }

                #endregion
            }

            // 新的任意区域free route 功能
            if (_isNeedCheckFreeRouteSupport && FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.FreeRouteFunction, _selectedPortName, screenInfoList[0]))
            {
                // scanRegionList gathers the deduplicated free-route areas of every screen and
                // feeds the coordinate writes. scanBoardRegionList gathers the single areas, plus
                // any merged widest area, and feeds the per-port load counts.
                List<ScanBoardRegionInfo> scanRegionList = new List<ScanBoardRegionInfo>();
                List<ScanBoardRegionInfo> scanBoardRegionList = new List<ScanBoardRegionInfo>();
                for (int portRIndex = 0; portRIndex < screenInfoList?.Count; portRIndex++)
                {
                    List<ScanBoardRegionInfo> singleFreeRoutAreaList;
                    List<ScanBoardRegionInfo> freeRoutAreaLists;
                    // In SuperFiTwoMillion mode the merged free-route areas are read, and the
                    // containment and widest-area steps further down are skipped. In any other
                    // mode the scan board free-route areas are read and both steps run.
                    if (CommonGlobal.TwoMillionMode == CurWorkMode.SuperFiTwoMillion)
                    {
                        screenInfoList[portRIndex].GeFreeRoutMargeAreaInfos(out singleFreeRoutAreaList, out freeRoutAreaLists);

                        // 重叠区域去重复
                        var newFreeRoutAreaLists = new List<ScanBoardRegionInfo>();
                        // Keeps the first occurrence of each area whose sender, port, connect
                        // index, X, Y, width and height all match, and keeps the original order.
                        // For example, three entries where the first and third agree in all seven
                        // fields leave two entries.
                        var freeRoutRegionListEnumerator = freeRoutAreaLists.GetEnumerator();
                        while (freeRoutRegionListEnumerator.MoveNext())
                        {
                            var item = freeRoutRegionListEnumerator.Current;
                            if (newFreeRoutAreaLists.FindIndex(x => x.SenderIndex == item.SenderIndex &&
                                                                    x.PortIndex == item.PortIndex &&
                                                                    x.ConnectIndex == item.ConnectIndex &&
                                                                    x.X == item.X &&
                                                                    x.Y == item.Y &&
                                                                    x.Width == item.Width &&
                                                                    x.Height == item.Height) == -1)
                            {
                                newFreeRoutAreaLists.Add(item);
                            }
                        }

                        freeRoutAreaLists = newFreeRoutAreaLists;
                    }
                    else
                    {
                        // Same deduplication as in the other mode; only the source of the two
                        // lists differs.
                        screenInfoList[portRIndex].GeFreeRoutScanBoardInfos(out singleFreeRoutAreaList, out freeRoutAreaLists);
                        var newFreeRoutAreaLists = new List<ScanBoardRegionInfo>();
                        var freeRoutRegionListEnumerator = freeRoutAreaLists.GetEnumerator();
                        while (freeRoutRegionListEnumerator.MoveNext())
                        {
                            var item = freeRoutRegionListEnumerator.Current;
                            if (newFreeRoutAreaLists.FindIndex(x => x.SenderIndex == item.SenderIndex &&
                                                                    x.PortIndex == item.PortIndex &&
                                                                    x.ConnectIndex == item.ConnectIndex &&
                                                                    x.X == item.X &&
                                                                    x.Y == item.Y &&
                                                                    x.Width == item.Width &&
                                                                    x.Height == item.Height) == -1)
                            {
                                newFreeRoutAreaLists.Add(item);
                            }
                        }

                        freeRoutAreaLists = newFreeRoutAreaLists;
                    }

                    // Compares every pair of single areas, including an area with itself. When
                    // area A contains area B, B's position and size are overwritten with A's. For
                    // example, A at (0,0) 256x128 and B at (0,0) 128x128 leave B as (0,0) 256x128.
                    // Later passes of the outer loop see entries already widened by earlier ones.
                    if (CommonGlobal.TwoMillionMode != CurWorkMode.SuperFiTwoMillion)
                    {
                        for (int singleArea = 0; singleArea < singleFreeRoutAreaList.Count; singleArea++)
                        {
                            ScanBoardRegionInfo singleFreeRoutArea = singleFreeRoutAreaList[singleArea];
                            Rectangle singArea = new Rectangle(singleFreeRoutArea.X, singleFreeRoutArea.Y,
                                singleFreeRoutArea.Width, singleFreeRoutArea.Height);
                            for (int withinArea = 0; withinArea < singleFreeRoutAreaList.Count; withinArea++)
                            {
                                Rectangle withinFreeRoutArea = new Rectangle(singleFreeRoutAreaList[withinArea].X,
                                    singleFreeRoutAreaList[withinArea].Y, singleFreeRoutAreaList[withinArea].Width,
                                    singleFreeRoutAreaList[withinArea].Height);

                                if (singArea.Contains(withinFreeRoutArea))
                                {
                                    singleFreeRoutAreaList[withinArea].X = singleFreeRoutAreaList[singleArea].X;
                                    singleFreeRoutAreaList[withinArea].Y = singleFreeRoutAreaList[singleArea].Y;
                                    singleFreeRoutAreaList[withinArea].Width = singleFreeRoutAreaList[singleArea].Width;
                                    singleFreeRoutAreaList[withinArea].Height = singleFreeRoutAreaList[singleArea].Height;
                                }
                            }
                        }
                    }

                    // Added after the containment pass, so scanBoardRegionList holds the widened
                    // single areas. The area objects are shared, so the FreeRoutConnect numbers
                    // set below also show up in this list.
                    scanRegionList.AddRange(freeRoutAreaLists);
                    scanBoardRegionList.AddRange(singleFreeRoutAreaList);

                    // For each sender port of this screen, the single areas on that port are sent
                    // one per 16-byte slot. Outside SuperFiTwoMillion mode they are first
                    // numbered, and a copy of the widest is appended.
                    screenInfoList[portRIndex].GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList);
                    for (int portAddrIndex = 0; portAddrIndex < screenPortAddrInfoList?.Count; portAddrIndex++)
                    {
                        // FindAll returns a new list holding the same area objects. Appending
                        // fmArea later leaves singleFreeRoutAreaList unchanged, while the
                        // FreeRoutConnect edits reach the shared objects.
                        List<ScanBoardRegionInfo> freeRoutAreaList = singleFreeRoutAreaList.FindAll(c =>
                            c.SenderIndex == screenPortAddrInfoList[portAddrIndex].SenderIndex && c.PortIndex == screenPortAddrInfoList[portAddrIndex].PortIndex);
                        if (freeRoutAreaList?.Count > 0 && CommonGlobal.TwoMillionMode != CurWorkMode.SuperFiTwoMillion)
                        {
                            // Each area on the port is numbered 0 to n-1 in FreeRoutConnect. The
                            // widest, by strictly greater width so the first of equal widths wins,
                            // is copied into fmArea, which then gets number n and is added to both
                            // scanBoardRegionList and this port's send list. For example, widths
                            // 128, 256 and 256 get numbers 0, 1 and 2; fmArea copies the second
                            // and gets 3.
                            ScanBoardRegionInfo fmArea = new ScanBoardRegionInfo();
                            for (int freeRoutMargeNum = 0;
                                freeRoutMargeNum < freeRoutAreaList.Count;
                                freeRoutMargeNum++)
                            {
                                freeRoutAreaList[freeRoutMargeNum].FreeRoutConnect = (ushort) freeRoutMargeNum;
                                if (freeRoutAreaList[freeRoutMargeNum].Width > fmArea.Width)
                                {
                                    freeRoutAreaList[freeRoutMargeNum].CopyTo(fmArea);
                                }
                            }

                            fmArea.FreeRoutConnect = (ushort) freeRoutAreaList.Count;
                            scanBoardRegionList.Add(fmArea);
                            freeRoutAreaList.Add(fmArea);
                        }

                        // 发送每类发送卡每个DVI口的XY下的X宽高信息
                        for (int k = 0; k < freeRoutAreaList.Count; k++)
                        {
                            // Payload layout: byte 0 is zero, bytes 1 to 8 hold width, height, X
                            // and Y as little-endian 16-bit values, and bytes 9 to 15 stay zero.
                            // For example, a width of 300 gives bytes 44 and 1.
                            byte[] infoData = new byte[16];
                            infoData[0] = 0;
                            infoData[1] = (byte) (freeRoutAreaList[k].Width);
                            infoData[2] = (byte) (freeRoutAreaList[k].Width >> 8);
                            infoData[3] = (byte) (freeRoutAreaList[k].Height);
                            infoData[4] = (byte) (freeRoutAreaList[k].Height >> 8);
                            infoData[5] = (byte) (freeRoutAreaList[k].X);
                            infoData[6] = (byte) (freeRoutAreaList[k].X >> 8);
                            infoData[7] = (byte) (freeRoutAreaList[k].Y);
                            infoData[8] = (byte) (freeRoutAreaList[k].Y >> 8);
                            // The register address is SenderPortCardsAddr plus 16384 per port plus
                            // 16 per slot. For example, port 2 and slot 3 add 32768 + 48 = 32816.
                            // The card is addressed at port 0 because port and slot are already in
                            // the address.
                            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                _selectedPortName,
                                DeviceTypes.DEVICE_TYPE_SENDER,
                                new ScanBoardPosition() { SenderIndex = freeRoutAreaList[k].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                (int) TGProtocol.AddressMapping.SenderPortCardsAddr +
                                freeRoutAreaList[k].PortIndex * 16384 + k * 16,
                                "SenderAreaFreeRout",
                                infoData);
                            if (!succeed)
                            {
                                return new Lct.Framework.Common.ResultData()
                                {
                                    ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                    ResultMsg = "SendScreenInfoToHW : SenderAreaFreeRout" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                                };
                            }
                        }
                    }
                }

                // Groups scanBoardRegionList by sender and port. The first area seen gives the
                // group's position, size and DVI index, and LoadScanBoardCount counts every area
                // on that port, including a merged widest area. For example, two single areas plus
                // fmArea on one port give a count of 3.
                var newPortRegionLists = new List<SenderPortRegionInfo>();
                scanBoardRegionList.ForEach(info =>
                {
                    var findIndexRegion = newPortRegionLists.Find(c => c.SenderIndex == info.SenderIndex && c.PortIndex == info.PortIndex);
                    if (findIndexRegion == null)
                    {
                        findIndexRegion = new SenderPortRegionInfo();
                        findIndexRegion.SenderIndex = info.SenderIndex;
                        findIndexRegion.PortIndex = info.PortIndex;
                        findIndexRegion.X = info.X;
                        findIndexRegion.Y = info.Y;
                        findIndexRegion.Width = info.Width;
                        findIndexRegion.Height = info.Height;
                        findIndexRegion.LoadScanBoardCount = 1;
                        findIndexRegion.DVIIndex = info.DVIIndex;
                        newPortRegionLists.Add(findIndexRegion);
                    }
                    else
                    {
                        findIndexRegion.LoadScanBoardCount++;
                    }
                });

                // 根据每个发送卡中的每一个网口中的带载个数来计算，并发送给每个发送卡
                // 每个发送卡的区域带载接收卡数目计算
                for (int i = 0; i < newPortRegionLists.Count; i++)
                {
                    // The count is sized to its register and written per port at
                    // FreeVirtualNetPortAddr plus 2 per port. Port 3, for example, lands 6 above
                    // the base.
                    var senderPortCount = new byte[TGProtocol.AddressMapping.NumberOfCardOrBoardInPortOccupancy];
                    Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out senderPortCount, TGProtocol.AddressMapping.NumberOfCardOrBoardInPortOccupancy, newPortRegionLists[i].LoadScanBoardCount);
                    succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                        _selectedPortName,
                        DeviceTypes.DEVICE_TYPE_SENDER,
                        new ScanBoardPosition() { SenderIndex = newPortRegionLists[i].SenderIndex, PortIndex = 0, ScanBdIndex = 0 },
                        (int) (TGProtocol.AddressMapping.FreeVirtualNetPortAddr + newPortRegionLists[i].PortIndex * 2),
                        "SenderPortCount",
                        senderPortCount);
                    if (!succeed)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SenderPortCount" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }

                var scannerPositionFileReColDic = new List<SenderPortRegionInfo>();
                // The calculator turns the free-route areas into one region per sender port. Each
                // region's areas are then sorted and expanded into a full coordinate table for
                // that port.
                _ledDisplayCaculator.GetSenderPortRegionList(scanRegionList, out scannerPositionFileReColDic);
                for (int i = 0; i < scannerPositionFileReColDic.Count; i++)
                {
                    var isContainReduInfo = false;
                    if (IsContainReduInfo(scannerPositionFileReColDic[i].SenderIndex, scannerPositionFileReColDic[i].PortIndex, senderReduInfoList, out var slaveSender,
                        out var slavePort))
                    {
                        isContainReduInfo = true;
                    }

                    List<ScanBoardRegionInfo> singleScanRegionList = null;
                    // Matches on sender and port only, so the free-route areas of every screen on
                    // that port share one table.
                    singleScanRegionList = scanRegionList.FindAll(info => info.SenderIndex == scannerPositionFileReColDic[i].SenderIndex && info.PortIndex == scannerPositionFileReColDic[i].PortIndex);
                    // Sort uses the area type's own ordering, and that order decides which area
                    // fills each slot of the table.
                    singleScanRegionList.Sort();
                    var scannerPosList = new List<Point>();

                    // 三屏异显区域特殊处理
                    if (SenderProp.ModalID == 4357 || SenderProp.ModalID == 4878 ||
                        SenderProp.ModalID == 4365 || SenderProp.ModalID == 4876 ||
                        SenderProp.ModalID == 4373 || SenderProp.ModalID == 4866 ||
                        SenderProp.ModalID == 29957 || SenderProp.ModalID == 30279 ||
                        SenderProp.ModalID == 30280)
                    {
                        // topX and topY start from the first area rather than from zero, so the
                        // minimum finds the true smallest coordinates. With no areas on the port
                        // they stay 0.
                        int topX = 0;
                        int topY = 0;
                        if (singleScanRegionList.Count > 0)
                        {
                            topX = singleScanRegionList[0].X;
                            topY = singleScanRegionList[0].Y;
                        }

                        singleScanRegionList.ForEach(s =>
                        {
                            topX = Math.Min(topX, s.X);
                            topY = Math.Min(topY, s.Y);
                        });

                        // The table always holds MAX_PORT_LOADED_COUNT points, filled by cycling
                        // through the port's areas. With 3 areas, slots 0 to 4 take areas 0, 1, 2,
                        // 0 and 1. The modulo relies on the port having at least one area.
                        int singleShowTotalCount = singleScanRegionList.Count;
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            int showId = j % singleShowTotalCount;
                            int offsetX = singleScanRegionList[showId].X - topX;
                            int offsetY = singleScanRegionList[showId].Y - topY;
                            scannerPosList.Add(new Point(offsetX, offsetY));
                        }
                    }
                    else
                    {
                        int singleShowTotalCount = singleScanRegionList.Count;
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            int showId = j % singleShowTotalCount;
                            scannerPosList.Add(new Point(singleScanRegionList[showId].XInPort, singleScanRegionList[showId].YInPort));
                        }
                    }

                    // The coordinates go to the master port first. The same list then goes to the
                    // paired slave port when redundancy info names one.
                    var succeedFreeRout = SetEthernetPortScannerXY(scannerPositionFileReColDic[i].SenderIndex, scannerPositionFileReColDic[i].PortIndex, scannerPosList);
                    if (!(succeedFreeRout))
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetEthernetPortScannerXY" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    if (isContainReduInfo)
                    {
                        succeedFreeRout =  SetEthernetPortScannerXY(slaveSender, slavePort, scannerPosList);
                        if (!(succeedFreeRout))
                        {
                            return new Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                ResultMsg = "SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                            };
                        }
                    }
                }
            }
            else
            {
                // 开始准备发送
                for (int i = 0; i < portRegionList.Count; i++)
                {
                    // 判断当前发送卡的端口是否包含冗余
                    bool isContainReduInfo = false;
                    // Plain path: for each calculator port region, the scan boards on that sender
                    // and port are sorted and expanded into a coordinate table of
                    // MAX_PORT_LOADED_COUNT points. The same offset rule applies to the
                    // three-screen models as in the free-route path. The table goes to the master
                    // port, then to the slave port.
                    if (IsContainReduInfo(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, senderReduInfoList, out byte slaveSender, out byte slavePort))
                    {
                        isContainReduInfo = true;
                    }

                    List<ScanBoardRegionInfo> singleScanRegionList = null;

                    // Selects from the calculator's scan board list rather than the free-route
                    // areas, matching on sender and port only.
                    singleScanRegionList = scanBdRegionList.FindAll(info => info.SenderIndex == portRegionList[i].SenderIndex && info.PortIndex == portRegionList[i].PortIndex);
                    singleScanRegionList.Sort();
                    var scannerPosList = new List<Point>();


                    // 三屏异显区域特殊处理
                    if (SenderProp.ModalID == 4357 || SenderProp.ModalID == 4878 ||
                        SenderProp.ModalID == 4365 || SenderProp.ModalID == 4876 ||
                        SenderProp.ModalID == 4373 || SenderProp.ModalID == 4866 ||
                        SenderProp.ModalID == 29957 || SenderProp.ModalID == 30279 ||
                        SenderProp.ModalID == 30280)
                    {
                        int topX = 0;
                        int topY = 0;
                        if (singleScanRegionList.Count > 0)
                        {
                            topX = singleScanRegionList[0].X;
                            topY = singleScanRegionList[0].Y;
                        }

                        singleScanRegionList.ForEach(s =>
                        {
                            topX = Math.Min(topX, s.X);
                            topY = Math.Min(topY, s.Y);
                        });

                        // Uses the same cycling fill. A port with 2 boards, for example, puts
                        // board 0 in every even slot and board 1 in every odd slot.
                        int singleShowTotalCount = singleScanRegionList.Count;
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            int showId = j % singleShowTotalCount;
                            int offsetX = singleScanRegionList[showId].X - topX;
                            int offsetY = singleScanRegionList[showId].Y - topY;
                            scannerPosList.Add(new Point(offsetX, offsetY));
                        }
                    }
                    else
                    {
                        int singleShowTotalCount = singleScanRegionList.Count;
                        for (int j = 0; j < MaxValue.MAX_PORT_LOADED_COUNT; j++)
                        {
                            int showId = j % singleShowTotalCount;
                            scannerPosList.Add(new Point(singleScanRegionList[showId].XInPort, singleScanRegionList[showId].YInPort));
                        }
                    }

                    // 永远写入所有区域信息
                    if (SetEthernetPortScannerXY(portRegionList[i].SenderIndex, portRegionList[i].PortIndex, scannerPosList) == false)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    // The slave port gets exactly the master's table, and a failure on either one
                    // returns the same message text.
                    if (isContainReduInfo)
                    {
                        if (SetEthernetPortScannerXY(slaveSender, slavePort, scannerPosList) == false)
                        {
                            return new Lct.Framework.Common.ResultData()
                            {
                                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                                ResultMsg = "SendScreenInfoToHW : SetEthernetPortScannerXY(Redu)" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                            };
                        }
                    }
                }
            }
            #endregion


            #region 发送屏体缩放模式
            // scaleMode is reset for each screen, so only that screen's bits are sent to its
            // ports. X scaling adds 16, Y scaling adds 64,
            // and either one adds 5: X only gives 21, and both give 85.
            byte scaleMode = 0;
            for (int index = 0; index < screenInfoList.Count; index++)
            {
                bool bIsEnableScale = false;
                scaleMode = 0;
                var screenInfo = screenInfoList[index];
                if (screenInfo.ScrAdjustParams.ScreenXZoomType != ZoomType.ZoomType_Ordinary)
                {
                    bIsEnableScale = true;
                    scaleMode = (byte) (scaleMode | 16);
                }
                if (screenInfo.ScrAdjustParams.ScreenYZoomType != ZoomType.ZoomType_Ordinary)
                {
                    bIsEnableScale = true;
                    scaleMode = (byte) (scaleMode | 64);
                }
                if (bIsEnableScale)
                {
                    scaleMode = (byte) (scaleMode | 5);
                }
                // The mode is broadcast to every receiving card on each sender port of the screen.
                // A screen with ordinary zoom on both axes writes 0, which clears any earlier
                // scale setting on its ports.
                screenInfoList[index].GetScreenPortAddrInfo(out var screenPortAddrInfoList);
                for (int i = 0; i < screenPortAddrInfoList.Count; i++)
                {
                    ScreenPortAddrInfo screenPortAddr = screenPortAddrInfoList[i];
                    succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                        _selectedPortName,
                        DeviceTypes.DEVICE_TYPE_SCANBOARD,
                        new ScanBoardPosition() { SenderIndex = screenPortAddr.SenderIndex, PortIndex = screenPortAddr.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                        (int)TGProtocol.AddressMapping.ScaleInfoAddr,
                        "SetScaleInfo",
                        new byte[] { scaleMode });
                    if (!succeed)
                    {
                        return new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetScaleInfo" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }
            }
#endregion

#region 发送接收卡的宽度，高度
            // Each receiving card in the calculator's list gets its width and then its height,
            // addressed by sender, port and connect index. These values come from the calculator's
            // per-scan-board regions even when the free-route path wrote the coordinates.
            for (int i = 0; i < scanBdRegionList.Count; i++)
            {
                Log.SystemLogCtrl.Info("设置发送卡" + scanBdRegionList[i].SenderIndex.ToString()
                    + "的网口 " + scanBdRegionList[i].PortIndex.ToString()
                    + "的接收卡" + scanBdRegionList[i].ConnectIndex.ToString()
                    + "的SetControlWidth = " + scanBdRegionList[i].Width.ToString());
                byte[] controlWidth = new byte[TGProtocol.AddressMapping.ControlWidthOccupancy];
                // PatchDataWithoutUnLockCodes fills the out buffer with the value at the
                // register's width. The array created on the line before is replaced, since an out
                // argument is always assigned by the callee.
                Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out controlWidth, TGProtocol.AddressMapping.ControlWidthOccupancy, scanBdRegionList[i].Width);
                succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                     _selectedPortName,
                                                     DeviceTypes.DEVICE_TYPE_SCANBOARD,
                                                     new ScanBoardPosition() { SenderIndex = scanBdRegionList[i].SenderIndex, PortIndex = scanBdRegionList[i].PortIndex, ScanBdIndex = scanBdRegionList[i].ConnectIndex },
                                                     (int)TGProtocol.AddressMapping.ControlWidthAddr,
                                                     "SetControlWidth",
                                                     controlWidth);
                if (!succeed)
                {
                    return new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = "SendScreenInfoToHW : SetControlWidth" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }

                Log.SystemLogCtrl.Info("设置发送卡" + scanBdRegionList[i].SenderIndex.ToString()
                    + "的网口 " + scanBdRegionList[i].PortIndex.ToString()
                    + "的接收卡" + scanBdRegionList[i].ConnectIndex.ToString()
                    + "的SetControlHeight = " + scanBdRegionList[i].Height.ToString());
                byte[] controlHeight = new byte[TGProtocol.AddressMapping.ControlHeightOccupancy];
                Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out controlHeight, TGProtocol.AddressMapping.ControlHeightOccupancy, scanBdRegionList[i].Height);
                succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                     _selectedPortName,
                                                     DeviceTypes.DEVICE_TYPE_SCANBOARD,
                                                     new ScanBoardPosition() { SenderIndex = scanBdRegionList[i].SenderIndex, PortIndex = scanBdRegionList[i].PortIndex, ScanBdIndex = scanBdRegionList[i].ConnectIndex },
                                                     (int)TGProtocol.AddressMapping.ControlHeightAddr,
                                                     "SetControlHeight",
                                                     controlHeight);
                if (!succeed)
                {
                    return new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = "SendScreenInfoToHW : SetControlHeight" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }
            }
#endregion

#region 发送重新计算参数
            // CustomTransform.Delay adds a short pause after the last size write. The recalculate
            // command then goes out last, after every layout value has been written.
            CustomTransform.Delay(50, 1);
            succeed = SendRecaculateParameters();
            if (!succeed)
            {
                return new Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                    ResultMsg = "SendScreenInfoToHW : SendRecaculateParameters" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                };
            }
#endregion
            return new Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Success,
                ResultMsg = "SendScreenInfoToHW" + Lct.Framework.Common.ReplyPackageResult.Success.ToString()
            };
        }
        /// <summary>
        /// Mirrors a master sender's virtual settings onto the slave sender found by
        /// IsReduContainSender. With no pairing it writes nothing and returns true. Unlike the
        /// master path, it does not stop at a failed write: it tries all the writes, returns false
        /// if any failed, and resultData holds the message of the last step that failed.
        /// </summary>
        private bool SendVirtualRedu(byte masterSender, List<SenderRedundancyInfo> reduInfoList, Dictionary<byte, VirtualModeDataNew> screenSenderListNew, out Lct.Framework.Common.ResultData resultData)
        {
            resultData = new Lct.Framework.Common.ResultData() { ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Success, ResultMsg = "SendScreenInfoToHW : SendVirtualRedu" + Lct.Framework.Common.ReplyPackageResult.Success.ToString() };
            var succeed = true;
            if (IsReduContainSender(masterSender, reduInfoList, out byte slaveSender))
            {
                if (SetHWVirtualMapNew(slaveSender, new byte[1] {
                    (byte)(screenSenderListNew[masterSender].IsVirtualScreen ? screenSenderListNew[masterSender].VirtualMapNew : 0) }) == false)
                {
                    succeed = false;
                    resultData = new Lct.Framework.Common.ResultData()
                    {
                        ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                        ResultMsg = "SendScreenInfoToHW : SetHWVirtualMapNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                    };
                }

                if (screenSenderListNew[masterSender].IsVirtualScreen)
                {
                    if (SetHWVirtualEnableNew(slaveSender, new byte[1] { (byte)screenSenderListNew[masterSender].SubpixelModeNew }) == false)
                    {
                        succeed = false;
                        resultData = new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetHWVirtualEnableNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }

                    if (SetHWVirtualLightModeNew(slaveSender, new byte[1] { (byte)screenSenderListNew[masterSender].RGBModeNew }, (byte)screenSenderListNew[masterSender].VirtualMapNew) == false)
                    {
                        succeed = false;
                        resultData = new Lct.Framework.Common.ResultData()
                        {
                            ReplyPackageResult = Lct.Framework.Common.ReplyPackageResult.Fail,
                            ResultMsg = "SendScreenInfoToHW : SetHWVirtualLightModeNew" + Lct.Framework.Common.ReplyPackageResult.Fail.ToString()
                        };
                    }
                }
            }
            return succeed;
        }
        /// <summary>
        /// 发送扫描坐标给发送卡
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="port"></param>
        /// <param name="scannerPosList"></param>
        /// <returns></returns>
        private bool SetEthernetPortScannerXY(byte senderIndex, byte port, List<Point> scannerPosList)
        {
            bool succeed = false;

            // A fresh GUID file name keeps repeated calls from sharing one temporary coordinate
            // file. The extended send below reads its data from this path rather than from a byte
            // array, which is why its data argument is null.
            Guid calGuid = Guid.NewGuid();
            string serverFilePath = ConstValue.TEMP_FOLDER + @"\" + calGuid.ToString() + ".sp";

            ScannerPositionFileCreator.WriteScannerPositionFile(serverFilePath, scannerPosList, true);

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的Port = " + port.ToString() + "的接收卡的坐标："+ serverFilePath);

            // The target register is EthernetPortScannerXAddr plus EthernetPortOccupancy per port,
            // split into 16-bit high and low halves for the extended send. For example, a sum of
            // 0x00012340 gives addrH 0x0001 and addrL 0x2340.
            ushort addrH = (ushort)((TGProtocol.AddressMapping.EthernetPortOccupancy * port + TGProtocol.AddressMapping.EthernetPortScannerXAddr) >> 16);
            ushort addrL = (ushort)(TGProtocol.AddressMapping.EthernetPortOccupancy * port + TGProtocol.AddressMapping.EthernetPortScannerXAddr);

            // Sent as file data over a USB host connection to the sender by index, with port and
            // scan board 0 and the file timeout. The result is kept and returned after the cleanup
            // below.
            succeed = CommonMarsTransportOperate.CommonSendCommandEx(Lct.Framework.Common.DataType.FileData,
                _serverProxy,
                _selectedPortName,
                HostConnType.USB,
                senderIndex,
                0,
                0,
                0,
                addrH,
                addrL,
                0,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetEthernetPortScannerXY",
                false,
                null,
                serverFilePath, 0);

            // The temporary file is removed whether or not the send succeeded. A delete error is
            // only logged and does not change the returned result.
            try
            {
                if (File.Exists(serverFilePath))
                {
                    File.Delete(serverFilePath);
                }
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error(ex.ToString());
            }

            return succeed;
        }


        /// <summary>
        /// Writes one port's region to a sender in five steps: X offset, Y offset, width, height,
        /// then the receiving card count. Each value is sized to its register, and the first failed
        /// write returns false without trying the rest. It is used for master ports and, with the
        /// same region, for slave ports.
        /// </summary>
        private bool SendPortOfSenderParameters(byte senderIndex, byte port, SenderPortRegionInfo portRegion)
        {
            bool succeed = false;

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortOffsetX = " + portRegion.X.ToString());
            byte[] portOffsetX = new byte[TGProtocol.AddressMapping.PortOffsetXOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out portOffsetX, TGProtocol.AddressMapping.PortOffsetXOccupancy, portRegion.X);
            // The parser returns the address as a (high, low) pair. Shifting the high half up 16
            // bits and OR-ing in the low half gives the full address; for example, (2, 0x0100)
            // becomes 0x20100.
            Tuple<ushort, ushort> addrSet = TGProtocol.TGProtocolParser.GetPortOffsetXHighAndLowAddr(port);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                 _selectedPortName,
                                                 DeviceTypes.DEVICE_TYPE_SENDER,
                                                 new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                 ((addrSet.Item1 << 16) | addrSet.Item2),
                                                 "SetPortOffsetX",
                                                 portOffsetX);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortOffsetY = " + portRegion.Y.ToString());
            byte[] portOffsetY = new byte[TGProtocol.AddressMapping.PortOffsetYOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out portOffsetY, TGProtocol.AddressMapping.PortOffsetYOccupancy, portRegion.Y);
            addrSet = TGProtocol.TGProtocolParser.GetPortOffsetYHighAndLowAddr(port);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                 _selectedPortName,
                                                 DeviceTypes.DEVICE_TYPE_SENDER,
                                                 new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                 ((addrSet.Item1 << 16) | addrSet.Item2),
                                                 "SetPortOffsetY",
                                                 portOffsetY);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortWidth = " + portRegion.Width.ToString());
            byte[] portWidth = new byte[TGProtocol.AddressMapping.PortWidthOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out portWidth, TGProtocol.AddressMapping.PortWidthOccupancy, portRegion.Width);
            addrSet = TGProtocol.TGProtocolParser.GetPortWidthHighAndLowAddr(port);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                 _selectedPortName,
                                                 DeviceTypes.DEVICE_TYPE_SENDER,
                                                 new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                 ((addrSet.Item1 << 16) | addrSet.Item2),
                                                 "SetPortWidth",
                                                 portWidth);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的SetPortHeight = " + portRegion.Height.ToString());
            byte[] portHeight = new byte[TGProtocol.AddressMapping.PortHeightOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out portHeight, TGProtocol.AddressMapping.PortHeightOccupancy, portRegion.Height);
            addrSet = TGProtocol.TGProtocolParser.GetPortHeightHighAndLowAddr(port);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                 _selectedPortName,
                                                 DeviceTypes.DEVICE_TYPE_SENDER,
                                                 new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                 ((addrSet.Item1 << 16) | addrSet.Item2),
                                                 "SetPortHeight",
                                                 portHeight);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的网口 " + port.ToString() + "的带载个数 = " + portRegion.LoadScanBoardCount.ToString());
            byte[] loadScanBoardCount = new byte[TGProtocol.AddressMapping.NumberOfCardOrBoardInPortOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out loadScanBoardCount, TGProtocol.AddressMapping.NumberOfCardOrBoardInPortOccupancy, portRegion.LoadScanBoardCount);
            // The count register is looked up for the scan board card type on this port, and the
            // result of this last write is returned as the method's result.
            addrSet = TGProtocol.TGProtocolParser.GetNumberOfCardOrScanBoardInPortAddr(CardType.CT_SCANBOARD, port);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                 _selectedPortName,
                                                 DeviceTypes.DEVICE_TYPE_SENDER,
                                                 new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                 ((addrSet.Item1 << 16) | addrSet.Item2),
                                                 "SetNumberOfCardOrScanBoardInPort",
                                                 loadScanBoardCount);
        }


        /// <summary>
        /// Older virtual-mode lookup. Screens with mode None or None2 are skipped, and every other
        /// screen maps each of its senders to its mode and map value. A sender keeps the entry from
        /// the first qualifying screen that uses it, and later screens on the same sender are
        /// ignored.
        /// </summary>
        private static void GetSenderCardVirtualList(List<ILEDDisplayInfo> screenInfoList, out Dictionary<byte, VirtualModeData> screenSenderList)
        {
            VirtualModeData virtualModeData = null;
            screenSenderList = new Dictionary<byte, VirtualModeData>();
            for (int index = 0; index < screenInfoList.Count; index++)
            {
                ILEDDisplayInfo tempLedDisplay = screenInfoList[index];
                VirtualModeType virtualMode = tempLedDisplay.VirtualMode;
                int iVirtualMap = tempLedDisplay.ScrAdjustParams.VirtualMap;
                switch (virtualMode)
                {
                    case VirtualModeType.None:
                        // 非虚拟模式下不需要发送虚拟模式命令，跳出此次循环
                        continue;
                    case VirtualModeType.None2:
                        continue;
                    default:
                        // A new VirtualModeData is made for each scan board even when its sender
                        // is already in the dictionary. Only the first one per sender is kept.
                        for (int i = 0; i < tempLedDisplay.ScannerCount; i++)
                        {
                            virtualModeData = new VirtualModeData();
                            ScanBoardRegionInfo scannerInfo = tempLedDisplay[i];
                            virtualModeData.virtualMap = iVirtualMap;
                            virtualModeData.virtualModeType = virtualMode;
                            if (!screenSenderList.ContainsKey(scannerInfo.SenderIndex))
                            {
                                screenSenderList.Add(scannerInfo.SenderIndex, virtualModeData);
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Builds the sender-to-virtual-parameters map that the virtual section of
        /// SendScreenInfoToHW reads. Every screen takes part, virtual or not, and each sender takes
        /// the parameters of the first screen in list order with a scan board on it. For example,
        /// screens A and B both using sender 2 leave sender 2 with A's values.
        /// </summary>
        private static void GetSenderCardVirtualListNew(List<ILEDDisplayInfo> screenInfoList,
            out Dictionary<byte, VirtualModeDataNew> screenSenderList)
        {
            VirtualModeDataNew virtualModeData = null;
            screenSenderList = new Dictionary<byte, VirtualModeDataNew>();
            for (int index = 0; index < screenInfoList.Count; index++)
            {
                ILEDDisplayInfo tempLedDisplay = screenInfoList[index];
                VirtualModeParams virtualMode = tempLedDisplay.VirtualModeParams;
                for (int i = 0; i < tempLedDisplay.ScannerCount; i++)
                {
                    virtualModeData = new VirtualModeDataNew();
                    ScanBoardRegionInfo scannerInfo = tempLedDisplay[i];
                    virtualModeData.SubpixelLightPointLayout = virtualMode.SubpixelLightPointLayout;
                    virtualModeData.SubpixelLightPointMode = virtualMode.SubpixelLightPointMode;
                    virtualModeData.VirtualMapNew = virtualMode.VirtualMapNew;
                    virtualModeData.RGBModeNew = virtualMode.RGBModeNew;
                    virtualModeData.SubpixelModeNew = virtualMode.SubpixelModeNew;
                    virtualModeData.IsVirtualScreen = virtualMode.IsVirtualScreen;
                    if (!screenSenderList.ContainsKey(scannerInfo.SenderIndex))
                    {
                        screenSenderList.Add(scannerInfo.SenderIndex, virtualModeData);
                    }
                }
            }
        }






        /// <summary>
        /// Holds one sender's mode and map for the older lookup. The mode starts as None2, which
        /// that lookup skips.
        /// </summary>
        private class VirtualModeData
        {
            public VirtualModeType virtualModeType = VirtualModeType.None2;
            public int virtualMap;
        }
        /// <summary>
        /// Per-sender copy of a screen's virtual parameters. VirtualMapNew, SubpixelModeNew and
        /// RGBModeNew are cast to single bytes when written, and IsVirtualScreen decides whether
        /// the subpixel and light-mode writes happen at all.
        /// </summary>
        private class VirtualModeDataNew
        {
            public SubpixelLightPointMode SubpixelLightPointMode;
            public SubpixelLightPointLayout SubpixelLightPointLayout;
            public int VirtualMapNew;
            public int SubpixelModeNew;
            public int RGBModeNew;
            public bool IsVirtualScreen
            {
                get;
                set;
            }
        }


        /// <summary>
        /// Builds a sender-to-flag map from every screen's sender address info. A sender is added
        /// as false when first seen and set to true when any screen using it is a
        /// ComplexLEDDisplayInfo; once true it stays true. A screen that reports null address info
        /// adds nothing.
        /// </summary>
        private void GetSenderCardThreeD(List<ILEDDisplayInfo> screenInfoList, out Dictionary<byte, bool> threeD)
        {
            threeD = new Dictionary<byte, bool>();
            List<ScreenSenderAddrInfo> screenSenderAddrInfoList = null;
            foreach (var screenInfo in screenInfoList)
            {
                screenInfo.GetScreenSenderAddrInfo(out screenSenderAddrInfoList);
                if (screenSenderAddrInfoList != null)
                {
                    foreach (var senderAddrInfo in screenSenderAddrInfoList)
                    {
                        if (!threeD.ContainsKey(senderAddrInfo.SenderIndex))
                        {
                            threeD.Add(senderAddrInfo.SenderIndex, false);
                        }
                        if (screenInfo is ComplexLEDDisplayInfo)
                        {
                            threeD[senderAddrInfo.SenderIndex] = true;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Finds the redundancy pairing for one master sender and port; the first entry matching
        /// both gives the slave sender and slave port. A null or empty list, or no match, returns
        /// false with both outputs set to 0.
        /// </summary>
        public bool IsContainReduInfo(byte masterSender, byte masterPort, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender, out byte slavePort)
        {
            slaveSender = 0;
            slavePort = 0;
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }

            var info = reduInfoList.Find(temp => temp.MasterSenderIndex == masterSender && temp.MasterPortIndex == masterPort);
            if (info != null)
            {
                slaveSender = info.SlaveSenderIndex;
                slavePort = info.SlavePortIndex;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Like IsContainReduInfo but matches the master sender alone. With several entries for one
        /// sender, for different ports, the first in list order supplies the slave sender used for
        /// sender-level writes.
        /// </summary>
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            slaveSender = 0;
            if (reduInfoList == null || reduInfoList.Count == 0)
            {
                return false;
            }

            var info = reduInfoList.Find(temp => temp.MasterSenderIndex == masterSender);
            if (info != null)
            {
                slaveSender = info.SlaveSenderIndex;
                return true;
            }

            return false;
        }




        /// <summary>
        /// Asks the server to open a recalculate special-packet exchange, broadcasts the
        /// recalculate value to all senders, ports and receiving cards, waits, and then ends the
        /// exchange. If the start request fails, it returns false before anything is written. The
        /// result of the end request is not checked.
        /// </summary>
        private bool SendRecaculateParameters()
        {
            bool succeed;
            int errorCode;
            //发送开始应答
            if (CommonMarsTransportOperate.SendStartRequestSpecialPacke(_serverProxy,
                    SpecialPackID.RECACULATE_PARAMS_ID,
                    SpecialPackTimeOut.RECACULATE_PARAMS,
                    out errorCode) == false)
            {
                return false;
            }
            // 170 is the value written to the recalculate register, sized to that register's
            // occupancy.
            int data = 170;
            byte[] info = new byte[TGProtocol.AddressMapping.RecaculateParameterOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out info, TGProtocol.AddressMapping.RecaculateParameterOccupancy, data);

            ushort addrH = (ushort)(TGProtocol.AddressMapping.RecaculateParameterAddr >> 16);
            ushort addrL = (ushort)TGProtocol.AddressMapping.RecaculateParameterAddr;
            //写数据
            succeed = CommonMarsTransportOperate.CommonSendCommandEx(Lct.Framework.Common.DataType.NormalData,
                                                                    _serverProxy,
                                                                    _selectedPortName,
                                                                    HostConnType.USB,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    0x01,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    addrH,
                                                                    addrL,
                                                                    SpecialPackID.RECACULATE_PARAMS_ID,
                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                    "SetRecaculateParameter",
                                                                    false,
                                                                    info,
                                                                    string.Empty, 0);
            // After a failed write it still sleeps for the full recalculate time and then sends
            // the end request, so the exchange opened above is closed before false is returned.
            if (!succeed)
            {
                Thread.Sleep(SpecialPackTimeOut.RECACULATE_PARAMS * 1000);
                SpecialPackageRequest specialPackEndReq = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                _serverProxy.SendEndRequestSpecialPacke(specialPackEndReq, out errorCode);
                return false;
            }

            // On success it waits through CustomTransform.Delay with the same recalculate time
            // scaled by 1000, as in the failure path, before sending the end request.
            CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);

            //发送结束应答
            SpecialPackageRequest specialPackReq = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
            _serverProxy.SendEndRequestSpecialPacke(specialPackReq, out errorCode);
            return true;
        }

        /// <summary>
        /// Writes a VirtualModeType, as an integer sized to the virtual enable register, to one
        /// sender.
        /// </summary>
        private bool SetHWVirtualState(byte senderIndex, VirtualModeType virtualMode)
        {
            byte[] hwVirtualMode = new byte[TGProtocol.AddressMapping.VirtualEnableOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out hwVirtualMode, TGProtocol.AddressMapping.VirtualEnableOccupancy, (int) virtualMode);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.DEVICE_TYPE_SENDER,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int) TGProtocol.AddressMapping.VirtualEnableAddr,
                "SetVirtualEnable",
                hwVirtualMode);
        }

        /// <summary>
        /// Writes a virtual map value, sized to its register, into the older virtual map register
        /// of one sender.
        /// </summary>
        private bool SetHWVirtualMap(byte senderIndex, int virtualMap)
        {
            byte[] hwVirtualMap = new byte[TGProtocol.AddressMapping.VirtualMapOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out hwVirtualMap, TGProtocol.AddressMapping.VirtualMapOccupancy, virtualMap);
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.DEVICE_TYPE_SENDER,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int) TGProtocol.AddressMapping.VirtualMapAddr,
                "SetVirtualMap",
                hwVirtualMap);
        }
        /// <summary>
        /// Writes the caller's bytes, unchanged, to the new virtual map register of one sender.
        /// SendScreenInfoToHW passes one byte, which is 0 for non-virtual screens.
        /// </summary>
        private bool SetHWVirtualMapNew(byte senderIndex, byte[] data)
        {
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.DEVICE_TYPE_SENDER,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int) TGProtocol.AddressMapping.VirtualMapAddrNew,
                "SetHWVirtualMapNew",
                data);
        }
        /// <summary>
        /// Writes the caller's bytes to the new virtual mode register of one sender. The callers
        /// pass a single subpixel-mode byte and call it only for virtual screens.
        /// </summary>
        private bool SetHWVirtualEnableNew(byte senderIndex, byte[] data)
        {
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.DEVICE_TYPE_SENDER,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                (int) TGProtocol.AddressMapping.VirtualModeAddrNew,
                "SetHWVirtualEnableNew",
                data);
        }
        /// <summary>
        /// Picks the light-mode register from the map family. The FOUR address is the default and
        /// is also used for 4I4O5S; the listed 4I3O maps use THREE, the listed 4I6O6S maps use SIX,
        /// and the listed 4I8O8S maps use EIGHT. Any other map value falls back to FOUR. For
        /// example, VirtualMap_4I8O8S_R8G1B1 writes to VirtualLightModeAddrNew_EIGHT.
        /// </summary>
        private bool SetHWVirtualLightModeNew(byte senderIndex,byte[] data,byte virtualMapNew)
        {
            int virtualModeAddrNew = (int) TGProtocol.AddressMapping.VirtualLightModeAddrNew_FOUR;
            if (virtualMapNew == (byte)VirtualMapType.VirtualMap_4I4O5S_R1G1B1)
            {
                virtualModeAddrNew = (int) TGProtocol.AddressMapping.VirtualLightModeAddrNew_FOUR;
            }
            else if (virtualMapNew == (byte)VirtualMapType.VirtualMap_4I3O_R1G1_80 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I3O_R1G1_95 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I3O_R1G1_50 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I3O_R1G1_60)
            {
                virtualModeAddrNew = (int) TGProtocol.AddressMapping.VirtualLightModeAddrNew_THREE;
            }
            else if (virtualMapNew == (byte)VirtualMapType.VirtualMap_4I6O6S_R4G1B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I6O6S_R6G1B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I6O6S_R1G4B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I6O6S_R1G6B1)
            {
                virtualModeAddrNew = (int) TGProtocol.AddressMapping.VirtualLightModeAddrNew_SIX;
            }
            else if (virtualMapNew == (byte)VirtualMapType.VirtualMap_4I8O8S_R6G1B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I8O8S_R8G1B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I8O8S_R1G6B1 ||
                virtualMapNew == (byte)VirtualMapType.VirtualMap_4I8O8S_R1G8B1)
            {
                virtualModeAddrNew = (int) TGProtocol.AddressMapping.VirtualLightModeAddrNew_EIGHT;
            }
            return CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                _selectedPortName,
                DeviceTypes.DEVICE_TYPE_SENDER,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                virtualModeAddrNew,
                "SetHWVirtualModeNew",
                data);
        }
        //设置三屏异显的区域特殊设置
        private List<DVI3DOffSet> Get3DDVIOffset(int modelId, List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            // For the listed models, builds one entry per DVI region holding that region's end
            // coordinate: Y + Height in Y when _isSend3D1600Height is set, otherwise X + Width in
            // X, with the other value left 0. A region whose DVI index is outside 0 to 4 still
            // adds an entry with both values 0. Other models get an empty list. For example, X
            // 1920 with width 1920 gives X 3840.
            List<DVI3DOffSet> dvi3DOffSetList = new List<DVI3DOffSet>();
            switch (modelId)
            {
                case 4357:
                case 4878:
                case 4365:
                case 4373:
                case 4355:
                case 4866:
                case 31558:
                case 36934:
                case 31560:
                case 36936:
                case 4876:
                case 4362:
                case 8451:
                case 8452:
                case 8453:
                case 8466:
                case 4368:
                case 4370:
                case 8477:
                case 4371:
                    for (int i = 0; i < dviRegionList.Count; i++)
                    {
                        DVI3DOffSet dvi3DOffSet = new DVI3DOffSet();
                        if (dviRegionList[i].DVIIndex == 1 || dviRegionList[i].DVIIndex == 0)
                        {
                            if (_isSend3D1600Height)
                            {
                                dvi3DOffSet.Y = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                dvi3DOffSet.X = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 2)
                        {
                            if (_isSend3D1600Height)
                            {
                                dvi3DOffSet.Y = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                dvi3DOffSet.X = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 3)
                        {
                            if (_isSend3D1600Height)
                            {
                                dvi3DOffSet.Y = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                dvi3DOffSet.X = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 4)
                        {
                            if (_isSend3D1600Height)
                            {
                                dvi3DOffSet.Y = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                dvi3DOffSet.X = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        dvi3DOffSetList.Add(dvi3DOffSet);
                    }
                    break;
                default:
                    break;
            }
            return dvi3DOffSetList;
        }
        /// <summary>
        /// Collects one end coordinate per DVI output into d1 to d4 and broadcasts them in a single
        /// write for the models in the first switch. DVI indexes 0 and 1 both fill d1, indexes
        /// above 4 are ignored, and an output with no region stays 0. If two regions share an
        /// index, the later one in the list wins. For example, regions at X 0 and 1920, each 1920
        /// wide, as DVI 1 and 2 give d1 1920 and d2 3840.
        /// </summary>
        private bool Set3DDVIOffset(int modelId,  List<SenderDVIRegionInfo> dviRegionList, List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            bool succeed = true;
            switch (modelId)
            {
                case 4357:
                case 4878:
                case 4365:
                case 4373:
                case 4355:
                case 4866:
                case 4876:
                case 4362:
                case 8451:
                case 8452:
                case 8453:
                case 8466:
                case 4368:
                case 4370:
                case 8477:
                case 4371:
                    int d1 = 0, d2 = 0, d3 = 0, d4 =0;
                    for (int i = 0; i < dviRegionList.Count; i++)
                    {
                        if (dviRegionList[i].DVIIndex == 1 || dviRegionList[i].DVIIndex == 0)
                        {
                            if (_isSend3D1600Height)
                            {
                                d1 = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                d1 = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 2)
                        {
                            if (_isSend3D1600Height)
                            {
                                d2 = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                d2 = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 3)
                        {
                            if (_isSend3D1600Height)
                            {
                                d3 = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                d3 = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                        else if (dviRegionList[i].DVIIndex == 4)
                        {
                            if (_isSend3D1600Height)
                            {
                                d4 = dviRegionList[i].Height + dviRegionList[i].Y;
                            }
                            else
                            {
                                d4 = dviRegionList[i].Width + dviRegionList[i].X;
                            }
                        }
                    }
                    // Only the models in this first list send offsets. The second switch below
                    // covers a subset of them, which also send area limits.
                    succeed = SetDviOffset(d1, d2, d3, d4);
                    break;
                default:
                    break;
            }

            // For these six models the value returned is false if either the offset or the area
            // write failed. Models in neither list send nothing and return true.
            switch (modelId)
            {
                case 4357:
                case 4878:
                case 4365:
                case 4876:
                case 4373:
                case 4866:
                    succeed = SetDviArea(screenPortAreaInfoList) && succeed;
                    break;

                default:
                    break;
            }
            return succeed;
        }

        /// <summary>
        /// Merges the area info by sender and DVI index into one bounding box each, using the
        /// smallest LoadMinX and LoadMinY and the largest LoadMaxX and LoadMaxY. The first item of
        /// a group supplies its port index and deviations. Each box is then written to that sender
        /// and port as a start point and a size.
        /// </summary>
        private bool SetDviArea(List<ScreenPortAreaInfo> screenPortAreaInfoList)
        {
            List<ScreenPortAreaInfo> dviArea = new List<ScreenPortAreaInfo>();
            foreach (var item in screenPortAreaInfoList)
            {
                ScreenPortAreaInfo dviTemp = dviArea.Find(c => c.SenderIndex == item.SenderIndex && c.DviIndex == item.DviIndex);
                if (dviTemp == null)
                {
                    dviTemp = new ScreenPortAreaInfo();
                    // CopyTo fills a new object, so widening the box later leaves the caller's
                    // list item as it was.
                    item.CopyTo(dviTemp);
                    dviArea.Add(dviTemp);
                }
                else
                {
                    dviTemp.LoadMinX = Math.Min(dviTemp.LoadMinX, item.LoadMinX);
                    dviTemp.LoadMinY = Math.Min(dviTemp.LoadMinY, item.LoadMinY);

                    dviTemp.LoadMaxX = Math.Max(dviTemp.LoadMaxX, item.LoadMaxX);
                    dviTemp.LoadMaxY = Math.Max(dviTemp.LoadMaxY, item.LoadMaxY);
                }
            }
            foreach (ScreenPortAreaInfo areaInfo in dviArea)
            {
                int ptype = 33554812;
                byte[] info = new byte[8];
                // Eight bytes, each value stored as its low byte (mod 256) then its high byte (div
                // 256). The start X and Y include the deviation, and the width and height are max
                // minus min. For example, LoadMinX 100 with DeviationX 200 gives 300, stored as
                // bytes 44 and 1.
                info[0] = (byte)((areaInfo.LoadMinX + areaInfo.DeviationX) % 256);
                info[1] = (byte)((areaInfo.LoadMinX + areaInfo.DeviationX) / 256);
                info[2] = (byte)((areaInfo.LoadMinY + areaInfo.DeviationY) % 256);
                info[3] = (byte)((areaInfo.LoadMinY + areaInfo.DeviationY) / 256);
                info[4] = (byte)((areaInfo.LoadMaxX - areaInfo.LoadMinX) % 256);
                info[5] = (byte)((areaInfo.LoadMaxX - areaInfo.LoadMinX) / 256);
                info[6] = (byte)((areaInfo.LoadMaxY - areaInfo.LoadMinY) % 256);
                info[7] = (byte)((areaInfo.LoadMaxY - areaInfo.LoadMinY) / 256);
                // Each DVI index has its own register, 10 apart: index 1 uses the base and index 3
                // adds 20. The sum is split into high and low 16-bit halves for the extended send.
                uint paType = (uint)(ptype + ((areaInfo.DviIndex - 1) * 10));
                ushort addrH = (ushort)(paType >> 16);
                ushort addrL = (ushort)paType;
                // A failed send makes this method return false at once.
                if (!CommonMarsTransportOperate.CommonSendCommandEx(Lct.Framework.Common.DataType.NormalData,
                _serverProxy,
                _selectedPortName,
                HostConnType.USB,
                areaInfo.SenderIndex,
                0,
                areaInfo.PortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                addrH,
                addrL,
                0,
                1000,
                string.Empty,
                false,
                info,
                string.Empty, 0))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Packs the four offsets as little-endian 16-bit values in the order d1 to d4 and
        /// broadcasts them to all senders, ports and receiving cards with a 1000 timeout. For
        /// example, d1 3840 gives bytes 0 and 15. Only values from 0 to 65535 fit in the two bytes.
        /// </summary>
        private bool SetDviOffset(int d1, int d2, int d3, int d4)
        {
            int simu = 33554569;
            byte[] info = new byte[8];
            info[0] = (byte)(d1 % 256); info[1] = (byte)(d1 / 256);
            info[2] = (byte)(d2 % 256); info[3] = (byte)(d2 / 256);
            info[4] = (byte)(d3 % 256); info[5] = (byte)(d3 / 256);
            info[6] = (byte)(d4 % 256); info[7] = (byte)(d4 / 256);
            ushort addrH = (ushort) ((uint)simu >> 16);
            ushort addrL = (ushort) (simu);
            return CommonMarsTransportOperate.CommonSendCommandEx(Lct.Framework.Common.DataType.NormalData,
                                                                    _serverProxy,
                                                                    _selectedPortName,
                                                                    HostConnType.USB,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    0,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    addrH,
                                                                    addrL,
                                                                    0,
                                                                    1000,
                                                                    string.Empty,
                                                                    false,
                                                                    info,
                                                                    string.Empty,0);
           
        }
        /// <summary>
        /// For each real DVI region, writes the height and real width to the region's sender, then
        /// to the slave sender paired with it at sender level. It stops at the first failure;
        /// succeed is never changed, so the only false results come from the early returns.
        /// </summary>
        private bool Set1600RealDVIInfo(List<SenderDVIRegionInfo> realDviRegionList, List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            bool succeed = true;
            for (int i = 0; i < realDviRegionList.Count; i++)
            {
                var isContainReduInfo = false;
                if (IsReduContainSender(realDviRegionList[i].SenderIndex, senderReduInfoList, out byte slaveSender))
                {
                    isContainReduInfo = true;
                }

                if (!Set1600RealDVIInfoAux(realDviRegionList[i].SenderIndex, realDviRegionList[i]))
                {
                    return false;
                }

                if (isContainReduInfo)
                {
                    if (!Set1600RealDVIInfoAux(slaveSender, realDviRegionList[i]))
                    {
                        return false;
                    }
                }
            }

            return succeed;
        }

        /// <summary>
        /// Writes the height first, then the real width, and stops if the height write fails. The
        /// real width is written as given, without the rounding to a multiple of 8 that
        /// SetDVIInfoAux applies to the DVI width.
        /// </summary>
        private bool Set1600RealDVIInfoAux(byte senderIndex, SenderDVIRegionInfo realDviRegion)
        {
            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetDviHeight = " + realDviRegion.Height.ToString());
            byte[] dviHeight = new byte[TGProtocol.AddressMapping.DviHeightOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out dviHeight, TGProtocol.AddressMapping.DviHeightOccupancy, realDviRegion.Height);
            bool succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.DviHeightAddr,
                                                                        "SetDviHeight",
                                                                        dviHeight);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("往2c, 2d地址发送实际宽度" + senderIndex.ToString() + "SetRealDviWidth = " + realDviRegion.Width.ToString());
            byte[] realDviWidth = new byte[TGProtocol.AddressMapping.RealDviWidthOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out realDviWidth, TGProtocol.AddressMapping.RealDviWidthOccupancy, realDviRegion.Width);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.RealDviWidthAddr,
                                                                        "SetRealDviWidth",
                                                                        realDviWidth);
            return succeed;
        }

        /// <summary>
        /// Follows the same master-then-slave pattern as Set1600RealDVIInfo, using SetDVIInfoAux
        /// for each region and stopping at the first failure.
        /// </summary>
        private bool SetDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            bool succeed = true;
            for (int i = 0; i < dviRegionList.Count; i++)
            {
                var isContainReduInfo = false;
               if(IsReduContainSender(dviRegionList[i].SenderIndex, senderReduInfoList, out byte slaveSender))
                {
                    isContainReduInfo = true;
                }

                if (!SetDVIInfoAux(dviRegionList[i].SenderIndex, dviRegionList[i]))
                {
                    return false;
                }

                if (isContainReduInfo)
                {
                    if (!SetDVIInfoAux(slaveSender, dviRegionList[i]))
                    {
                        return false;
                    }
                }
            }

            return succeed;
        }

        /// <summary>
        /// Writes five registers to one sender: X offset, Y offset, DVI width, height and real
        /// width. It returns false at the first failed write, so later registers keep their old
        /// values.
        /// </summary>
        private bool SetDVIInfoAux(byte senderIndex, SenderDVIRegionInfo dviRegion)
        {
            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetDviOffsetX = " + dviRegion.X.ToString());
            byte[] dviOffsetX = new byte[TGProtocol.AddressMapping.DviOffsetXOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out dviOffsetX, TGProtocol.AddressMapping.DviOffsetXOccupancy, dviRegion.X);
            bool succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.DviOffsetXAddr,
                                                                        "SetDviOffsetX",
                                                                        dviOffsetX);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetDviOffsetY = " + dviRegion.Y.ToString());
            byte[] dviOffsetY = new byte[TGProtocol.AddressMapping.DviOffsetYOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out dviOffsetY, TGProtocol.AddressMapping.DviOffsetYOccupancy, dviRegion.Y);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.DviOffsetYAddr,
                                                                        "SetDviOffsetY",
                                                                        dviOffsetY);
            if (!succeed)
            {
                return false;
            }

            // Rounds the DVI width up to a multiple of 8: 1001 becomes 1008, while 1000 stays
            // 1000.
            int iDviWidth = dviRegion.Width;
            iDviWidth = iDviWidth % 8 == 0 ? iDviWidth : ((iDviWidth / 8 + 1) * 8);
            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetDviWidth = " + iDviWidth.ToString());
            byte[] dviWidthHex = new byte[TGProtocol.AddressMapping.DviWidthOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out dviWidthHex, TGProtocol.AddressMapping.DviWidthOccupancy, iDviWidth);
            
            
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.DviWidthAddr,
                                                                        "SetDviWidth",
                                                                        dviWidthHex);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetDviHeight = " + dviRegion.Height.ToString());
            byte[] dviHeight = new byte[TGProtocol.AddressMapping.DviHeightOccupancy];
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out dviHeight, TGProtocol.AddressMapping.DviHeightOccupancy, dviRegion.Height);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.DviHeightAddr,
                                                                        "SetDviHeight",
                                                                        dviHeight);
            if (!succeed)
            {
                return false;
            }

            Log.SystemLogCtrl.Info("设置发送卡" + senderIndex.ToString() + "的SetRealDviWidth = " + iDviWidth.ToString());
            byte[] realDviWidth = new byte[TGProtocol.AddressMapping.RealDviWidthOccupancy];
           
            // The real width register receives the region's unrounded width, for example 1001 when
            // the DVI width register got 1008.
            Lct.Framework.Global.Global.PatchDataWithoutUnLockCodes(out realDviWidth, TGProtocol.AddressMapping.RealDviWidthOccupancy, dviRegion.Width);
            succeed = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                                                                        _selectedPortName,
                                                                        DeviceTypes.DEVICE_TYPE_SENDER,
                                                                        new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0 },
                                                                        (int)TGProtocol.AddressMapping.RealDviWidthAddr,
                                                                        "SetRealDviWidth",
                                                                        realDviWidth);
            return succeed;
        }

        /// <summary>
        /// Resizes the DVI regions from the video screens, changing dviRegionList in place, then
        /// writes them as SetDVIInfo does. It returns false only if an exception escapes the resize
        /// step.
        /// </summary>
        private bool SetVideoDVIInfo(List<SenderDVIRegionInfo> dviRegionList, List<SenderRedundancyInfo> senderReduInfoList, List<ILEDDisplayInfo> screenInfoList)
        {
            try
            {
                ResetDviRegionList(dviRegionList, screenInfoList);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }

            return SetDVIInfo(dviRegionList, senderReduInfoList);
        }


        /// <summary>
        /// For each StandardLEDDisplayInfo, computes a size from the furthest edges of its scanner
        /// regions minus the screen origin and records which senders it uses; other screen types
        /// add nothing. For example, regions ending at Y 768 and X 1920 on a screen at (0, 256)
        /// give height 512 and width 1920. An exception, such as Max on a screen with no scanner
        /// regions, is logged and the remaining updates are skipped.
        /// </summary>
        private void ResetDviRegionList(List<SenderDVIRegionInfo> dviRegionList, List<ILEDDisplayInfo> screenInfoList)
        {
            try
            {
                List<VideoDVISize> videoDVISizes = new List<VideoDVISize>();
                screenInfoList.ForEach(screen =>
                {
                    if (screen is SimpleLEDDisplayInfo)
                    {
                    }
                    else if (screen is StandardLEDDisplayInfo)
                    {
                        StandardLEDDisplayInfo videoScreen = screen as StandardLEDDisplayInfo;
                        if (videoScreen != null)
                        {
                            ushort height = (ushort)(videoScreen.ScannerRegionList.Max(w => w.Y + w.Height) - videoScreen.Y);
                            ushort width = (ushort)(videoScreen.ScannerRegionList.Max(w => w.X + w.Width) - videoScreen.X);
                            VideoDVISize cell = new VideoDVISize(height, width);
                            // The sender list can repeat a sender once per scanner region.
                            // Contains below behaves the same with duplicates.
                            cell.Senders = videoScreen.ScannerRegionList.Select(w => w.SenderIndex).ToList();
                            videoDVISizes.Add(cell);
                        }
                    }
                    else
                    {
                    }
                });
                // Each DVI region takes the largest height and width among the video screens that
                // use its sender. If no such screen exists, the region keeps its size.
                dviRegionList.ForEach(sender =>
                {
                    var temp = videoDVISizes.FindAll(w => w.Senders.Contains(sender.SenderIndex));
                    if (temp.Count == 0)
                    {
                        return;
                    }
                    sender.Height = temp.Max(w => w.Height);
                    sender.Width = temp.Max(w => w.Width);
                });
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Holds the size of one standard screen and every sender index its scanner regions use.
        /// Height and width are 16-bit, so the computed sizes are cast to ushort when an instance
        /// is built.
        /// </summary>
        private class VideoDVISize
        {
            public ushort Height;
            public ushort Width;
            public List<byte> Senders = new List<byte>();
            public VideoDVISize(ushort height, ushort width)
            {
                this.Height = height;
                this.Width = width;
            }
        }

        /// <summary>
        /// Holds one DVI output's end coordinate for Get3DDVIOffset; each entry sets at most one of
        /// X and Y.
        /// </summary>
        private class DVI3DOffSet
        {
            public int X
            {
                get;
                set;
            }
            public int Y
            {
                get;
                set;
            }
        }
    }
}
