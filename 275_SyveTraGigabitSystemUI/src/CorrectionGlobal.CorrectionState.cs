using GammaCoreProcess;
using Newtonsoft.Json;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class CorrectionGlobal
    {
        /// <summary>
        /// The coefficient save commands differ only in register, tag and payload. When isLast is
        /// set, the tag gets the _Complete suffix so that the final board of a batch can be
        /// recognised.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CoefFlash.cs holds fuller
        internal static bool SaveMultiLayerCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x010000B0, isLast ? String.Format("SaveMultiLayerCorrectionCoefsToFlash_Complete") : String.Format("SaveMultiLayerCorrectionCoefsToFlash"), new byte[] { 0 });
        }

        internal static bool SaveCommonCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x01000004, isLast ? String.Format("SaveCommonCorrectionCoefsToFlash_Complete") : String.Format("SaveCommonCorrectionCoefsToFlash"), new byte[] { 0 });
        }

        internal static bool SaveLowlumCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                            0x010000A4, isLast ? String.Format("SaveLowlumCorrectionCoefsToFlash_Complete") : String.Format("SaveLowlumCorrectionCoefsToFlash"), new byte[] { 1 });
        }

        internal static bool SaveMultiLayerCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                            0x010000B9, isLast ? String.Format("SaveMultiLayerCorrectionCoefsToFlash_Module_Complete") : String.Format("SaveMultiLayerCorrectionCoefsToFlash_Module"), new byte[] { 0 });
        }

        internal static bool SaveCommonCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                            0x01000005, isLast ? String.Format("SaveCommonCorrectionCoefsToFlash_Module_Complete") : String.Format("SaveCommonCorrectionCoefsToFlash_Module"), new byte[] { 0 });
        }

        /// <summary>
        /// This uses the same register as SaveCommonCorrectionCoefsToFlash_Module. Only the payload
        /// byte (5 rather than 0) and the tag set it apart.
        /// </summary>
        internal static bool SaveLowlumCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                            0x01000005, isLast ? String.Format("SaveLowlumCorrectionCoefsToFlash_Module_Complete") : String.Format("SaveLowlumCorrectionCoefsToFlash_Module"), new byte[] { 5 });
        }

        internal static bool OpenLowlumEnable(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                            0x01000018, isLast ? String.Format("OpenLowlumEnable_Complete") : String.Format("OpenLowlumEnable"), new byte[1]);
        }

        internal static bool SaveSwitchToHW(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            bool res = false;
            // The event turns the asynchronous request into a blocking call. It is released either
            // by the completion callback or, when the send is refused, straight away below.
            // Without that second Set, WaitOne would hang. The same pattern is used by each sender
            // method in this file.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData request = null;
            string strTag = isLast ? String.Format("SetParameterStore2SpiFlash_Complete") : String.Format("SetParameterStore2SpiFlash");

            request = TGProtocolParser.SetParameterStore2SpiFlash(commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, (byte)1, null, new CompletePackageRequestEventHandler((sender, readResult) =>
            {
                res = IsCompleteOK(readResult.Request);
                locker.Set();
            }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            // This waits without a timeout. It relies on the completion callback always firing
            // once a request has been accepted.
            locker.WaitOne();
            return res;
        }
#endif

        /// <summary>
        /// Writes one state byte to every scan board on the given port, using the broadcast scanner
        /// address.
        /// </summary>
        internal static bool SetCorrectionStateByteToHW(ILCTServerBaseProxy serverProxy, String commPort, byte senderIndex, byte portIndex, byte stateByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = stateByte;
            ushort funcCode = 0x200;
            ushort cmdCode = 0x51;

            PackageRequestWriteData request = new PackageRequestWriteData(commPort, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                senderIndex, 1, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, funcCode, cmdCode, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionStateByteToHW", false, data, data.Length, null,
                 new CompletePackageRequestEventHandler((sender, readResult) =>
                 {
                     res = IsCompleteOK(readResult.Request);
                     locker.Set();
                 }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// Returns 0xff when the read fails, times out or throws. Callers can therefore tell an
        /// unread state from any value the card actually returned.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CoefFlash.cs holds fuller
        internal static byte ReadCorrectionStateByte(ILCTServerBaseProxy serverProxy, String selectedPortName, ILEDDisplayInfo ledInfo)
        {
            byte res = 0xff;
            // The target board is chosen in order: a live scanner first, then the first board in
            // the display list, then position 0/0/0.
            ScanBoardPosition pos = new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 };
            try
            {
                var model = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (null != model)
                {
                    pos = new ScanBoardPosition { SenderIndex = model.Sender, PortIndex = model.Port, ScanBdIndex = model.Scanner };
                }
                else
                {
                    if (null != ledInfo)
                    {
                        ScanBoardRegionInfo RegionInfo;
                        ledInfo.GetFirstScanBoardInList(out RegionInfo);
                        if (null != RegionInfo)
                        {
                            pos = new ScanBoardPosition { SenderIndex = RegionInfo.SenderIndex, PortIndex = RegionInfo.PortIndex, ScanBdIndex = RegionInfo.ConnectIndex };
                        }
                    }
                }
                AutoResetEvent locker = new AutoResetEvent(false);
                PackageRequestReadData request = TGProtocolParser.ReadCorrectionState(selectedPortName, (Byte)pos.SenderIndex, (Byte)pos.PortIndex, (UInt16)pos.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "ReadCorrectionState", null,
                    new CompletePackageRequestEventHandler((sender, readResult) =>
                    {
                        if (IsCompleteOK(readResult.Request))
                            res = ((readResult.Request) as PackageRequestReadData).Data[0];
                        locker.Set();
                    }));

                if (!serverProxy.SendRequestReadData(request))
                    locker.Set();
                locker.WaitOne();
            }
            catch (Exception exception)
            {
                // Exceptions are logged and swallowed, and the method falls through to return
                // 0xff.
                SystemLogCtrl.Error(exception.Message);
            }
            return res;
        }

        /// <summary>
        /// Splits the 32-bit register address into high and low 16-bit halves. For example,
        /// 0x0123ABCD gives AddrHi 0x0123 and AddrLo 0xABCD.
        /// </summary>
        internal static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, String selectedPortName, ScanBoardRegionInfo scanBoardRegionInfo, ReceiveType type, int addr)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            UInt16 AddrHi = (ushort)((addr & 0xFFFF0000) >> 16);
            UInt16 AddrLo = (ushort)(addr & 0xFFFF);
            byte[] value = new byte[1];
            // Prepare writes 0x05. Every other receive type writes 0x00.
            if (type.Equals(ReceiveType.Prepare))
            {
                value[0] = 0x05;
            }
            else
            {
                value[0] = 0x00;
            }

            PackageRequestWriteData request = new PackageRequestWriteData(selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                scanBoardRegionInfo.SenderIndex, 1, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                AddrHi, AddrLo, (byte)0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDown" + type.ToString() + "ReceiveCmd", false, value, 1, null,
                 new CompletePackageRequestEventHandler((sender, readResult) =>
                 {
                     res = IsCompleteOK(readResult.Request);
                     locker.Set();
                 }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        internal static bool SetLayerFlagOpen(ILCTServerBaseProxy serverProxy, String selectedPortName, ScanBoardPosition scanBoardPosition, int addr, byte[] data)
        {
            return CommonMarsTransportOperate.CommonSendCommand(serverProxy,
                selectedPortName,
                DeviceTypes.LedDisplayInfo,
                scanBoardPosition, addr, "SetFlagOpen", data);
        }

        /// <summary>
        /// Addressed to the sending card itself: port 0 and scanner 0, with a 0x200/0x1E9 register
        /// write.
        /// </summary>
        internal static bool SetSenderSpeedUpUpload(ILCTServerBaseProxy serverProxy, String commPort, byte addr, byte stateByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = stateByte;
            ushort funcCode = 0x200;
            ushort cmdCode = 0x1E9;

            PackageRequestWriteData request = new PackageRequestWriteData(commPort, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                addr, 0, 0, 0x0, funcCode, cmdCode, (byte)0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, false, data, data.Length, null,
                 new CompletePackageRequestEventHandler((sender, readResult) =>
                 {
                     res = IsCompleteOK(readResult.Request);
                     locker.Set();
                 }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }
        internal static bool SetSenderFlagEnableAccelerate(ILCTServerBaseProxy serverProxy, String commPort, byte addr, bool isOpen)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData request = TGProtocolParser.SetFlagEnableAccelerate(commPort, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, false, isOpen, null,
                new CompletePackageRequestEventHandler((sender, readResult) =>
                {
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        internal static bool SetSoftwareAccelerateFlag(ILCTServerBaseProxy serverProxy, String commPort, byte senderIndex, byte portIndex, UInt16 scannerIndex)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData request = TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(commPort, senderIndex, portIndex, scannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, true, false, null,
                new CompletePackageRequestEventHandler((sender, readResult) =>
                {
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();
                }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// Broadcasts the update value to every scan board behind one sender port. The overload
        /// below targets a single board instead.
        /// </summary>
        internal static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, String commPort, ScreenPortAddrInfo screenPortAddrInfo, byte valueByte)
        {

            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = valueByte;
            PackageRequestWriteData request = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, screenPortAddrInfo.SenderIndex, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, false, valueByte, null,
                new CompletePackageRequestEventHandler((sender, readResult) =>
                {
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        internal static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, String commPort, ScanBoardRegionInfo scanBoardRegionInfo, byte valueByte)
        {

            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The data array is not used; valueByte is passed to the parser directly.
            byte[] data = new byte[1];
            data[0] = valueByte;
            PackageRequestWriteData request = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, String.Empty, false, valueByte, null,
                new CompletePackageRequestEventHandler((sender, readResult) =>
                {
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                }));

            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// exArgs[0] must be a uint[] of per-layer gray scales and exArgs[1] a byte[] of intervals
        /// with at least as many entries. A wrong type throws InvalidCastException.
        /// </summary>
        internal static bool UploadGaryInfo(ILCTServerBaseProxy serverProxy, String commPort, Byte senderIndex, Byte portIndex, UInt16 scanBdIndex, bool isLast, params object[] exArgs)
        {
            uint[] grayScaleLists = (uint[])exArgs[0];
            byte[] intervalLists = (byte[])exArgs[1];
            int layerCount = GetMultiLayerCorrectionLayerCount(grayScaleLists);
            // The address tables cover at most four layers. A layer count of zero or more than
            // four is rejected before anything is sent.
            if (layerCount > 4 || layerCount == 0)
            {
                return false;
            }

            // All gray-scale values are written before any interval. The first failed write
            // returns false and leaves the earlier layers already written.
            for (int i = 0; i < layerCount; i++)
            {
                uint grayScaleList = grayScaleLists[i];
                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                                    CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS[i], (isLast ? String.Format("UploadGrayScaleList_Complete") : String.Format("UploadGrayScaleList")),
                                    CommonHelper.UintToBytes(grayScaleList)))
                {
                    return false;
                }
            }

            for (int i = 0; i < layerCount; i++)
            {
                byte intervalLis = intervalLists[i];

                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                                    CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS[i], (isLast ? String.Format("UploadGrayScaleInterval_Complete") : String.Format("UploadGrayScaleInterval")),
                                    new byte[] { intervalLis }))
                {
                    return false;
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// 设置遮挡状态
        /// </summary>
        public static PackageRequestWriteData SetMaskOpreation(string portName, byte Sender, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, byte[] data, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {

            UInt16 register = 0x100;
            UInt16 addr = 0xB5;

            // The 0x100/0xB5 register pair is the target. The full data array is sent as given,
            // and a null data throws here through data.Length.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, SystemAddress.TERMINAL_DEVICE_ADDRESS, Sender,
                1, portAddr, scanBoardAddr, register, addr, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }

        public static PackageRequestWriteData SetSender_ImageEnState(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            byte info,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 register = 0x283;
            UInt16 dataAddr = 0x05;

            byte[] message = new byte[1];
            message[0] = info;

            // Sender-level write with port and scanner both zero, carrying a single info byte to
            // register 0x283, address 0x05.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, SystemAddress.TERMINAL_DEVICE_ADDRESS, addr,
                 0, 0x0, 0x0, register, dataAddr, 0, timeout, tag, bBroadcast, message, message.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }



        /// <summary>
        /// Runs one effect switch on every sending card of the screen. Type 0 is gray coefficients,
        /// 1 is the color matrix, 3 is the high-bit gamma path and 5 is the 18-bit switch. Types 2
        /// and 4 return true with nothing sent, and any other type returns false. An empty sender
        /// list returns false before anything is sent.
        /// </summary>
        internal static bool SetEffectSwitch(ILCTServerBaseProxy serverProxy, int type, bool isopen, String selectedPortName, ILEDDisplayInfo ledInfo, LastGammaBright lastInfoList, bool IsSupport18BitGamma, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            bool res = false;
            List<ScreenSenderAddrInfo> senderInfoList;
            ledInfo.GetScreenSenderAddrInfo(out senderInfoList);
            if (senderInfoList.Count < 1)
            {
                return false;
            }
            AutoResetEvent waitEvent = new AutoResetEvent(false);

            for (int i = 0; i < senderInfoList.Count; i++)
            {
                CompletePackageRequestEventHandler recvEvent = new CompletePackageRequestEventHandler((sender, e) =>
                {
                    // Success needs all three conditions: the package built, the port transfer
                    // succeeded, and the ack code is zero. Any one of them failing makes the
                    // switch report false.
                    res = (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.AckCode == 0);
                    waitEvent.Set();
                });
                if (type == 0)
                {
                    PackageRequestWriteData requestWriteData = TGProtocolParser.SetGrayCoefficientEN(selectedPortName, senderInfoList[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty,
                        (byte)(isopen == true ? 0x03 : 0x00), false, null, recvEvent);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else if (type == 1)
                {
                    PackageRequestWriteData requestWriteData = TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, senderInfoList[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, isopen, null, recvEvent);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else if (type == 2)
                {
                    return true;
                }
                else if (type == 3)
                {
                    // The type 3 path is synchronous and returns on the first sender that fails.
                    // Senders earlier in the list may already be switched by then.
                    res = XbitSwitchStatue(serverProxy, senderInfoList[i], lastInfoList, selectedPortName, isopen, IsSupport18BitGamma, scanBoardRegionInfo, ledInfo);
                    if (!res)
                    {
                        return false;
                    }
                }
                else if (type == 4)
                {
                    return true;
                }
                else if (type == 5)
                {
                    // This branch is synchronous and returns on the first sender that fails.
                    // Senders earlier in the list may already be switched by then.
                    res = SetEighteenBitSwitch(serverProxy, selectedPortName, senderInfoList[i], isopen);
                    if (!res)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // For types 0 and 1, the method waits on each sender's reply and returns false on
                // the first failure. Types 3 and 5 are checked in their own branches.
                if (type != 3 && type != 5)
                {
                    // The wait is limited to 2000 ms. A missing reply gives false rather than
                    // blocking the caller, which is why the result of SendRequestWriteData is not
                    // checked above.
                    if (waitEvent.WaitOne(2000, false) == true)
                    {
                        if (!res)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            return res;
        }

        /// <summary>
        /// This turns high-bit output on or off for one sending card. Opening first builds and
        /// uploads the gamma tables, then the gray bit and the scanner bit, and sets the switch
        /// last, so the switch never goes on before its tables are in place. Closing only restores
        /// the scanner gray depth and clears the switch.
        /// </summary>
        private static bool XbitSwitchStatue(ILCTServerBaseProxy serverProxy, ScreenSenderAddrInfo screenSenderAddrInfo, LastGammaBright lastInfoList, String commPort, bool isopen, bool IsSupport18BitGamma, ScanBoardRegionInfo scanBoardRegionInfo, ILEDDisplayInfo ledInfo)
        {
            if (isopen == true)
            {
                int[] gammaTable = null;
                // The chip-aware 18-bit gamma is tried first. If it fails, a generic curve is
                // calculated and logged, so a table is always produced before upload.
                if (!GammaDealCore.OnlineCorrectSend18bit(out gammaTable, lastInfoList?.ScanBdProp, IsSupport18BitGamma))
                {
                    SystemLogCtrl.Info("新方法获取gamma失败");
                    GammaFileCreator.CountGammaCurve(out gammaTable);
                    SystemLogCtrl.Info("gamma表：" + PrintGammaTable(gammaTable));
                }

                byte[] bgGammaTable = GetGammaTable(gammaTable);
                byte[] egGammaTable = GetExtendGammaTable(gammaTable);

                // The connect address is refreshed before ScanBdProp is copied, so the copy
                // reflects the board that is currently reachable.
                GetConnectAddr(serverProxy, commPort, ledInfo, ref lastInfoList);

                var info = new ScanBoardProperty();
                // The calculation works on a copy. That way UpdateParameters and the capability
                // factory can adjust GrayDepth and other fields without changing the cached
                // lastInfoList.
                lastInfoList.ScanBdProp.CopyTo(info);

                var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(info.StandardLedModuleProp.DriverChipType);
                if (chipInfo != null)
                {
                    if (chipInfo.ScanBdCap != null)
                    {
                        chipInfo.ScanBdCap.UpdateParameters(info, _senderProp.FieldRate);
                    }
                }
                else
                {
                    ScanBoardCapabilityFactory.GetScanBoardCapability(ref info, _senderProp);
                }
                ChipType chip = ChipType.Unknown;
                if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != null)
                {
                    chip = lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType;
                }
                // The chip type is read from the uncopied lastInfoList and falls back to Unknown.
                // The gray depth is read from the adjusted copy.
                byte grayBit = CustomTransform.GetChipGrayBit(chip, info.GrayDepth);

                // The calls chain with && so that they stop at the first failure. The order
                // matters: gamma, then gray bit, then scanner bit, then the switch.
                return SetGamma(serverProxy, commPort, screenSenderAddrInfo, bgGammaTable, egGammaTable, IsSupport18BitGamma) &&
                   SetGrayBit(serverProxy, commPort, screenSenderAddrInfo) &&
                   SetScannerxBit1d9(serverProxy, commPort, screenSenderAddrInfo, grayBit) &&
                   SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen);
            }
            else
            {
                bool isSuccess = true;
                // When no gray depth is known, the scanner step is skipped and the switch is still
                // cleared.
                if (lastInfoList?.ScanBdProp?.GrayDepth != null)
                {
                    if (!SetScannerxBit1d9(serverProxy, commPort, screenSenderAddrInfo, lastInfoList.ScanBdProp.GrayDepth))
                        isSuccess = false;
                }
                return (isSuccess && SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen));
            }
        }
        /// <summary>
        /// Builds a readable log dump. A null or empty table returns a fixed message instead of
        /// throwing.
        /// </summary>
        public static string PrintGammaTable(int[] gammaTable)
        {
            if (gammaTable == null || gammaTable.Length == 0)
            {
                return "Gamma表为空！！！";
            }
            StringBuilder sb = new StringBuilder("\n");
            for (int i = 0; i < gammaTable.Length; i++)
            {
                sb.Append(gammaTable[i]).Append(" ");
                // The i != 0 check skips a break after the first value. The first line therefore
                // holds eleven values (indices 0 to 10) and every later line ten.
                if (i != 0 && i % 10 == 0)
                {
                    sb.Append("\n");
                }
            }
            return sb.ToString();
        }
    }
}
