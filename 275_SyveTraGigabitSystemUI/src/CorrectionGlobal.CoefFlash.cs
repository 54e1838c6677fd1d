using System;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal partial class CorrectionGlobal
    {
        #region Sender
        /// <summary>
        /// Asks one receiving card to erase and reload its self-adaption coefficients by writing
        /// 0x01 through the scanner address mapping. The tag is empty, so isLast does not change
        /// the request.
        /// </summary>
        internal static bool ReloadSelfAdaptionCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            LCT.Utils.Models.ScanBoardPositionNew position = new LCT.Utils.Models.ScanBoardPositionNew
            {
                SelectedPortName = commPort,
                SenderIndex = senderIndex,
                PortIndex = portIndex,
                ScanBdIndex = scanBdIndex
            };
            return LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, position,
                LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_SelfAdaEraseReloadCoefAddr,
                string.Empty, new byte[] {0x01});
        }

        /// <summary>
        /// The erase, reload and save commands below all follow one pattern. Each sends the same
        /// address and payload to every board, and isLast only switches the tag to its "_Complete"
        /// form.
        /// </summary>
        internal static bool EraseCommonCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int) AddressMapping.CoefficientInSpiFlashEraseAddr,
                isLast ? "SetCommonCorrectionCoefsErase_Complete" : "SetCommonCorrectionCoefsErase", new byte[]{0x00});
        }

        internal static bool ReloadCommonCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int) AddressMapping.CoefficientReloadFromSpiFlashAddr,
                isLast ? "ReloadCommonCorrectionCoefs_Complete" : "ReloadCommonCorrectionCoefs", new byte[]{0x00});
        }

        internal static bool ReloadMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x10000B1,
                isLast ? "SetMultiLayerCorrectionCoefsReload_Complete" : "SetMultiLayerCorrectionCoefsReload", new byte[]{0x00});
        }

        /// <summary>
        /// Like the self-adaption reload, this goes through the scanner mapping with payload 0x01
        /// and an empty tag, so isLast does not change the request.
        /// </summary>
        internal static bool SaveDynamicCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            LCT.Utils.Models.ScanBoardPositionNew position = new LCT.Utils.Models.ScanBoardPositionNew()
            {
                SelectedPortName = commPort,
                SenderIndex = senderIndex,
                PortIndex = portIndex,
                ScanBdIndex = scanBdIndex
            };
            return LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, position,
                LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_Dynamic_SolidifyCoefAddr,
                string.Empty, new byte[] {0x01});
        }

        internal static bool SaveMultiLayerCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x10000B0,
                isLast ? "SaveMultiLayerCorrectionCoefsToFlash_Complete" : "SaveMultiLayerCorrectionCoefsToFlash", new byte[]{0x00});
        }

        internal static bool SaveCommonCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x1000004,
                isLast ? "SaveCommonCorrectionCoefsToFlash_Complete" : "SaveCommonCorrectionCoefsToFlash", new byte[]{0x00});
        }

        /// <summary>
        /// Unlike the other flash saves, the low-brightness save writes 0x01 rather than 0x00.
        /// </summary>
        internal static bool SaveLowlumCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x10000A4,
                isLast ? "SaveLowlumCorrectionCoefsToFlash_Complete" : "SaveLowlumCorrectionCoefsToFlash", new byte[]{0x01});
        }

        internal static bool SaveMultiLayerCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x10000B9,
                isLast ? "SaveMultiLayerCorrectionCoefsToFlash_Module_Complete" : "SaveMultiLayerCorrectionCoefsToFlash_Module", new byte[]{0x00});
        }

        internal static bool SaveCommonCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x1000005,
                isLast ? "SaveCommonCorrectionCoefsToFlash_Module_Complete" : "SaveCommonCorrectionCoefsToFlash_Module", new byte[]{0x00});
        }

        /// <summary>
        /// Shares address 0x1000005 with SaveCommonCorrectionCoefsToFlash_Module. Only the payload
        /// (0x05 here, 0x00 there) tells the two requests apart.
        /// </summary>
        internal static bool SaveLowlumCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x1000005,
                isLast ? "SaveLowlumCorrectionCoefsToFlash_Module_Complete" : "SaveLowlumCorrectionCoefsToFlash_Module", new byte[]{0x05});
        }

        internal static bool OpenLowlumEnable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                0x1000018,
                isLast ? "OpenLowlumEnable_Complete" : "OpenLowlumEnable", new byte[]{0x00});
        }

        /// <summary>
        /// 从模组中读数据
        /// </summary>
        internal static byte[] ReadModuleFlash(ILCTServerBaseProxy serverProxy, string commPort, 
            ScanBoardPosition scan, int add, string tag, int replyLen)
        {
            // The indices are narrowed with casts, which wrap in an unchecked context. For
            // example, a SenderIndex of 256 becomes 0.
            return CommonReceiveCommand(serverProxy, commPort,
                (byte)scan.SenderIndex, (byte)scan.PortIndex, (ushort)scan.ScanBdIndex, add, 
                tag, replyLen);
        }
        #endregion

        #region Scan
        /// <summary>
        /// Blocks the calling thread until the reply callback or the refused-send branch signals.
        /// The wait itself has no timeout; the request carries its own timeout value.
        /// </summary>
        internal static bool SaveSwitchToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            string tag = isLast ? "SetParameterStore2SpiFlash_Complete" : "SetParameterStore2SpiFlash";
            PackageRequestWriteData request = null;
            request = TGProtocolParser.SetParameterStore2SpiFlash(commPort, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, 1, null, (sender, readResult) =>
                    {
                        PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                        // Stored on the reply path. res is read only after WaitOne returns, so the
                        // caller sees this value.
                        res = IsCompleteOK(readResult.Request);
                        locker.Set();
                    });

            // When the request is not accepted, signal here so that WaitOne below does not depend
            // on a reply callback.
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// Broadcasts one state byte to every receiving card on the port, at register base 0x200
        /// offset 0x51.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CorrectionState.cs holds fuller
        internal static bool SetCorrectionStateByteToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
          byte stateByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] stateBytes = new byte[] { stateByte };
            ushort mainCorrectAddrBegin = 0x200;
            ushort mainCorrectAddrOffset = 0x51;
            PackageRequestWriteData request = new PackageRequestWriteData(commPort, 254, senderIndex, 1, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                mainCorrectAddrBegin, mainCorrectAddrOffset, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionStateByteToHW", false, stateBytes, stateBytes.Length,
                null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }
