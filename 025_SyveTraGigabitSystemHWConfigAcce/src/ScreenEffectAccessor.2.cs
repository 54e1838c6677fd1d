/*
 * Reads and writes LED screen effect settings on sending and scanning cards: 18-bit mode,
 * ClearView, colour management, 3D, HDR, HLG gray depth and low delay. It does this by chaining
 * asynchronous protocol requests through ServerProxy. Each public entry point builds a params
 * object, sends the first TGProtocolParser request with that object as UserToken, and each
 * completion handler casts the token back and checks the reply with CheckResultOK. The handler
 * then either sends the next request or ends the chain through InvokeCallback. Writes flatten a
 * comm-port-to-screens dictionary into port entries with GetAllScreenPortList and step
 * CurWritePortIndex through them, per entry or, for HDR, per distinct sender through
 * FindNextSenderIndex. Reads target one card taken from the screen's first scan board, and the
 * scanner function list cached by ReadScreenEffectData is later consulted by
 * ReadScreenLowDelayData.
 */
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// The instance holds only the proxy, the ClearView map and the cached scanner function list;
    /// the progress of each request chain lives in its own params object, which travels as the
    /// request's UserToken rather than in fields of this class.
    /// </summary>
    public class ScreenEffectAccessor
    {
        #region 成员变量

        /// <summary>
        /// Every request in this class is sent through this proxy with SendRequestReadData or
        /// SendRequestWriteData, and its reply is delivered to the handler passed to the
        /// TGProtocolParser builder that created the request.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// Scanner function flags saved by the last successful function-list query in
        /// ReadScreenEffectData; ReadScreenLowDelayData reads its IsSupportReceivingCardRgbDelay
        /// entry, so before such a query succeeds that entry is absent and
        /// ScanBoardIsSupportLowDelay keeps its default.
        /// </summary>
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();

        /// <summary>
        /// Converts between one integer ClearView value and the master/slave value pair stored on
        /// the cards; CompleteReadClearView maps pair to value and WriteClearView maps value to
        /// pair.
        /// </summary>
        public ClearViewValueMapping ClearViewValMap { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// Both dependencies are stored as given; ClearViewValMap must be set before any chain
        /// reaches the ClearView read or write, since those steps call it directly.
        /// </summary>
        public ScreenEffectAccessor(ILCTServerBaseProxy serverProxy, ClearViewValueMapping clearViewValMap)
        {
            this.ServerProxy = serverProxy;
            this.ClearViewValMap = clearViewValMap;
        }

        #endregion

        #region 读取请求

        /// <summary>
        /// Returns false only for a null screen; a true return means the function-list query was
        /// started, and the filled ScreenEffectInfo arrives later through callback together with
        /// the chain's success flag.
        /// </summary>
        public bool ReadScreenEffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenEffectInfoCallback callback)
        {
            // This single params instance is captured by the lambda below and then handed from
            // request to request as UserToken, so every handler in the chain fills the same
            // EffectInfo.
            ReadDataParams readParams = new ReadDataParams();
            readParams.EffectInfo = new ScreenEffectInfo();
            readParams.Callback = callback;
            readParams.CommPort = commPort;

            if (screenInfo == null)
            {
                return false;
            }

            SenderPortLinkStatusAccessor access = new SenderPortLinkStatusAccessor(ServerProxy);
            List<ILEDDisplayInfo> displayInfolList = new List<ILEDDisplayInfo> { screenInfo };

            ScanBoardRegionInfo scanBoardinfo = null;
            // When the screen has no scan board, scanBoardinfo stays null and the three indices
            // keep their default 0, so the reads go to sender 0, port 0, connect 0.
            screenInfo.GetFirstScanBoardInList(out scanBoardinfo);
            if (scanBoardinfo != null)
            {
                readParams.SenderIndex = scanBoardinfo.SenderIndex;
                readParams.PortIndex = scanBoardinfo.PortIndex;
                readParams.ConnectIndex = scanBoardinfo.ConnectIndex;
            }

            ScannerFunctionManagmentAccessor scannerFunctionAccessor = new ScannerFunctionManagmentAccessor(ServerProxy);

            // The chain only starts inside this callback, after the scanner function list for the
            // screen has been fetched; its two flags decide which reads follow.
            scannerFunctionAccessor.GetSannerFunctionList(commPort, displayInfolList, (bool result, GetScannerFunctionListInfoEventArgs info) =>
            {
                if (result)
                {
                    // Both keys are read with the dictionary indexer, so the returned list must
                    // contain Disable18Bit and IsSupportSrcColorManager; a missing key throws
                    // KeyNotFoundException inside this callback.
                    readParams.EffectInfo.IsSupport = info.ScannerFunctionDic[ScannerFunctionListEnum.Disable18Bit];
                    readParams.EffectInfo.IsSupportColorManaage = info.ScannerFunctionDic[ScannerFunctionListEnum.IsSupportSrcColorManager];
                    // The whole dictionary is cached for ReadScreenLowDelayData, replacing any
                    // list from an earlier read.
                    this._scannerFunctionDic = info.ScannerFunctionDic;

                    // Colour management takes precedence: it reads coefficients and colour info
                    // first and reaches the 18-bit and ClearView reads afterwards only when
                    // IsSupport is also true. Example: IsSupport true, colour management false
                    // goes straight to Read18BitEnable and then ReadClearView.
                    if (readParams.EffectInfo.IsSupportColorManaage)
                    {
                        ReadColorCoefData(readParams);
                    }
                    else
                    {
                        if (readParams.EffectInfo.IsSupport)
                        {
                            Read18BitEnable(readParams);
                        }
                        else
                        {
                            // Neither feature is supported: the read succeeds with EffectInfo
                            // holding just the two false support flags.
                            readParams.InvokeCallback(true);
                        }
                    }
                }
                else
                {
                    // A failed function-list query ends the chain before any card register is
                    // read.
                    readParams.InvokeCallback(false);
                }
            });

            return true;
        }

        /// <summary>
        /// Writes the 18-bit enable and then ClearView to each flattened port entry in turn,
        /// addressed to all scan boards behind that port; the callback fires once, false at the
        /// first failed reply or true after the last entry.
        /// </summary>
        public void SetScreenEffectData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenEffectInfo effectInfo, WriteScreenEffectInfoCallback callback)
        {
            // allComScreenInfoList must be non-null, since GetAllScreenPortList enumerates its
            // keys directly.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteDataParams writeParams = new WriteDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            // The flattened list must hold at least one entry, because Write18BitEnable indexes
            // entry 0 without a count check; an empty list throws ArgumentOutOfRangeException.
            Write18BitEnable(writeParams);
        }

        /// <summary>
        /// Reads the scan card model of the single card addressed by readParams;
        /// CompleteReadScanCardModle turns the reply into IsSupport and then moves on to the
        /// colour-support read.
        /// </summary>
        private void ReadScanCardModle(ReadDataParams readParams)
        {
            PackageRequestReadData readModlePack = TGProtocolParser.ReadA4ScanCardModle(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScanCardModle", null,
                new CompletePackageRequestEventHandler(CompleteReadScanCardModle));
            readModlePack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readModlePack);
        }

        /// <summary>
        /// Sets IsSupport from the parsed module ID and continues with ReadColorSupport whichever
        /// way the check goes, so the colour-support read happens for both supporting and
        /// non-supporting models.
        /// </summary>
        private void CompleteReadScanCardModle(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            // The ID comes from the reply payload of this same request, parsed by
            // GetScannerModuleID.
            int moduleID = GetScannerModuleID((PackageRequestReadData)e.Request);
            if (!IsSupport18bit(moduleID))
            {
                readParams.EffectInfo.IsSupport = false;
            }
            else
            {
               readParams.EffectInfo.IsSupport = true;
             }

             ReadColorSupport(readParams);
        }

        /// <summary>
        /// Returns the out value from ParseScanCardModle on both branches, so the caller receives
        /// whatever the parser assigned whether or not parsing reported success.
        /// </summary>
        private int GetScannerModuleID(PackageRequestReadData readPack)
        {
            int type = 0;
            if (TGProtocolParser.ParseScanCardModle(readPack, out type))
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Returns true only for the six module IDs listed; every other value, including 0, returns
        /// false.
        /// </summary>
        private bool IsSupport18bit(int moduleID)
        {
            if (moduleID == 16775 || moduleID == 17797 || moduleID == 17696 || moduleID == 17686 || moduleID == 17673 || moduleID == 17952)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the scanner's colour support byte for the same card; the reply goes to
        /// CompleteReadColorSupportInfo.
        /// </summary>
        private void ReadColorSupport(ReadDataParams readParams)
        {
            PackageRequestReadData readSupport = TGProtocolParser.ReadScannerColorSupportInfo(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorSupport",
                null, new CompletePackageRequestEventHandler(CompleteReadColorSupportInfo));
            readSupport.UserToken = readParams;
            ServerProxy.SendRequestReadData(readSupport);
        }

        /// <summary>
        /// Decides from bit3 of the support byte whether colour management is available, then
        /// continues on the same path the function-list lambda uses.
        /// </summary>
        private void CompleteReadColorSupportInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte data = 0;
            bool invokeResult = TGProtocolParser.ParseScannerColorSupportInfo((PackageRequestReadData)e.Request, out data);
            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }

            // Example: a support byte of 0x0C has bit3 set and continues to the coefficient read,
            // while 0x04 leaves bit3 clear.
            if ((data & 0x08) == 0x08)  //判断bit3是否为1 ：1表示支持；0表示不支持。
            {
                readParams.EffectInfo.IsSupportColorManaage = true;
                ReadColorCoefData(readParams);
            }
            else
            {
                readParams.EffectInfo.IsSupportColorManaage = false;
                // Without colour management the chain goes on to the 18-bit and ClearView reads
                // only when IsSupport is already true; otherwise the read ends successfully here.
                if (readParams.EffectInfo.IsSupport)
                {
                    Read18BitEnable(readParams);
                }
                else
                {
                    readParams.InvokeCallback(true);
                }
            }
        }

        /// <summary>
        /// The coefficient read is a two-request step: this write of SetReadColorCoef with the
        /// value 5 is sent first, and only after it is acknowledged does ReadCoefData issue the
        /// actual read.
        /// </summary>
        private void ReadColorCoefData(ReadDataParams readParams)
        {
            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetReadColorCoef(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetReadCoef", false, (byte)5, null,
                new CompletePackageRequestEventHandler(CompleteSetReadCoef));
            writeParamsSavePack.UserToken = readParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        /// <summary>
        /// A failed acknowledgement of the preparatory write ends the chain; the coefficient read
        /// is sent only after it succeeds.
        /// </summary>
        private void CompleteSetReadCoef(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            ReadCoefData(readParams);
        }

        /// <summary>
        /// Reads the colour-management coefficient block from the same card; the parsed bytes are
        /// stored in ColorCoefData by CompleteColorCoefData.
        /// </summary>
        private void ReadCoefData(ReadDataParams readParams)
        {
            PackageRequestReadData readParamsSavePack = TGProtocolParser.ReadColorManageCoefData(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ColorManageInfo",
                null, new CompletePackageRequestEventHandler(CompleteColorCoefData));
            readParamsSavePack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readParamsSavePack);
        }

        private void CompleteColorCoefData(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte[] data = null;
            // The coefficient block comes back as a byte array; its length and layout are decided
            // by ParseScanner_ColorManageCoefData.
            bool invokeResult = TGProtocolParser.ParseScanner_ColorManageCoefData((PackageRequestReadData)e.Request, out data);
            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }
            readParams.EffectInfo.ColorCoefData = data;
            // Both callers of ReadColorCoefData set IsSupportColorManaage to true before calling
            // it, so after storing the coefficients the chain goes on to ReadColorInfo.
            if (readParams.EffectInfo.IsSupportColorManaage)
            {
                ReadColorInfo(readParams);
            }
            else
            {
                readParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// Reads the single colour info byte from the same card; its reply is handled by
        /// CompleteReadColorInfo.
        /// </summary>
        private void ReadColorInfo(ReadDataParams readParams)
        {
            PackageRequestReadData readParamsSavePack = TGProtocolParser.ReadScannerColorInfo(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorInfo",
                null, new CompletePackageRequestEventHandler(CompleteReadColorInfo));
            readParamsSavePack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readParamsSavePack);
        }

        private void CompleteReadColorInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte data = 0;
            bool invokeResult = TGProtocolParser.ParseScannerColorInfo((PackageRequestReadData)e.Request, out data);
            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }

            // ColorData is stored before the branch, so it is filled even when the chain ends here
            // without the 18-bit and ClearView reads.
            readParams.EffectInfo.ColorData = data;
            if (readParams.EffectInfo.IsSupport)
            {
                Read18BitEnable(readParams);
            }
            else
            {
                readParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// Writes one colour info byte to every flattened port entry and then sends
        /// SetColorTypeData to that entry before moving to the next. The value 0xff starts a second
        /// pass, described at CompleteSetetColorType.
        /// </summary>
        public void SetColorInfoData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte colorData, WriteScreenEffectInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteDataParams writeParams = new WriteDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            // A fresh ScreenEffectInfo carries only ColorData; the chain reads no other field of
            // it.
            writeParams.EffectInfo = new ScreenEffectInfo();
            writeParams.EffectInfo.ColorData = colorData;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            WriteColorInfoData(writeParams);
        }

        /// <summary>
        /// Sends the colour info byte for the current entry to the broadcast scan-board address
        /// behind that entry's sender and port.
        /// </summary>
        private void WriteColorInfoData(WriteDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            byte[] colorInfo = new byte[1];
            colorInfo[0] = writeParams.EffectInfo.ColorData;
            // The value 0xff is never sent in this first pass; it is sent as 0x02. Example:
            // ColorData 0x01 is sent unchanged, while ColorData 0xff sends 0x02 here and is sent
            // as 0xff later by SetClose.
            if (colorInfo[0] == 0xff)
            {
                colorInfo[0] = 0x02;
            }

            PackageRequestWriteData writeColorPack = TGProtocolParser.SetScannerColorInfo(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
                portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "WriteColorInfoData", false, colorInfo, null,
                new CompletePackageRequestEventHandler(CompleteWriteColorInfoData));
            writeColorPack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeColorPack);
        }

        private void CompleteWriteColorInfoData(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // Each entry gets its colour info write followed by the colour type write before the
            // chain moves to the next entry.
            SetColorTypeData(writeParams);
        }

        /// <summary>
        /// Sends SetReadColorCoef with the value 1 and an empty tag to the current entry's
        /// broadcast scan-board address; the completion handler does not look at the tag.
        /// </summary>
        private void SetColorTypeData(WriteDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];

            PackageRequestWriteData writeColorTypePack = TGProtocolParser.SetReadColorCoef(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
                portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "", false, (byte)1, null,
                new CompletePackageRequestEventHandler(CompleteSetetColorType));
            writeColorTypePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeColorTypePack);
        }

        private void CompleteSetetColorType(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // Example with three entries: after index 0 and 1 the chain advances and writes the
            // next entry; after index 2 the first pass is over.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                WriteColorInfoData(writeParams);
            }
            else
            {
                // Any ColorData other than 0xff finishes after the first pass; 0xff resets the
                // index to 0 and walks every entry again through SetClose.
                if (writeParams.EffectInfo.ColorData != 0xff)
                {
                    writeParams.InvokeCallback(true);
                }
                else
                {
                    writeParams.CurWritePortIndex = 0;
                    SetClose(writeParams);
                }
            }
        }

        /// <summary>
        /// Sends ColorData unchanged, so on the only path that reaches here the byte written is
        /// 0xff, after every entry already received 0x02 and the colour type write.
        /// </summary>
        private void SetClose(WriteDataParams writeParams)
        {
            byte[] colorInfo = new byte[1];
            colorInfo[0] = writeParams.EffectInfo.ColorData;
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];

            PackageRequestWriteData writeClosePack = TGProtocolParser.SetScannerColorInfo(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
                portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "WriteColorInfoData", false, colorInfo, null,
                new CompletePackageRequestEventHandler(CompleteSetCloseData));
            writeClosePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeClosePack);
        }

        private void CompleteSetCloseData(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // The second pass advances through the same entry list as the first and reports
            // success only after the last entry acknowledges.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                SetClose(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// Reads the 18-bit enable flag of the card addressed by readParams;
        /// CompleteRead18BitEnable stores it and always follows on with the ClearView read.
        /// </summary>
        private void Read18BitEnable(ReadDataParams readParams)
        {
            PackageRequestReadData readParamsSavePack = TGProtocolParser.ReadScanner18BitEnable(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Read18BitEnable",
                null, new CompletePackageRequestEventHandler(CompleteRead18BitEnable));
            readParamsSavePack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readParamsSavePack);
        }

        private void CompleteRead18BitEnable(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            bool data = false;
            bool invokeResult = TGProtocolParser.ParseScanner18BitEnable((PackageRequestReadData)e.Request, out data);
            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }

            // Enable18BitModel is set only after a successful parse; the ClearView read is still
            // required before the chain reports success.
            readParams.EffectInfo.Enable18BitModel = data;

            ReadClearView(readParams);
        }

        /// <summary>
        /// Reads the ClearView enable and master/slave values of the same card; this is the last
        /// request of the ReadScreenEffectData chain on every path that reaches it.
        /// </summary>
        private void ReadClearView(ReadDataParams readParams)
        {
            PackageRequestReadData readClearViewPack = TGProtocolParser.ReadClearViewInfo(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadClearView", null,
                new CompletePackageRequestEventHandler(CompleteReadClearView));
            readClearViewPack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readClearViewPack);
        }

        private void CompleteReadClearView(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            ClearViewInfo info = null;
            bool invokeResult = TGProtocolParser.ParseClearViewInfo((PackageRequestReadData)e.Request, out info);
            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }

            // The enable flag is stored directly, while the master/slave pair has to be translated
            // into a single value through ClearViewValMap.
            readParams.EffectInfo.EnableClearView = info.Enable;

            int findValue = 0;
            invokeResult = ClearViewValMap.FindClearViewValueByPair(new ClearViewValuePair { MasterValue = info.MasterValue, SlaveValue = info.SlaveValue }, out findValue);
            // A pair not found in the map reads as 0 instead of failing the chain, and the chain
            // still reports success.
            if (!invokeResult)
            {
                readParams.EffectInfo.ClearViewValue = 0;
            }
            else
            {
                readParams.EffectInfo.ClearViewValue = findValue;
            }

            readParams.InvokeCallback(true);
        }

        /// <summary>
        /// A reply counts as good only when packaging succeeded, communication returned OK and the
        /// card's ack code is 0; any one of the three failing makes every handler end its chain
        /// with false.
        /// </summary>
        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.Success
                || e.Request.CommResult != CommResults.OK
                || e.Request.AckCode != 0)
            {
                return false;
            }

            return true;
        }
        #region 请求的private方法

        /// <summary>
        /// Writes Enable18BitModel to every scan board behind the current entry's sender and port
        /// through SCANBOARD_BROADCAST_ADDRESS, not only to the single card a read targets.
        /// </summary>
        private void Write18BitEnable(WriteDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];

            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetScanner18BitEnable(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
                portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "Write18BitEnable", false, writeParams.EffectInfo.Enable18BitModel, null,
                new CompletePackageRequestEventHandler(CompleteWrite18BitEnable));
            writeParamsSavePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        /// <summary>
        /// A failed 18-bit write ends the chain before ClearView is written for this entry or any
        /// later one.
        /// </summary>
        private void CompleteWrite18BitEnable(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            WriteClearView(writeParams);
        }

        /// <summary>
        /// Converts the integer ClearViewValue into the master/slave pair the cards expect and
        /// broadcasts it, with the enable flag, to the scan boards of the current entry.
        /// </summary>
        private void WriteClearView(WriteDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];

            ClearViewValuePair pair = ClearViewValMap.FindClearViewValuePair(writeParams.EffectInfo.ClearViewValue);
            // A value with no pair in the map is written as the pair stored under key 0 of
            // ClearViewValMappingDict, so that key must exist or the lookup throws
            // KeyNotFoundException.
            if (pair == null)
            {
                pair = ClearViewValMap.ClearViewValMappingDict[0];
            }

            // The enable flag and the chosen pair travel together in one ClearViewInfo, so
            // changing either one rewrites both.
            ClearViewInfo info = new ClearViewInfo { Enable = writeParams.EffectInfo.EnableClearView, MasterValue = pair.MasterValue, SlaveValue = pair.SlaveValue };

            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetClearViewInfo(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
                portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "WriteClearView", false, info, null,
                new CompletePackageRequestEventHandler(CompleteWriteClearView));
            writeParamsSavePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        private void CompleteWriteClearView(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // The next entry restarts with Write18BitEnable, so each entry receives the pair of
            // writes in the order 18-bit, then ClearView.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                Write18BitEnable(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        #endregion

        #endregion

        #region 保存SpiFlash
        /// <summary>
        /// Stores parameters to the SPI flash of the scan boards behind each flattened entry, one
        /// entry at a time, passing data as the store selector; the callback fires once at the end
        /// or at the first failure.
        /// </summary>
        public void SaveScreenEffectToHW(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte data, SaveScreenInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            SaveDataParams saveDataParams = new SaveDataParams();
            saveDataParams.WritePortInfoList = allCommPortScreenInfoList;
            saveDataParams.Callback = callback;
            saveDataParams.CurWritePortIndex = 0;
            saveDataParams.SaveData = data;

            SaveToHW(saveDataParams);
        }

        //色彩矫正保存到SpiFlash
        public void UpLoadCoefToHW(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte[] data, SaveScreenInfoCallback callback)
        {
            // Uploads the colour coefficient bytes in data to each entry and then stores them to
            // SPI flash with selector 7, one entry at a time, before moving on; the callback fires
            // once at the end or at the first failure.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            SaveDataParams saveDataParams = new SaveDataParams();
            saveDataParams.WritePortInfoList = allCommPortScreenInfoList;
            saveDataParams.Callback = callback;
            saveDataParams.CurWritePortIndex = 0;
            saveDataParams.SendData = data;
            SetCoefToHW(saveDataParams);
        }

        /// <summary>
        /// The full SendData array is written to the current entry's broadcast scan-board address;
        /// every entry receives the same bytes.
        /// </summary>
        private void SetCoefToHW(SaveDataParams writeParams)
        {
            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetScanner_ColorManageCoefData(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort,
                writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.SenderIndex, writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.PortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false, writeParams.SendData, null, new CompletePackageRequestEventHandler(CompleteSetCoefToHW));
            writeParamsSavePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        private void CompleteSetCoefToHW(object sender, CompletePackageRequestEventArgs e)
        {
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            // The flash store for this entry is sent only after its coefficient write is
            // acknowledged, so a failed upload never triggers a store.
            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetParameterStore2SpiFlash(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort,
                writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.SenderIndex, writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.PortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false, 7, null, new CompletePackageRequestEventHandler(CompleteSaveCoefToHW));
            writeParamsSavePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        private void CompleteSaveCoefToHW(object sender, CompletePackageRequestEventArgs e)
        {
            // CustomTransform.Delay is called before the reply is even checked, so it runs after
            // every store reply, whether the store succeeded or failed.
            CustomTransform.Delay(80, 10);
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {
                // The next entry begins again with the coefficient write, so the order per entry
                // is always write, then store.
                if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                {
                    writeParams.CurWritePortIndex++;
                    SetCoefToHW(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }
        #endregion

        /*写入到3D特技Enable3DState*/
        public void SetScreen3DEffectData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, Screen3DEffectInfo effectInfo, WriteScreen3DEffectInfoCallback callback)
        {
            // Writes the 3D enable state to each flattened entry and, only when 3D is enabled, the
            // 3D parameter bytes as well before moving to the next entry.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            Write3DDataParams writeParams = new Write3DDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            Write3DEnable(writeParams);
        }

        /// <summary>
        /// The 3D commands go to senders, not scan boards: the request takes only the comm port and
        /// a sender address.
        /// </summary>
        private void Write3DEnable(Write3DDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            byte enable = 0x00;
            if (writeParams.EffectInfo.Enable3DState)
            {
                // 0xa8 is the enabled value, matching CompleteRead3DState, which treats only 0xa8
                // as enabled; disabled writes 0x00.
                enable = 0xa8;
            }
            // The byte goes to SENDER_BROADCAST_ADDRESS on the entry's comm port with
            // SENDER_SAVEPARAMS_TIMEOUT; because the loop advances per port entry, a comm port
            // with several entries receives the same broadcast once per entry.
            PackageRequestWriteData writeEnable3DState = TGProtocolParser.SetSender_Enable3DStateSpace(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSender_Enable3DStateSpace", false, enable, null,
                new CompletePackageRequestEventHandler(Set3DEnableCompleteRequest));
            writeEnable3DState.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeEnable3DState);

        }

        private void Set3DEnableCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            Write3DDataParams writeParams = (Write3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {

                // With 3D enabled each entry takes two requests, enable then parameters; with 3D
                // disabled the parameter write is skipped and the chain moves straight to the next
                // entry.
                if (writeParams.EffectInfo.Enable3DState)
                {
                    Set3DPerInfo(writeParams);
                }
                else
                {
                    if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                    {
                        writeParams.CurWritePortIndex++;
                        Write3DEnable(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }

            }
        }

        /// <summary>
        /// Writes the DateInfo bytes unchanged to all senders on the entry's comm port; the chain
        /// then continues with the next entry's enable write.
        /// </summary>
        private void Set3DPerInfo(Write3DDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData writeThreeDPerSpace = TGProtocolParser.SetSender_ThreeDPerSpace(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSender_ThreeDPerSpace", false, writeParams.EffectInfo.DateInfo, null,
                new CompletePackageRequestEventHandler(Set3DPerInfoCompleteRequest));
            writeThreeDPerSpace.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeThreeDPerSpace);
        }

        private void Set3DPerInfoCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            Write3DDataParams writeParams = (Write3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {

                // Both 3D handlers use the same advance-or-finish test, so the chain ends once the
                // last entry has been written.
                if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                {
                    writeParams.CurWritePortIndex++;
                    Write3DEnable(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }

            }
        }

        /// <summary>
        /// Reads the 3D state from the sender that drives the screen's first scan board; returns
        /// false only for a null screen, and the result otherwise arrives through callback.
        /// </summary>
        public bool ReadScreen3DEffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreen3DEEffectInfoCallback callback)
        {
            Read3DDataParams readParams = new Read3DDataParams();

            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo scanBoardinfo = null;
            // PortIndex and ConnectIndex are stored but not used by the 3D reads, whose request
            // builders take only the comm port and sender index.
            screenInfo.GetFirstScanBoardInList(out scanBoardinfo);

            readParams.SenderIndex = scanBoardinfo.SenderIndex;
            readParams.PortIndex = scanBoardinfo.PortIndex;
            readParams.ConnectIndex = scanBoardinfo.ConnectIndex;

            readParams.EffectInfo = new Screen3DEffectInfo();

            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadEnable3DState(readParams);

            return true;
        }

        /// <summary>
        /// Reads the 3D enable byte from the single sender in readParams; the reply goes to
        /// CompleteRead3DState.
        /// </summary>
        private void ReadEnable3DState(Read3DDataParams readParams)
        {
            PackageRequestReadData readEnable3DState = TGProtocolParser.ReadSender_Enable3DStateSpace(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_Enable3DStateSpace", null,
                new CompletePackageRequestEventHandler(CompleteRead3DState));
            readEnable3DState.UserToken = readParams;
            ServerProxy.SendRequestReadData(readEnable3DState);
        }

        private void CompleteRead3DState(object sender, CompletePackageRequestEventArgs e)
        {
            Read3DDataParams readParams = (Read3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;

            //解析返回命令状态
            byte res = 0;
            bool ret = TGProtocolParser.ParseSender_Enable3DStateSpace(reqReadPack, out res);
            if (ret)
            {
                // Only 0xa8 reads as enabled, and only then are the 3D parameters read. A reply
                // that cannot be parsed reports false.
                if (res == 0xa8)
                {
                    readParams.EffectInfo.Enable3DState = true;
                    Read3DPer(readParams);
                }
                else
                {
                    readParams.EffectInfo.Enable3DState = false;
                    readParams.InvokeCallback(true);
                }
            }
            else
            {
                readParams.InvokeCallback(false);
            }
        }

        /// <summary>
        /// Read only after the enable byte parses as 0xa8; the parameter bytes end the chain in
        /// CompleteRead3DData.
        /// </summary>
        private void Read3DPer(Read3DDataParams read3DParams)
        {
            PackageRequestReadData readThreeDPerSpace = TGProtocolParser.ReadSender_ThreeDPerSpace(read3DParams.CommPort,
                read3DParams.SenderIndex,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "ReadSender_ThreeDPerSpace", null,
                new CompletePackageRequestEventHandler(CompleteRead3DData));
            readThreeDPerSpace.UserToken = read3DParams;
            ServerProxy.SendRequestReadData(readThreeDPerSpace);
        }

        private void CompleteRead3DData(object sender, CompletePackageRequestEventArgs e)
        {
            Read3DDataParams readParams = (Read3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;

            //解析返回命令状态
            byte[] res = null;
            bool ret = TGProtocolParser.ParseSender_ThreeDPerSpace(reqReadPack, out res);
            // When parsing fails, DateInfo keeps its previous value and the callback reports
            // false.
            if(ret)
            {
                readParams.EffectInfo.DateInfo = res;
            }

            readParams.InvokeCallback(ret);
        }


        #region HDR特效
        /// <summary>
        /// Reads HDR support, type and levels from the sender that drives the screen's first scan
        /// board through a chain whose replies all arrive at CompleteReadHDRInfo; returns false
        /// only for a null screen.
        /// </summary>
        public bool ReadScreenHDREffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenHDREffectInfoCallback callback)
        {
            ReadHDRDataParams readParams = new ReadHDRDataParams();

            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo scanBoardinfo = null;
            screenInfo.GetFirstScanBoardInList(out scanBoardinfo);

            readParams.SenderIndex = scanBoardinfo.SenderIndex;
            readParams.PortIndex = scanBoardinfo.PortIndex;
            readParams.ConnectIndex = scanBoardinfo.ConnectIndex;

            readParams.EffectInfo = new ScreenHDREffectInfo();

            readParams.Callback = callback;
            readParams.CommPort = commPort;
            // The chain starts with the source signal state, and each later read is issued only
            // when the one before it shows HDR is possible.
            ReadSourceSingal(readParams);

            return true;
        }
        /// <summary>
        /// The tag string ReadSourceSingalState is what CompleteReadHDRInfo compares against to
        /// pick the branch, so the tag and that comparison must be changed together.
        /// </summary>
        private void ReadSourceSingal(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readEnable3DState = TGProtocolParser.ReadSourceSingalState(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSourceSingalState", null,
                new CompletePackageRequestEventHandler(CompleteReadHDRInfo));
            readEnable3DState.UserToken = readParams;
            ServerProxy.SendRequestReadData(readEnable3DState);
        }
        /// <summary>
        /// Second HDR step, sent only when bit1 of the source state is set; shares
        /// CompleteReadHDRInfo and is told apart by its tag.
        /// </summary>
        private void ReadSelectSingalType(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readEnable3DState = TGProtocolParser.ReadSelectSingalType(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSelectSingalType", null,
                new CompletePackageRequestEventHandler(CompleteReadHDRInfo));
            readEnable3DState.UserToken = readParams;
            ServerProxy.SendRequestReadData(readEnable3DState);
        }
        /// <summary>
        /// Reads the HDR info block holding the HDR type byte, peak luminance and ambient light;
        /// shares CompleteReadHDRInfo.
        /// </summary>
        private void ReadHDRInfo(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readEnable3DState = TGProtocolParser.ReadSender_HDRInfo(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDRInfo", null,
                new CompletePackageRequestEventHandler(CompleteReadHDRInfo));
            readEnable3DState.UserToken = readParams;
            ServerProxy.SendRequestReadData(readEnable3DState);
        }
        /// <summary>
        /// Fourth step, reached only when the HDR type byte names SMPTE2084 or HLG; its tag routes
        /// the reply to the branch that stores LowAshEffect.
        /// </summary>
        private void ReadHDR10MinLum(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readHDR10MinLum = TGProtocolParser.ReadSender_HDR10MinLum(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDR10MinLum", null,
                new CompletePackageRequestEventHandler(CompleteReadHDRInfo));
            readHDR10MinLum.UserToken = readParams;
            ServerProxy.SendRequestReadData(readHDR10MinLum);
        }
        /// <summary>
        /// Last step of the HDR read chain; its branch in CompleteReadHDRInfo is the only one that
        /// ends the chain with success after a full read.
        /// </summary>
        private void ReadSender_HLGModel(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readHLGModel = TGProtocolParser.ReadSender_HLGModel(readParams.CommPort,
                readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_HLGModel", null,
                new CompletePackageRequestEventHandler(CompleteReadHDRInfo));
            readHLGModel.UserToken = readParams;
            ServerProxy.SendRequestReadData(readHLGModel);
        }
        /// <summary>
        /// One handler serves all five HDR reads; it first applies CheckResultOK and then branches
        /// on the request tag, so each tag must match the string given to its builder exactly.
        /// Order: source state, signal type, HDR info, HDR10 minimum luminance, HLG model.
        /// </summary>
        private void CompleteReadHDRInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadHDRDataParams readParams = (ReadHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            if (e.Request.Tag == "ReadSourceSingalState")
            {
                PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;
                //解析返回命令状态
                byte[] res = null;
                bool ret = TGProtocolParser.ParseSender_SourceSingalStateSpace(reqReadPack, out res);
                if (ret)
                {
                    // Only bit1 of the first byte is tested. Example: 0x03 gives 0x02 and HDR is
                    // supported; 0x01 gives 0 and the read ends with IsSupportHDR false.
                    int state = res[0] & 0x02;
                    if (state == 0x02)
                    {
                        readParams.EffectInfo.IsSupportHDR = true;
                        ReadSelectSingalType(readParams);
                        
                    }
                    else
                    {
                        readParams.EffectInfo.IsSupportHDR = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadSelectSingalType")
            {
                PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;
                //解析返回命令状态
                byte[] res = null;
                bool ret = TGProtocolParser.ParseSender_SelectSingalType(reqReadPack, out res);
                if (ret)
                {
                    // Only a signal type byte of 0x04 lets the chain go on to read the HDR
                    // settings; any other value reports success with HDR unsupported.
                    if (res[0] == 0X04)
                    {
                        readParams.EffectInfo.IsSupportHDR = true;
                        ReadHDRInfo(readParams);
                    }
                    else
                    {
                        readParams.EffectInfo.IsSupportHDR = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadHDRInfo")
            {
                PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;
                //解析返回命令状态
                byte[] res = null;
                if (TGProtocolParser.ParseSender_HDRInfoSpace(reqReadPack, out res))
                {
                    readParams.EffectInfo.AmbientLightValue = res[3];
                    // Peak luminance is little-endian in bytes 1 and 2. Example: res[1] = 0xE8,
                    // res[2] = 0x03 gives 0x03 << 8 + 0xE8 = 1000. Ambient light is byte 3 as is.
                    readParams.EffectInfo.ScreenPeakLightValue = (res[2] << 8) + res[1];
                    // The first byte selects the type: 0x58 is SMPTE2084 and 0x78 is HLG, and both
                    // go on to the minimum luminance read. Any other value reports HDR disabled,
                    // with peak and ambient already stored above.
                    if (res[0] == 0x58)
                    {
                        readParams.EffectInfo.EnableHDRState = true;
                        readParams.EffectInfo.HDRSelectType = HDRType.SMPTE2084;
                        ReadHDR10MinLum(readParams);
                    }
                    else if(res[0] == 0x78)
                    {
                        readParams.EffectInfo.EnableHDRState = true;
                        readParams.EffectInfo.HDRSelectType = HDRType.HLG;
                        ReadHDR10MinLum(readParams);
                    }
                    else
                    {
                        readParams.EffectInfo.EnableHDRState = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadSender_HLGModel")
            {
                PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;
                // HLG20 is only the value before parsing; the stored model is the one parsed from
                // the reply.
                HLGModel hlgModel = HLGModel.HLG20;
                if (TGProtocolParser.ParseHLGModel(reqReadPack, out hlgModel))
                {
                    readParams.EffectInfo.HLGModel = hlgModel;
                    readParams.InvokeCallback(true);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadHDR10MinLum")
            {
                PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;
                int hdr10MinLum = 0;
                if (TGProtocolParser.ParseSender_HDR10MinLum(reqReadPack, out hdr10MinLum))
                {
                    readParams.EffectInfo.LowAshEffect = hdr10MinLum;
                    // The HLG model is read for both SMPTE2084 and HLG, after the minimum
                    // luminance has been stored in LowAshEffect.
                    ReadSender_HLGModel(readParams);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
        }

        /// <summary>
        /// Reads the 18-bit enable and gray depth of the first scan board's card into a fresh
        /// ScreenHDREffectInfo; returns false only for a null screen.
        /// </summary>
        public bool ReadHLGGrayDepthAndBit(string commPort, ILEDDisplayInfo screenInfo, ReadScreenHDREffectInfoCallback callback)
        {
            ReadHDRDataParams readParams = new ReadHDRDataParams();

            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo scanBoardinfo = null;
            screenInfo.GetFirstScanBoardInList(out scanBoardinfo);

            readParams.SenderIndex = scanBoardinfo.SenderIndex;
            readParams.PortIndex = scanBoardinfo.PortIndex;
            readParams.ConnectIndex = scanBoardinfo.ConnectIndex;

            readParams.EffectInfo = new ScreenHDREffectInfo();

            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadHLGGray18BitEn(readParams);

            return true;
        }

        /// <summary>
        /// Uses the same ReadScanner18BitEnable builder as Read18BitEnable; the tag
        /// ReadHLGGray18BitEn is what routes its reply to the right branch of
        /// ReadDepthAndBitCompleteRequest.
        /// </summary>
        private void ReadHLGGray18BitEn(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readSRCEnablePack = TGProtocolParser.ReadScanner18BitEnable(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHLGGray18BitEn", null,
                new CompletePackageRequestEventHandler(ReadDepthAndBitCompleteRequest));
            readSRCEnablePack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readSRCEnablePack);
        }

        /// <summary>
        /// Second and last read of this chain, sent only after the 18-bit flag has parsed; its tag
        /// selects the gray depth branch.
        /// </summary>
        private void ReadHLGGrayDepth(ReadHDRDataParams readParams)
        {
            PackageRequestReadData readGrayDepthPack = TGProtocolParser.ReadGrayDepth(readParams.CommPort, readParams.SenderIndex,
                readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHLGGrayDepth", null,
                new CompletePackageRequestEventHandler(ReadDepthAndBitCompleteRequest));
            readGrayDepthPack.UserToken = readParams;
            ServerProxy.SendRequestReadData(readGrayDepthPack);
        }
        /// <summary>
        /// Handles both gray depth chain replies by tag: the 18-bit flag goes to Gray18BitEn and
        /// triggers the depth read, and the depth goes to GrayDepth and ends the chain with
        /// success.
        /// </summary>
        private void ReadDepthAndBitCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            ReadHDRDataParams readParams = (ReadHDRDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }
            if (e.Request.Tag == "ReadHLGGray18BitEn")
            {
                bool gray18BitEn = false;
                bool invokeResult = TGProtocolParser.ParseScanner18BitEnable((PackageRequestReadData)e.Request, out gray18BitEn);
                if (invokeResult)
                {
                     readParams.EffectInfo.Gray18BitEn = gray18BitEn;
                     ReadHLGGrayDepth(readParams);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadHLGGrayDepth")
            {
                int grayDepth = 0;
                bool invokeResult = TGProtocolParser.ParseGrayDepth((PackageRequestReadData)e.Request, out grayDepth);
                if (invokeResult)
                {
                    readParams.EffectInfo.GrayDepth = grayDepth;
                    readParams.InvokeCallback(true);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
        }

        /*写入到HDR*/
        public void SetScreenHDRData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes the HDR type to each distinct sender, using that sender's own index rather
            // than a broadcast address; entries that repeat the current comm port and sender are
            // skipped through FindNextSenderIndex.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            // WriteHDRtypeInfo is set on the effectInfo passed in, marking which HDR value this
            // write chain sets.
            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.HDRState;
            this.SetHDREnable(writeParams);
        }
        /// <summary>
        /// Writes AmbientLightValue as a single byte once per distinct sender run of the flattened
        /// list, marking WriteHDRtypeInfo as AmbientLight.
        /// </summary>
        public void SetAmbientLight(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.AmbientLight;
            SetHDRAmbientLight(writeParams);
        }
        /// <summary>
        /// Writes ScreenPeakLightValue as two little-endian bytes once per distinct sender run,
        /// marking WriteHDRtypeInfo as ScreenPeakLight.
        /// </summary>
        public void SetScreenPeakLight(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.ScreenPeakLight;
            SetHDRScreenPeakLight(writeParams);
        }
        /// <summary>
        /// Writes LowAshEffect as a single byte once per distinct sender run, marking
        /// WriteHDRtypeInfo as HDR10MinLum.
        /// </summary>
        public void SetHDR10MinLum(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.HDR10MinLum;
            SetHDRHDR10MinLum(writeParams);
        }
        /// <summary>
        /// Indexes entry CurWritePortIndex directly, so the flattened list must not be empty; after
        /// each acknowledged write the inline handler jumps to the next entry with a different comm
        /// port or sender.
        /// </summary>
        private void SetHDREnable(WriteHDRDataParams writeDataParam)
        {
            AllPortListInfo portListInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            byte senderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            // An entry without PortAddrInfo falls back to SENDER_BROADCAST_ADDRESS instead of
            // throwing.
            if (portListInfo?.PortAddrInfo != null)
            {
                senderIndex = portListInfo.PortAddrInfo.SenderIndex;
            }

            PackageRequestWriteData writeEnable3DState = TGProtocolParser.SetSender_SetHDRType(portListInfo?.CommPort, senderIndex,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDREnable", false, writeDataParam.EffectInfo.HDRSelectType, null,
                new CompletePackageRequestEventHandler(
                    (object s, CompletePackageRequestEventArgs e) =>
                    {
                        WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
                        if (!CheckResultOK(e))
                        {
                            writeParams.InvokeCallback(false);
                            return;
                        }
                        // FindNextSenderIndex returns -1 when no later entry differs and otherwise
                        // an index greater than the current one, so the index > 0 test separates
                        // finishing from continuing.
                        int index = FindNextSenderIndex(writeParams);
                        if (index > 0)
                        {
                            writeParams.CurWritePortIndex = index;
                            this.SetHDREnable(writeParams);
                        }
                        else
                        {
                            writeParams.InvokeCallback(true);
                        }
                    }
                ));
            writeEnable3DState.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(writeEnable3DState);

        }


        /// <summary>
        /// Unlike SetHDREnable, this addresses SENDER_BROADCAST_ADDRESS, while the loop still steps
        /// once per distinct sender; values above 255 lose their high bits in the byte cast.
        /// </summary>
        private void SetHDRAmbientLight(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData writeThreeDPerSpace = TGProtocolParser.SetSender_AmbientLight(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRAmbientLight", false, (byte)writeParams.EffectInfo.AmbientLightValue, null,
                new CompletePackageRequestEventHandler(SetHDRValueCompleteRequest));
            writeThreeDPerSpace.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeThreeDPerSpace);
        }
        /// <summary>
        /// LowAshEffect is cast to a byte, so only its low 8 bits are sent; for example 300 is sent
        /// as 44.
        /// </summary>
        private void SetHDRHDR10MinLum(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData writeThreeDPerSpace = TGProtocolParser.SetSender_HDR10MinLum(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRHDR10MinLum", false, (byte)writeParams.EffectInfo.LowAshEffect, null,
                new CompletePackageRequestEventHandler(SetHDRValueCompleteRequest));
            writeThreeDPerSpace.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeThreeDPerSpace);
        }
        private void SetHDRScreenPeakLight(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            byte[] list = new byte[2];
            // Low byte first, then high byte, mirroring the read in CompleteReadHDRInfo. Example:
            // 1000 = 0x03E8 is sent as 0xE8, 0x03; bits above 16 are dropped.
            list[0] = (byte)writeParams.EffectInfo.ScreenPeakLightValue;
            list[1] = (byte)(writeParams.EffectInfo.ScreenPeakLightValue >> 8);
            PackageRequestWriteData writeThreeDPerSpace = TGProtocolParser.SetSender_ScreenPeakLight(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetScreenPeakLight", false, list, null,
                new CompletePackageRequestEventHandler(SetHDRValueCompleteRequest));
            writeThreeDPerSpace.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeThreeDPerSpace);
        }
        /// <summary>
        /// Shared completion for the three single-value HDR writes; the tag picks which write to
        /// repeat for the next distinct sender, so each tag must equal the string passed when its
        /// request was built.
        /// </summary>
        private void SetHDRValueCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {
                if (e.Request.Tag == "SetHDRAmbientLight")
                {
                    int index = FindNextSenderIndex(writeParams);
                    if (index > 0)
                    {
                        writeParams.CurWritePortIndex = index;
                        this.SetHDRAmbientLight(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
                else if (e.Request.Tag == "SetScreenPeakLight")
                {
                    int index = FindNextSenderIndex(writeParams);
                    if (index > 0)
                    {
                        writeParams.CurWritePortIndex = index;
                        this.SetHDRScreenPeakLight(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
                else if (e.Request.Tag == "SetHDRHDR10MinLum")
                {
                    int index = FindNextSenderIndex(writeParams);
                    if (index > 0)
                    {
                        writeParams.CurWritePortIndex = index;
                        this.SetHDRHDR10MinLum(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
            }


        }
        /*写入到HDR Type*/
        public void SetScreenHDRType(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes the HDR type to each distinct sender run; for HLG the gray depth and 18-bit
            // pair follows each type write before the chain moves on.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            this.SetHDRType(writeParams);
        }

        private void SetHDRType(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // The type goes to SENDER_BROADCAST_ADDRESS on the entry's comm port, while the loop
            // advances per distinct sender through FindNextSenderIndex.
            PackageRequestWriteData writeTypeMode = TGProtocolParser.SetSender_SetHDRType(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRType", false, writeParams.EffectInfo.HDRSelectType, null,
                new CompletePackageRequestEventHandler(SetHDRTypeCompleteRequest));
            writeTypeMode.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeTypeMode);
        }
        /// <summary>
        /// Packs two bytes: the gray depth truncated to 8 bits, then 0x05 when Gray18BitEn is set
        /// or 0x00 otherwise. Example: depth 12 with 18-bit on is sent as 0x0C, 0x05.
        /// </summary>
        private void SetGrayDepthAndBit(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            byte[] list = new byte[2];
            list[0] = (byte)writeParams.EffectInfo.GrayDepth;
            if (writeParams.EffectInfo.Gray18BitEn)
            {
                list[1] = (byte)0x05;
            }
            else
            {
                list[1] = (byte)0x00;
            }
            PackageRequestWriteData SetGrayDepth = TGProtocolParser.SetSender_GrayDepthAndBit(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetGrayDepthAndBit", false, list, null,
                new CompletePackageRequestEventHandler(SetHDRTypeCompleteRequest));
            SetGrayDepth.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(SetGrayDepth);
        }
        /// <summary>
        /// Handles both the type write and the gray depth write; the tag says which request
        /// finished and the HDR type decides whether the gray depth write comes next.
        /// </summary>
        private void SetHDRTypeCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {
                if (e.Request.Tag == "SetHDRType")
                {
                    // SMPTE2084 needs no gray depth write, so the chain moves directly to the next
                    // distinct sender; HLG first sends SetGrayDepthAndBit for the same entry.
                    if (writeParams.EffectInfo.HDRSelectType == HDRType.SMPTE2084)
                    {
                        int index = FindNextSenderIndex(writeParams);
                        if (index > 0)
                        {
                            writeParams.CurWritePortIndex = index;
                            this.SetHDRType(writeParams);
                        }
                        else
                        {
                            writeParams.InvokeCallback(true);
                        }
                    }
                    else if (writeParams.EffectInfo.HDRSelectType == HDRType.HLG)
                    {
                        // For any HDR type other than SMPTE2084 and HLG, this handler sends
                        // nothing more and invokes no callback.
                        this.SetGrayDepthAndBit(writeParams);
                    }
                }
                else if (e.Request.Tag == "SetGrayDepthAndBit")
                {
                    // After the HLG gray depth write the next distinct sender starts again with
                    // SetHDRType, keeping the type-then-depth order per sender.
                    int index = FindNextSenderIndex(writeParams);
                    if (index > 0)
                    {
                        writeParams.CurWritePortIndex = index;
                        this.SetHDRType(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
            }
        }
        /*写入到HLG模式*/
        public void SetScreenHLGModel(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes the HLG model to each distinct sender run through broadcast requests; the
            // callback fires once at the end or at the first failure.
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            this.SetHLGModel(writeParams);
        }

        /// <summary>
        /// The model goes to SENDER_BROADCAST_ADDRESS on the entry's comm port, once per distinct
        /// comm port and sender run found by FindNextSenderIndex.
        /// </summary>
        private void SetHLGModel(WriteHDRDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData writeTypeMode = TGProtocolParser.SetSender_HLGModel(portListInfo.CommPort,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHLGModel", false, writeParams.EffectInfo.HLGModel, null,
                new CompletePackageRequestEventHandler(SetHLGModelCompleteRequest));
            writeTypeMode.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeTypeMode);
        }
        private void SetHLGModelCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {
                // The only tag this handler acts on is SetHLGModel, the tag given by SetHLGModel.
                if (e.Request.Tag == "SetHLGModel")
                {
                    int index = FindNextSenderIndex(writeParams);
                    if (index > 0)
                    {
                        writeParams.CurWritePortIndex = index;
                        this.SetHLGModel(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
            }
        }
        #endregion
        #region 低延时处理
        /// <summary>
        /// Reads the sender's low-delay mode for the first scan board's sender; returns false only
        /// for a null screen, and the result arrives through callback.
        /// </summary>
        public bool ReadScreenLowDelayData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenLowDelayInfoCallback callback)
        {
            ReadLowDelayDataParams readParams = new ReadLowDelayDataParams();

            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo scanBoardinfo = null;
            screenInfo.GetFirstScanBoardInList(out scanBoardinfo);

            readParams.SenderIndex = scanBoardinfo.SenderIndex;
            readParams.PortIndex = scanBoardinfo.PortIndex;
            readParams.ConnectIndex = scanBoardinfo.ConnectIndex;

            readParams.EffectInfo = new ScreenLowDelayInfo();
            // The scan board flag is copied from the list cached by an earlier
            // ReadScreenEffectData, so it only reflects the card when that read has already
            // completed for this screen.
            if (_scannerFunctionDic != null && _scannerFunctionDic.ContainsKey(ScannerFunctionListEnum.IsSupportReceivingCardRgbDelay))
            {
                readParams.EffectInfo.ScanBoardIsSupportLowDelay = _scannerFunctionDic[ScannerFunctionListEnum.IsSupportReceivingCardRgbDelay];
            }
            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadEnableLowDelayState(readParams);

            return true;
        }

        /// <summary>
        /// The tag ReadSender_LowDelayStateSpace is also used by ReadSenderLowDelayMode, but each
        /// request names its own handler, so the two replies never mix.
        /// </summary>
        private void ReadEnableLowDelayState(ReadLowDelayDataParams readParams)
        {
            PackageRequestReadData readLowDelay = TGProtocolParser.ReadLowDelayMode(readParams.CommPort,
              readParams.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_LowDelayStateSpace", null,
                new CompletePackageRequestEventHandler(CompleteReadSenderLowDelayState));
            readLowDelay.UserToken = readParams;
            ServerProxy.SendRequestReadData(readLowDelay);
        }

        private void CompleteReadSenderLowDelayState(object sender, CompletePackageRequestEventArgs e)
        {
            ReadLowDelayDataParams readParams = (ReadLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;

            //解析返回命令状态
            LowDelayMode lowDelayModel = LowDelayMode.LowDelayMode_On;

            // When the mode cannot be parsed, SenderLowDelayEn keeps its default and the callback
            // reports false.
            if (TGProtocolParser.ParseSenderLowDelayMode(reqReadPack, out lowDelayModel))
            {
                // Any parsed mode other than LowDelayMode_On is reported as disabled.
                if (lowDelayModel == LowDelayMode.LowDelayMode_On)
                {
                    readParams.EffectInfo.SenderLowDelayEn = true;
                }
                else
                {
                    readParams.EffectInfo.SenderLowDelayEn = false;
                }
            }
            else
            {
                readParams.InvokeCallback(false);
                return;
            }
            readParams.InvokeCallback(true);
        }

        /// <summary>
        /// Reads the scan board low-delay flag; the target card comes from the sender port status
        /// when that query is accepted, and from the screen's first scan board otherwise.
        /// </summary>
        public bool ReadScreenScanLowDelayData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenLowDelayInfoCallback callback)
        {
            ReadLowDelayDataParams readParams = new ReadLowDelayDataParams();

            if (screenInfo == null)
            {
                return false;
            }

            SenderPortLinkStatusAccessor access = new SenderPortLinkStatusAccessor(ServerProxy);
            List<ILEDDisplayInfo> displayInfolList = new List<ILEDDisplayInfo> { screenInfo };
            // The status query takes a one-element screen list, and its callback receives the
            // status of each sender port for choosing the scan board to read.
            bool result = access.GetScreenSenderPortStatus(commPort, displayInfolList, (List<SenderPortStatus> senderPortStatusList) =>
            {
                // The Action is invoked right away, so its body runs synchronously inside the
                // status callback.
                Action action = new Action(delegate()
                {
                    // GetScreenScanInfo picks the scan board from the live port status, which can
                    // differ from the first board in the screen's configuration.
                    ScanBoardRegionInfo info = access.GetScreenScanInfo(screenInfo, senderPortStatusList);
                    readParams.SenderIndex = info.SenderIndex;
                    readParams.PortIndex = info.PortIndex;
                    readParams.ConnectIndex = info.ConnectIndex;

                    readParams.EffectInfo = new ScreenLowDelayInfo();

                    readParams.Callback = callback;
                    readParams.CommPort = commPort;
                    ReadScanLowDelayState(readParams);
                });
                action.Invoke();
            });

            // When the status query is not accepted, the read still goes ahead against the first
            // configured scan board.
            if(!result)
            {
                ScanBoardRegionInfo scanBoardinfo = null;
                screenInfo.GetFirstScanBoardInList(out scanBoardinfo);

                readParams.SenderIndex = scanBoardinfo.SenderIndex;
                readParams.PortIndex = scanBoardinfo.PortIndex;
                readParams.ConnectIndex = scanBoardinfo.ConnectIndex;

                readParams.EffectInfo = new ScreenLowDelayInfo();

                readParams.Callback = callback;
                readParams.CommPort = commPort;
                ReadScanLowDelayState(readParams);
            }
            // The return value reports only whether the status query was accepted; false does not
            // mean no read was made.
            return result;
        }

        /// <summary>
        /// Reads the low-delay flag of the single scan card addressed by sender, port and connect
        /// index; its reply is stored in ScanLowDelayEn.
        /// </summary>
        private void ReadScanLowDelayState(ReadLowDelayDataParams readParams)
        {
            PackageRequestReadData readLowDelay = TGProtocolParser.ReadScannerLowDelayEnable(readParams.CommPort,
              readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerLowDelayEnable", null,
                new CompletePackageRequestEventHandler(CompleteReadScanLowDelayEnable));
            readLowDelay.UserToken = readParams;
            ServerProxy.SendRequestReadData(readLowDelay);
        }

        private void CompleteReadScanLowDelayEnable(object sender, CompletePackageRequestEventArgs e)
        {
            ReadLowDelayDataParams readParams = (ReadLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            bool isEnableLowDelay = false;
            bool invokeResult = TGProtocolParser.ParseScannerLowDelayEnable((PackageRequestReadData)e.Request, out isEnableLowDelay);

            if (!invokeResult)
            {
                readParams.InvokeCallback(false);
                return;
            }

            readParams.EffectInfo.ScanLowDelayEn = isEnableLowDelay;
            readParams.InvokeCallback(true);
        }

        /// <summary>
        /// Sets the sender low-delay mode on each flattened entry and reads it back before moving
        /// on; a read-back that disagrees ends the chain with false.
        /// </summary>
        public void SetScreenSenderLowDelayData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList,ScreenLowDelayInfo effectInfo, WriteScreenLowDelayInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteLowDelayDataParams writeParams = new WriteLowDelayDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            SetSenderLowDelayState(writeParams);
        }

        /// <summary>
        /// Writes ScanLowDelayEn to every scan board behind each flattened entry through the
        /// scan-board broadcast address, one entry at a time.
        /// </summary>
        public void SetScreenScanLowDelayData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenLowDelayInfo effectInfo, WriteScreenLowDelayInfoCallback callback)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = GetAllScreenPortList(allComScreenInfoList);

            WriteLowDelayDataParams writeParams = new WriteLowDelayDataParams();
            writeParams.WritePortInfoList = allCommPortScreenInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            SetScannerLowDelayState(writeParams);
        }

        private void SetSenderLowDelayState(WriteLowDelayDataParams writeDataParam)
        {
            // The only write chain in this class that checks for a null or empty list first; it
            // reports false instead of indexing an empty list.
            if (writeDataParam.WritePortInfoList == null || writeDataParam.WritePortInfoList.Count == 0)
            {
                writeDataParam.InvokeCallback(false);
                return;
            }
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            LowDelayMode mode;
            if (writeDataParam.EffectInfo.SenderLowDelayEn)
            {
                mode = LowDelayMode.LowDelayMode_On;
            }
            else
            {
                mode = LowDelayMode.LowDelayMode_Off;
            }
            // Uses the entry's own sender index, so senders that appear in several entries are
            // written once per entry.
            PackageRequestWriteData writeRegionFlash = TGProtocolParser.SetLowDelayMode(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLowDelayMode", false, mode, null, new CompletePackageRequestEventHandler(CompletedSetSenderLowDelayState));
            writeRegionFlash.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(writeRegionFlash);
        }

        private void CompletedSetSenderLowDelayState(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // CustomTransform.Delay runs between the acknowledged write and the read-back, so the
            // read-back is not sent until it returns.
            CustomTransform.Delay(200, 5);
            ReadSenderLowDelayMode(writeParams);
        }

        /// <summary>
        /// Reads back the mode of the sender that was just written, using the same sender index as
        /// the write.
        /// </summary>
        private void ReadSenderLowDelayMode(WriteLowDelayDataParams writeDataParam)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            PackageRequestReadData readLowDelay = TGProtocolParser.ReadLowDelayMode(portListInfo.CommPort,
              portListInfo.PortAddrInfo.SenderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_LowDelayStateSpace", null,
                new CompletePackageRequestEventHandler(OnCompleteReadLowDelay));
            readLowDelay.UserToken = writeDataParam;
            ServerProxy.SendRequestReadData(readLowDelay);
        }

        private void OnCompleteReadLowDelay(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            PackageRequestReadData reqReadPack = (PackageRequestReadData)e.Request;

            //解析返回命令状态
            LowDelayMode lowDelayModel = LowDelayMode.LowDelayMode_On;

            if (!TGProtocolParser.ParseSenderLowDelayMode(reqReadPack, out lowDelayModel))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            // The written flag and the read-back mode must agree. Example: SenderLowDelayEn true
            // with LowDelayMode_On moves on; true with LowDelayMode_Off ends the chain with false,
            // even though the write was acknowledged.
            if ((writeParams.EffectInfo.SenderLowDelayEn && lowDelayModel == LowDelayMode.LowDelayMode_On)
                || (!writeParams.EffectInfo.SenderLowDelayEn && lowDelayModel == LowDelayMode.LowDelayMode_Off))
            {
                if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                {
                    writeParams.CurWritePortIndex++;
                    this.SetSenderLowDelayState(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
            else
            {
                writeParams.InvokeCallback(false);
            }
        }

        private void SetScannerLowDelayState(WriteLowDelayDataParams writeDataParam)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            // The tag Write18BitEnable is only a label here; CompleteWriteScanLowDelayEnable never
            // examines it.
            PackageRequestWriteData writeRegionFlash = TGProtocolParser.SetScannerLowDelayEnable(portListInfo.CommPort, portListInfo.PortAddrInfo.SenderIndex,
               portListInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               "Write18BitEnable", false, writeDataParam.EffectInfo.ScanLowDelayEn, null,
               new CompletePackageRequestEventHandler(CompleteWriteScanLowDelayEnable));
            writeRegionFlash.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(writeRegionFlash);
        }

        private void CompleteWriteScanLowDelayEnable(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // Advances one entry per acknowledged write and reports success after the last one;
            // any failed reply stops it with false.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                this.SetScannerLowDelayState(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }


        #endregion

        #region 公用方法

        /// <summary>
        /// Flattens the dictionary into one entry per port address of each non-null screen, in
        /// dictionary order and then list order. Example: COM3 holding two screens with 2 and 1
        /// port addresses yields 3 entries, all with CommPort COM3.
        /// </summary>
        private List<AllPortListInfo> GetAllScreenPortList(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList)
        {
            List<AllPortListInfo> allCommPortScreenInfoList = new List<AllPortListInfo>();
            foreach (string commPort in allComScreenInfoList.Keys)
            {
                List<ILEDDisplayInfo> screenInfoList = allComScreenInfoList[commPort];
                for (int i = 0; i < screenInfoList.Count; i++)
                {
                    ILEDDisplayInfo info = screenInfoList[i];
                    // Null screens are skipped, so a list of only null screens contributes no
                    // entries.
                    if (info == null)
                    {
                        continue;
                    }

                    List<ScreenPortAddrInfo> portAddrInfoList = null;
                    // The out list must be non-null, since its Count is read without a check.
                    info.GetScreenPortAddrInfo(out portAddrInfoList);
                    for (int j = 0; j < portAddrInfoList.Count; j++)
                    {
                        // Entries are not de-duplicated, so the same sender and port can appear
                        // more than once if two screens share them.
                        ScreenEffectAccessor.AllPortListInfo portListInfo = new ScreenEffectAccessor.AllPortListInfo
                        {
                            CommPort = commPort,
                            PortAddrInfo = portAddrInfoList[j]
                        };
                        allCommPortScreenInfoList.Add(portListInfo);
                    }
                }
            }

            return allCommPortScreenInfoList;
        }

        /// <summary>
        /// Carries a 3D read chain's target card, comm port, result and callback from request to
        /// request through UserToken.
        /// </summary>
        public class Read3DDataParams
        {
            public byte SenderIndex = 0;
            public byte PortIndex = 0;
            public ushort ConnectIndex = 0;

            public Screen3DEffectInfo EffectInfo = null;
            public ReadScreen3DEEffectInfoCallback Callback = null;
            public string CommPort = "";

            /// <summary>
            /// Hands back the same EffectInfo instance the handlers filled, so a failed chain still
            /// passes whatever values were read before the failure; a null callback is skipped.
            /// </summary>
            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result, this.EffectInfo);
                }
            }
        }

        /// <summary>
        /// State of a 3D write chain; CurWritePortIndex selects the entry of WritePortInfoList the
        /// next request targets.
        /// </summary>
        private class Write3DDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex = 0;
            public Screen3DEffectInfo EffectInfo = null;
            public WriteScreen3DEffectInfoCallback Callback = null;

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result);
                }
            }
        }

        /// <summary>
        /// Shared by the HDR read chain and the gray depth read chain; both fill EffectInfo and
        /// report through the same callback type.
        /// </summary>
        public class ReadHDRDataParams
        {
            public byte SenderIndex = 0;
            public byte PortIndex = 0;
            public ushort ConnectIndex = 0;
            public ScreenHDREffectInfo EffectInfo = null;
            public ReadScreenHDREffectInfoCallback Callback = null;
            public string CommPort = "";

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result, this.EffectInfo);
                }
            }
        }
        /// <summary>
        /// State of the HDR write chains; CurWritePortIndex jumps from one distinct sender run to
        /// the next rather than by one.
        /// </summary>
        private class WriteHDRDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex = 0;
            public ScreenHDREffectInfo EffectInfo = null;
            public WriteScreenHDREffectInfoCallback Callback = null;

            /// <summary>
            /// The write callback receives EffectInfo as well as the result, unlike the other write
            /// params classes, which report only the result.
            /// </summary>
            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result, this.EffectInfo);
                }
            }
        }
        /// <summary>
        /// Carries a low-delay read's target card, comm port, result and callback; both low-delay
        /// read entry points use it.
        /// </summary>
        public class ReadLowDelayDataParams
        {
            public byte SenderIndex = 0;
            public byte PortIndex = 0;
            public ushort ConnectIndex = 0;
            public ScreenLowDelayInfo EffectInfo = null;
            public ReadScreenLowDelayInfoCallback Callback = null;
            public string CommPort = "";

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result, this.EffectInfo);
                }
            }
        }
        /// <summary>
        /// State of both low-delay write chains; the sender chain and the scanner chain each walk
        /// WritePortInfoList from index 0.
        /// </summary>
        private class WriteLowDelayDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex = 0;
            public ScreenLowDelayInfo EffectInfo = null;
            public WriteScreenLowDelayInfoCallback Callback = null;

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result);
                }
            }
        }
        /// <summary>
        /// State of the ReadScreenEffectData chain; the handlers fill EffectInfo step by step, and
        /// the fields not reached by the chosen path keep their defaults.
        /// </summary>
        private class ReadDataParams
        {
            public byte SenderIndex = 0;
            public byte PortIndex = 0;
            public ushort ConnectIndex = 0;

            public ScreenEffectInfo EffectInfo = null;
            public ReadScreenEffectInfoCallback Callback = null;
            public string CommPort = "";

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result, this.EffectInfo);
                }
            }
        }

        /// <summary>
        /// State of the 18-bit/ClearView and colour info write chains; EffectInfo holds the values
        /// to send and is not changed by the handlers.
        /// </summary>
        private class WriteDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex = 0;
            public ScreenEffectInfo EffectInfo = null;
            public WriteScreenEffectInfoCallback Callback = null;

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result);
                }
            }
        }

        /// <summary>
        /// State of the SPI flash chains: SaveToHW uses SaveData as the store selector, while
        /// SetCoefToHW sends SendData and stores with a fixed selector of 7.
        /// </summary>
        private class SaveDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex = 0;
            public byte[] SendData = null;
            public byte SaveData = 0;
            public SaveScreenInfoCallback Callback = null;

            public void InvokeCallback(bool result)
            {
                if (this.Callback != null)
                {
                    this.Callback(result);
                }
            }
        }

        /// <summary>
        /// One flattened target: a comm port name paired with one port address of a screen, giving
        /// sender and port indices.
        /// </summary>
        private class AllPortListInfo
        {
            public string CommPort = "";
            public ScreenPortAddrInfo PortAddrInfo = null;
        }
        /// <summary>
        /// Stores to the SPI flash of all scan boards behind the current entry, with SaveData
        /// widened to int as the selector.
        /// </summary>
        private void SaveToHW(SaveDataParams writeParams)
        {
            ScreenEffectAccessor.AllPortListInfo portListInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData writeParamsSavePack = TGProtocolParser.SetParameterStore2SpiFlash(portListInfo.CommPort,
                portListInfo.PortAddrInfo.SenderIndex, portListInfo.PortAddrInfo.PortIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false, (int)writeParams.SaveData, null, new CompletePackageRequestEventHandler(CompleteSaveToHW));
            writeParamsSavePack.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(writeParamsSavePack);
        }

        private void CompleteSaveToHW(object sender, CompletePackageRequestEventArgs e)
        {
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else
            {
                // Advances one entry per acknowledged store and reports success after the last
                // one; a failed store stops the chain with false.
                if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                {
                    writeParams.CurWritePortIndex++;
                    SaveToHW(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }

        /// <summary>
        /// Returns the first index at or after the current one whose comm port or sender index
        /// differs, or -1 if none. Example: [COM1/s0, COM1/s0, COM1/s1, COM2/s1] gives 0 to 2, 2 to
        /// 3, and 3 to -1.
        /// </summary>
        private int FindNextSenderIndex(WriteHDRDataParams writeParams)
        {
            int findIndex = -1;
            string comportName = writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort;
            int senderIndex = writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.SenderIndex;
            findIndex = writeParams.WritePortInfoList.FindIndex(writeParams.CurWritePortIndex, (AllPortListInfo w) =>
            {
                // The current entry never satisfies this test, so the search in effect starts at
                // the next entry. Only the current entry is compared, so a sender that reappears
                // after a different one, as in s0, s1, s0, is visited again.
                return w.CommPort != comportName || w.PortAddrInfo.SenderIndex != senderIndex;
            });
            return findIndex;
        }
        #endregion
    }
}