#endif

        /// <summary>
        /// Returns 0xff when the send is refused, the reply is not OK, or an exception is thrown. A
        /// returned 0xff therefore also covers the case where the state is unknown.
        /// </summary>
        internal static byte ReadCorrectionStateByte(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            byte res = 0xff;
            try
            {
                // The board choice falls back in this order: an alive scanner from polling, then
                // the first board listed in ledInfo, then sender 0, port 0, board 0.
                ScanBoardPosition tmpScan = new ScanBoardPosition()
                {
                    SenderIndex = 0,
                    PortIndex = 0,
                    ScanBdIndex = 0
                };
                PollingScannerRegisterAccessor.PackInfo pack = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (pack != null)
                {
                    tmpScan = new ScanBoardPosition()
                    {
                        SenderIndex = pack.Sender,
                        PortIndex = pack.Port,
                        ScanBdIndex = pack.Scanner
                    };
                }
                else
                {
                    if (ledInfo != null)
                    {
                        ScanBoardRegionInfo scan;
                        ledInfo.GetFirstScanBoardInList(out scan);
                        if (scan != null)
                        {
                            tmpScan = new ScanBoardPosition()
                            {
                                SenderIndex = scan.SenderIndex,
                                PortIndex = scan.PortIndex,
                                ScanBdIndex = scan.ConnectIndex
                            };
                        }
                    }
                }
                AutoResetEvent locker = new AutoResetEvent(false);
                PackageRequestReadData request = TGProtocolParser.ReadCorrectionState(selectedPortName, (byte)tmpScan.SenderIndex,
                    (byte)tmpScan.PortIndex, (ushort)tmpScan.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "ReadCorrectionState", null, (sender, readResult) =>
                    {
                        PackageRequestReadData packageReadRequest = readResult.Request as PackageRequestReadData;
                        // Data[0] is read only after a successful reply; otherwise res keeps 0xff.
                        if (IsCompleteOK(readResult.Request))
                            res = (readResult.Request as PackageRequestReadData).Data[0];
                        locker.Set();
                    });
                // If the request is refused, release the wait here so the method returns the 0xff
                // default.
                if (!serverProxy.SendRequestReadData(request))
                {
                    locker.Set();
                }
                locker.WaitOne();
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller still receives 0xff.
                Log.SystemLogCtrl.Error(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Returns null for a null ledInfo, an empty port name, or an exception. Otherwise it
        /// returns whatever ReceiveCommandByScanner yields for len bytes at addr.
        /// </summary>
        internal static byte[] ReadLowInfoFromScan(ILCTServerBaseProxy serverProxy,
            string selectedPortName, ILEDDisplayInfo ledInfo, uint addr, int len, string tag)
        {
            try
            {
                // This check must stay before the fallback below, which calls ledInfo without its
                // own null test.
                if (ledInfo == null || string.IsNullOrEmpty(selectedPortName))
                    return null;

                LCT.Utils.Models.ScanBoardPositionNew tmpScan = new LCT.Utils.Models.ScanBoardPositionNew()
                {
                    SenderIndex = 0,
                    PortIndex = 0,
                    ScanBdIndex = 0
                };

                PollingScannerRegisterAccessor.PackInfo pack = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (pack != null)
                {
                    tmpScan = new LCT.Utils.Models.ScanBoardPositionNew()
                    {
                        SenderIndex = pack.Sender,
                        PortIndex = pack.Port,
                        ScanBdIndex = pack.Scanner
                    };

                }
                else
                {
                    ScanBoardRegionInfo scan;
                    ledInfo.GetFirstScanBoardInList(out scan);
                    if (scan != null)
                    {
                        tmpScan = new LCT.Utils.Models.ScanBoardPositionNew()
                        {
                            SenderIndex = scan.SenderIndex,
                            PortIndex = scan.PortIndex,
                            ScanBdIndex = scan.ConnectIndex
                        };
                    }
                }

                // The port name is set after the board is chosen, because every branch above
                // builds a fresh position without it.
                tmpScan.SelectedPortName = selectedPortName;
                Log.SystemLogCtrl.Info("ReadLowInfoFromScan--SelectedPortName："+ tmpScan.SelectedPortName + "，SenderIndex：" + tmpScan.SenderIndex.ToString()
                    + "，PortIndex：" + tmpScan.PortIndex.ToString() + "，ScanBdIndex：" + tmpScan.ScanBdIndex.ToString());

                return LCT.DataManager.TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, tmpScan,
                    addr, tag, len);
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error(ex.Message);
            }
            return null;
        }

        internal static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy,
            string selectedPortName, ScanBoardRegionInfo scanBoardRegionInfo, ReceiveType type,
            int addr)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            // Splits the 32-bit register address into a base and an offset. For example, 0x10000A4
            // gives addrh 0x0100 and addrl 0x00A4.
            ushort addrh = (ushort)((addr & 0xffff0000) >> 16);//寄存器的地址高16位
            ushort addrl = (ushort)(addr & 0x0000ffff);//寄存器的地址低16位

            // Prepare writes 5, and every other ReceiveType writes 0.
            byte[] stateBytes = new byte[] { 0 };
            if (type.Equals(ReceiveType.Prepare))
            {
                stateBytes = new byte[] { 5 };
            }
            // The tag embeds the type name; for example, Prepare gives
            // "SendDownPrepareReceiveCmd".
            PackageRequestWriteData request = new PackageRequestWriteData(selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                scanBoardRegionInfo.SenderIndex, (byte)DeviceTypes.Scanner, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                addrh, addrl, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Format("SendDown{0}ReceiveCmd", type), false, stateBytes, 1,
                null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 开启层使能标志位
        /// </summary>
        internal static bool SetLayerFlagOpen(ILCTServerBaseProxy serverProxy,
            string selectedPortName, ScanBoardPosition scanBoardPosition, int addr, byte[] data)
        {
            // Sends to the scanner at the given position with the fixed tag "SetFlagOpen". The
            // data bytes are passed as given.
            bool res = CommonMarsTransportOperate.CommonSendCommand(serverProxy,
                selectedPortName,
                DeviceTypes.Scanner,
                scanBoardPosition, addr,
                "SetFlagOpen",
                data);
            return res;
        }
        #endregion

        #region Sender
        /// <summary>
        /// 加急数据上传
        /// </summary>
        internal static bool SetSenderSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort,
          byte addr, byte stateByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] stateBytes = new byte[] { stateByte };
            // Sender register base 0x200 offset 0x1E9. Board style, port and scanner are all 0
            // because the request goes to the sender at addr.
            ushort sendAddrBegin = 0x200;
            ushort sendAddrOffset = 0x1E9;
            PackageRequestWriteData request = new PackageRequestWriteData(commPort, 254, addr, 0, 0, 0,
                sendAddrBegin, sendAddrOffset, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty,
                false, stateBytes, stateBytes.Length, null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        internal static bool SetSenderFlagEnableAccelerate(ILCTServerBaseProxy serverProxy, string commPort,
          byte addr, bool isOpen)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            // isOpen is passed straight to the parser, and the tag is empty.
            PackageRequestWriteData request = TGProtocolParser.SetFlagEnableAccelerate(commPort,
                addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, isOpen,
                null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }
        internal static bool SetSoftwareAccelerateFlag(ILCTServerBaseProxy serverProxy, string commPort,
          byte senderIndex, byte portIndex, ushort scannerIndex)
        {
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Targets one receiving card by sender, port and scanner index. The tag is empty, so
            // replies cannot be told apart by tag.
            PackageRequestWriteData request = TGProtocolParser.SetSoftwareCoefficientAccelerateFlag(commPort,
                senderIndex, portIndex, scannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                string.Empty, true, false, null, (sender, readResult) =>
                {
                    bRes = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();

            return bRes;
        }

        /// <summary>
        /// This overload broadcasts to every receiving card on the screen port. The overload below
        /// targets one card by ConnectIndex.
        /// </summary>
        internal static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort,
            ScreenPortAddrInfo screenPortAddrInfo, byte valueByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] commandBuffer = new byte[] { valueByte };

            PackageRequestWriteData request = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort,
                screenPortAddrInfo.SenderIndex, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, valueByte, null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// Targets only the card at ConnectIndex on the given sender and port.
        /// </summary>
        internal static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort,
            ScanBoardRegionInfo scanBoardRegionInfo, byte valueByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] commandBuffer = new byte[] { valueByte };

            PackageRequestWriteData request = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort,
                scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false, valueByte, null, (sender, readResult) =>
                {
                    PackageRequestWriteData packageReadRequest = readResult.Request as PackageRequestWriteData;
                    res = IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(request))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }
        #endregion

        #region 上传灰度信息
        internal static bool UploadGaryInfo(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // exArgs[0] must be a uint[] of gray levels, and exArgs[1] a byte[] of intervals with
            // at least as many entries as there are layers. A different type throws
            // InvalidCastException, and a shorter array throws IndexOutOfRangeException.
            uint[] grayList = (uint[])exArgs[0];
            byte[] grayInterval = (byte[])exArgs[1];

            int layerCount = GetMultiLayerCorrectionLayerCount(grayList);

            // Only 1 to 4 layers are accepted. A count of 0 or more than 4 returns false before
            // anything is sent.
            if (layerCount > 4 || layerCount == 0)
            {
                return false;
            }

            // All gray levels are sent before any interval. On the first failed write the method
            // returns false, and earlier writes stay on the board.
            for (int index = 0; index < layerCount; ++index)
            {
                uint grayValue = grayList[index];
                // Each layer's value is converted with UintToBytes and written to that layer's
                // entry in the address table. Index 0 is the first layer.
                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                    CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS[index],
                    isLast ? "UploadGrayScaleList_Complete" : "UploadGrayScaleList", Nova.Lct.Framework.Common.CommonHelper.UintToBytes(grayValue)))
                {
                    return false;
                }
            }

            for (int index = 0; index < layerCount; ++index)
            {
                byte grayInt = grayInterval[index];
                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                     CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS[index],
                     isLast ? "UploadGrayScaleInterval_Complete" : "UploadGrayScaleInterval", new byte[] { grayInt }))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Only builds the request; the caller must send it. data must not be null, because its
        /// Length sets the write size.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CorrectionState.cs holds fuller
        public static Nova.Message.Common.PackageRequestWriteData SetMaskOpreation(string portName, 
            byte Sender, byte portAddr, ushort scanBoardAddr, int timeout,
            string tag, byte[] data, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent,CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes to register base 0x100 offset 0xb5 on the addressed receiving card.
            ushort usrBase = 0x100;
            ushort userOffset = 0xb5;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, TGProtocol.PROTOCOL_VERSION, Sender,
                TGProtocol.BOARD_STYLE_TARGET_RECV_SCAN, portAddr, scanBoardAddr,
                usrBase, userOffset, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }

        public static Nova.Message.Common.PackageRequestWriteData SetSender_ImageEnState(string portName,byte addr,
            int timeout,string tag,bool bBroadcast, byte info, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the single info byte to sender register base 0x283 offset 0x05. Port and
            // scanner are both 0 because the target is the sender.
            ushort usrBase = 0x283;
            ushort userOffset = 0x05;
            byte[] buffer = new byte[1];
            buffer[0] = info;
            Nova.Message.Common.PackageRequestWriteData request = new PackageRequestWriteData(portName,TGProtocol.PROTOCOL_VERSION,addr,TGProtocol.BOARD_STYLE_SENDER,
                0,0,usrBase,userOffset,0,timeout,tag,bBroadcast,buffer,buffer.Length,beginRequestEvent,recvReplyEvent);
            return request;
        }
#endif
    }
}
