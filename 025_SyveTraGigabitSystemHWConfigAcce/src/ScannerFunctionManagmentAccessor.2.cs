/*
 * Reads a scan board's function information through the server proxy and passes the outcome to a
 * single stored callback. Each public entry picks a target position, either by clamping a given
 * one or by querying sender port link status and taking the first linked port.
 * GetScannerFunctionInfo or GetScannerFunctionInfoNew then sends a ReadScannerFunctionInfo request
 * that carries that position as its UserToken. OnReadCompleteRequest decodes the reply; when the
 * bytes do not parse, it falls back to a module ID from the raw data and to
 * ScannerFunctionMangementOfOld. The callback, the result args and the parser are instance fields
 * that every call reuses, so calls on one instance overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class ScannerFunctionManagmentAccessor:HWConfigAccessorBase
    {
        /// <summary>
        /// Each public entry replaces this handler before anything else, so a reply to an earlier
        /// request still in flight is delivered to whichever handler was set last.
        /// </summary>
        private event CompleteGetScannerFunctionListInfoEventHandler _callBack = null;

        /// <summary>
        /// One args object serves every notification. Fields set by an earlier read, such as
        /// ScannerFunctionDic or IsSupportScannerFunctionList, stay in it until a later path
        /// overwrites them.
        /// </summary>
        GetScannerFunctionListInfoEventArgs _functionInfo = new GetScannerFunctionListInfoEventArgs();
        ScanBoardFunctionInfo _scannerFunctionListInfo = new ScanBoardFunctionInfo();

        public ScannerFunctionManagmentAccessor(ILCTServerBaseProxy proxy)
            : base(proxy, "")
        { }

        /// <summary>
        /// 模块功能,从服务获取
        /// </summary>
        public bool GetSannerFunctionListNew(string portName, ScanBoardPosition scanBoardPortion, ILCTServerBaseProxy _severyProxy, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            // Set first, so that the failure notification below reaches this caller's handler.
            _callBack = callBack;
            // If any index is out of range, all three are reset to 0. The sender and port limits
            // are 0–254 and the scan board limit is 0–65534, matching the byte and ushort casts
            // made when the request is built. For example, PortIndex 300 leads to a read at sender
            // 0, port 0, board 0.
            if (scanBoardPortion.SenderIndex < 0 || scanBoardPortion.PortIndex < 0 || scanBoardPortion.ScanBdIndex < 0
               || scanBoardPortion.SenderIndex >= 255 || scanBoardPortion.PortIndex >= 255
               || scanBoardPortion.ScanBdIndex >= 65535)
            {
                scanBoardPortion.SenderIndex = 0;
                scanBoardPortion.PortIndex = 0;
                scanBoardPortion.ScanBdIndex = 0;
            }
            // This overload uses the proxy passed in, for both the server check and the send,
            // rather than the instance's own proxy.
            if (!this.GetScannerFunctionInfoNew(portName, scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex,_severyProxy))
            {
                // A failed send is always reported as ServerLinkError; GetScannerFunctionInfoNew
                // does not notify, so the callback runs once.
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            // True only means the request was handed to the proxy; the actual result arrives later
            // through the callback from OnReadCompleteRequest.
            return true;
        }

        public bool GetSannerFunctionList(string portName, ScanBoardPosition scanBoardPortion, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            if (scanBoardPortion.SenderIndex < 0 || scanBoardPortion.PortIndex < 0 || scanBoardPortion.ScanBdIndex < 0
                || scanBoardPortion.SenderIndex >= 255 || scanBoardPortion.PortIndex >= 255
                || scanBoardPortion.ScanBdIndex >= 65535)
            {
                scanBoardPortion.SenderIndex = 0;
                scanBoardPortion.PortIndex = 0;
                scanBoardPortion.ScanBdIndex = 0;
            }

            // Same as the overload above, except that the instance's _serverProxy is used.
            if (!this.GetScannerFunctionInfo(portName, scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex))
            {
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }

        public bool GetSannerFunctionList(string portName, List<ILEDDisplayInfo> screenInfoList, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            SenderPortLinkStatusAccessor senderPortLinkStateAccess = new SenderPortLinkStatusAccessor(ServerProxy);
            List<ScreenPortAddrInfo> screenPortAddrList = new List<ScreenPortAddrInfo>();
            // The bool result is not checked. When no screen yields port addresses the list stays
            // empty, and FindFirstLinkedPort then accepts any linked port.
            GetScreenPortInfoList(screenInfoList, out screenPortAddrList);

            // ret covers only the link status query. The read happens inside the delegate, so its
            // failures are reported there and never through ret.
            bool ret = senderPortLinkStateAccess.GetScreenSenderPortStatus(portName, screenInfoList, delegate (List<SenderPortStatus> senderPortStatusList)
            {
                // The Action is built and invoked at once, so its body runs inline within the
                // status callback.
                Action action = delegate ()
                {
                    ScanBoardPosition scanBoardPortion = new ScanBoardPosition();
                    // The result is not checked. When no linked port matches a screen address, a
                    // position is still produced (the first screen port address, or a new
                    // ScanBoardPosition from the fallback search) and the read goes ahead at that
                    // position.
                    FindFirstLinkedPort(senderPortStatusList, screenPortAddrList, out scanBoardPortion);
                    if (!GetScannerFunctionInfo(portName, scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                    }
                };
                action();
            });
            if (!ret)
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Narrows the status query to one sender index on the given COM port. Any linked port
        /// found there is read at scan board 0.
        /// </summary>
        public bool GetSannerFunctionList(string portName, int senderIndex, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            SenderPortLinkStatusAccessor senderPortLinkStateAccess = new SenderPortLinkStatusAccessor(ServerProxy);
            bool ret = senderPortLinkStateAccess.GetSenderPortLinkStateByComSenderIndex(portName, senderIndex, delegate (List<SenderPortStatus> senderPortStatusList)
            {
                Action action = delegate ()
                {
                    ScanBoardPosition scanBoardPortion = new ScanBoardPosition();
                    // With no linked port, the failure is reported and no card is read.
                    if (!FindFirstLinkedPort(senderPortStatusList, out scanBoardPortion))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                        return;
                    }
                    if (!GetScannerFunctionInfo(portName, scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                    }
                };
                action();
            });
            //通过COM口和发送卡序号获取发送卡Link状态
            if (!ret)
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the screens of the first port in the display that has any and delegates with
        /// that port name.
        /// </summary>
        public bool GetSannerFunctionList(PhysicalDisplayInfo physicalDisplayInfo, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            string commPortName;
            List<ILEDDisplayInfo> screenInfoList = new List<ILEDDisplayInfo>();
            // A false result here means the display data was null or empty, yet it is reported as
            // GetSenderLinkStatusFail.
            if (GetAllScreenInfo(physicalDisplayInfo, out screenInfoList, out commPortName))
            {
                // The screen-list overload assigns _callBack again, to the same handler.
                return GetSannerFunctionList(commPortName, screenInfoList, callBack);
            }
            else
            {
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取屏体信息失败！");
                return false;
            }

        }

        /// <summary>
        /// Considers every sender on the COM port and reads from the first linked port found, at
        /// scan board 0.
        /// </summary>
        public bool GetSannerFunctionList(string portName, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            SenderPortLinkStatusAccessor senderPortLinkStateAccess = new SenderPortLinkStatusAccessor(ServerProxy);
            bool ret = senderPortLinkStateAccess.GetSenderPortStatusByCom(portName, delegate(List<SenderPortStatus> senderPortStatusList)
            {
                Action action = delegate()
                {
                    ScanBoardPosition scanBoardPortion = new ScanBoardPosition();
                    if (!FindFirstLinkedPort(senderPortStatusList, out scanBoardPortion))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                        return;
                    }
                    if (!GetScannerFunctionInfo(portName,scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                    }
                };
                action();
            });
            if (!ret)
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports the first linked position with Succeed without sending any read to the card, so
        /// ScanBdIndex in the result is always 0.
        /// </summary>
        public bool GetSannerLinkInfoByCom(string portName, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            SenderPortLinkStatusAccessor senderPortLinkStateAccess = new SenderPortLinkStatusAccessor(ServerProxy);
            bool ret = senderPortLinkStateAccess.GetSenderPortStatusByCom(portName, delegate(List<SenderPortStatus> senderPortStatusList)
            {
                Action action = delegate()
                {
                    ScanBoardPosition scanBoardPortion = new ScanBoardPosition();
                    if (!FindFirstLinkedPort(senderPortStatusList, out scanBoardPortion))
                    {
                        this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                        this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                        return;
                    }

                    ScanBoardPosition scanBoard = new ScanBoardPosition();
                    scanBoard.SenderIndex = scanBoardPortion.SenderIndex;
                    scanBoard.PortIndex = scanBoardPortion.PortIndex;
                    scanBoard.ScanBdIndex = scanBoardPortion.ScanBdIndex;

                    if(_functionInfo == null)
                    {
                        _functionInfo = new GetScannerFunctionListInfoEventArgs();
                    }
                    // Only the position and the result code are updated. Module ID and function
                    // data from any earlier read stay in _functionInfo.
                    _functionInfo.ScanBoardPosition = scanBoard;
                    _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;

                    this.NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);
                };
                action();
            });
            if (!ret)
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerLinkInfoByCom: 获取发送卡Link状态失败！");
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        }
            //-----------------------------------------------------

        private bool GetScannerFunctionInfoNew(string portName, int senderIndex, int portIndex, int scanIndex, ILCTServerBaseProxy _serverProxy)
        {
            // On failure only the result code is set, and nothing is notified. Each caller sends
            // the ServerLinkError notification itself.
            if (!Global.VerifyLCTServer(_serverProxy))
            {
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                SystemLogCtrl.Error("ScannerFunctionManagmentAccessor: GetScannerFunctionInfo: 服务异常！");
                return false;
            }

            PackageRequestReadData request = null;

            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            scanBoardPosition.SenderIndex = senderIndex;
            scanBoardPosition.PortIndex = portIndex;
            scanBoardPosition.ScanBdIndex = scanIndex;

            // The casts truncate, so a sender index of 256 would become 0. Only the position-based
            // public overloads range-check before reaching this point.
            request = TGProtocolParser.ReadScannerFunctionInfo(portName, (byte)senderIndex, (byte)portIndex, (ushort)scanIndex,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerFunctionInfo", false, null,
                this.OnReadCompleteRequest);

            // The position travels with the request, so the completion handler can record which
            // board replied even though _functionInfo is shared.
            request.UserToken = scanBoardPosition;

            return _serverProxy.SendRequestReadData(request);
        }

        private bool GetScannerFunctionInfo(string portName, int senderIndex, int portIndex, int scanIndex)
        {
            // Checks the instance's _serverProxy, which is also the proxy the request is sent
            // through.
            if (!Global.VerifyLCTServer(this._serverProxy))
            {
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                SystemLogCtrl.Error("ScannerFunctionManagmentAccessor: GetScannerFunctionInfo: 服务异常！");
                return false;
            }

            PackageRequestReadData request = null;

            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            scanBoardPosition.SenderIndex = senderIndex;
            scanBoardPosition.PortIndex = portIndex;
            scanBoardPosition.ScanBdIndex = scanIndex;

            request = TGProtocolParser.ReadScannerFunctionInfo(portName, (byte)senderIndex, (byte)portIndex, (ushort)scanIndex,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerFunctionInfo", false, null,
                this.OnReadCompleteRequest);

            request.UserToken = scanBoardPosition;

            return _serverProxy.SendRequestReadData(request);
        }

        private void OnReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Stored before the success check, so failure notifications also carry the board
            // position.
            _functionInfo.ScanBoardPosition = (ScanBoardPosition)e.Request.UserToken;            

            // Every unsuccessful completion, whatever its PackResult, CommResult or AckCode, is
            // reported as ReadTimeOut; the details go only to the log.
            if (!Global.IsCompleteOK(e.Request))
            {
                SystemLogCtrl.Error("ScannerFunctionManagmentAccessor:OnReadCompleteRequest:" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());
                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ReadTimeOut;
                this.NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
            }
            else
            {

                byte[] result = (e.Request as PackageRequestReadData).Data;
                // When the parser accepts the bytes, the module ID and the function dictionary are
                // copied from it into the shared args.
                if (this._scannerFunctionListInfo.GetScannerFunctionInfoFromBytes(result))
                {
                    SystemLogCtrl.Info("ScannerFunctionManagmentAccessor:OnReadCompleteRequest: + GetScannerFnctionInfoSucceed");
                    this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;
                    this._functionInfo.IsSupportScannerFunctionList = true;
                    this._functionInfo.ScanBoardModuleID = this._scannerFunctionListInfo.ScannerMuduleID;
                    this._functionInfo.ScannerFunctionDic = this._scannerFunctionListInfo.ScannerFunctionDictionary;
                    this.NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);
                }
                else
                {
                    // A reply that fails to parse is still reported as Succeed, with
                    // IsSupportScannerFunctionList false. The module ID comes from the first two
                    // raw bytes, and the function set is looked up by that ID through
                    // ScannerFunctionMangementOfOld.
                    this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;
                    this._functionInfo.IsSupportScannerFunctionList = false;
                    this._functionInfo.ScanBoardModuleID = GetScanBoardModuleID(result);

                    ScannerFunctionMangementOfOld scanFuncOfOld = new ScannerFunctionMangementOfOld();
                    this._functionInfo.ScannerFunctionDic = scanFuncOfOld.GetScannerFunctionInfoByOldWay(this._functionInfo.ScanBoardModuleID);

                    this.NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);



                    // Written after the callback has already run, so handlers see the result
                    // before this log entry exists.
                    SystemLogCtrl.Error("ScannerFunctionManagmentAccessor:OnReadCompleteRequest: + CheckScannerFnctionInfoFail" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the first two bytes as a little-endian ushort, so {0x34, 0x12} gives 0x1234. Null
        /// or shorter data gives 0.
        /// </summary>
        private ushort GetScanBoardModuleID(byte[] data)
        {
            if (data == null || data.Length < 2)
            {
                return 0;
            }

            return (ushort)((data[1] << 8) | data[0]);
        }

        /// <summary>
        /// Returns false only when the display, its dictionary or the dictionary's contents are
        /// missing. Otherwise it returns true, even when every port list is empty, in which case
        /// commPort stays "" and the list stays empty.
        /// </summary>
        private bool GetAllScreenInfo(PhysicalDisplayInfo physicalDisplayInfo, out List<ILEDDisplayInfo> screenInfoList, out string commPort)
        {

            ILEDDisplayInfo ledDisplayInfo = null;
            screenInfoList = new List<ILEDDisplayInfo>();
            commPort = "";
            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null || physicalDisplayInfo.LedInfoDic.Count == 0)
            {
                return false;
            }

            foreach (string portName in physicalDisplayInfo.LedInfoDic.Keys)
            {
                List<ILEDDisplayInfo> usbPortScreenInfoList = physicalDisplayInfo.LedInfoDic[portName];
                // Once a port's screens have been collected, every later port is skipped.
                if (usbPortScreenInfoList.Count <= 0 || screenInfoList.Count > 0)
                {
                    continue;
                }
                for (int i = 0; i < usbPortScreenInfoList.Count; i++)
                {
                    // Only the first port that has screens is taken.
                    commPort = portName;
                    ledDisplayInfo = usbPortScreenInfoList[i];
                    screenInfoList.Add(ledDisplayInfo);

                    List<ScreenPortAddrInfo> scarrierPortAddrList;
                    ledDisplayInfo.GetScreenPortAddrInfo(out scarrierPortAddrList);
                }
            }
            return true;
        }

        /// <summary>
        /// Flattens the port addresses of all screens into one list and skips screens that give a
        /// null or empty list. It returns false only for null or empty input, and the out list is
        /// never null.
        /// </summary>
        private bool GetScreenPortInfoList(List<ILEDDisplayInfo> screenInfoList, out List<ScreenPortAddrInfo> screenPortInfoList)
        {
            screenPortInfoList = new List<ScreenPortAddrInfo>();
            if (screenInfoList == null || screenInfoList.Count <= 0)
            {
                return false;
            }

            ILEDDisplayInfo ledDisplayInfo = null;
            for (int m = 0; m < screenInfoList.Count; m++)
            {
                ledDisplayInfo = screenInfoList[m];

                List<ScreenPortAddrInfo> scarrierPortAddrList;
                ledDisplayInfo.GetScreenPortAddrInfo(out scarrierPortAddrList);
                if (scarrierPortAddrList == null || scarrierPortAddrList.Count <= 0)
                {
                    continue;
                }

                for (int a = 0; a < scarrierPortAddrList.Count; a++)
                {
                    screenPortInfoList.Add(scarrierPortAddrList[a]);
                }
            }
            return true;

        }

        /// <summary>
        /// Walks the senders in list order and treats each LinkList index as a port number; the
        /// first true entry wins, with ScanBdIndex 0. For example, sender 2 with LinkList [false,
        /// true] gives sender 2, port 1, board 0. When nothing is linked it returns false with a
        /// newly created position.
        /// </summary>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();
            foreach (SenderPortStatus oneSenderStatus in sendPortStatus)
            {
                for (int pos = 0; pos < oneSenderStatus.LinkList.Count; pos++)
                {
                    if (!oneSenderStatus.LinkList[pos])
                    {
                        continue;
                    }
                    scanBoardInfo.SenderIndex = oneSenderStatus.SenderIndex;
                    scanBoardInfo.PortIndex = pos;
                    scanBoardInfo.ScanBdIndex = 0;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same search, but a linked port counts only if some screen port address has the same
        /// sender and port index. An empty or null address list falls back to the unrestricted
        /// search.
        /// </summary>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, List<ScreenPortAddrInfo> screenPortAddrList, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();
            bool ret;
            if (screenPortAddrList == null || screenPortAddrList.Count <= 0)
            {
                return FindFirstLinkedPort(sendPortStatus, out scanBoardInfo);
            }

            foreach (SenderPortStatus oneSenderStatus in sendPortStatus)
            {
                for (int pos = 0; pos < oneSenderStatus.LinkList.Count; pos++)
                {
                    if (oneSenderStatus.LinkList[pos] && screenPortAddrList.Exists(s => s.SenderIndex == oneSenderStatus.SenderIndex && s.PortIndex == pos))
                    {
                        scanBoardInfo.SenderIndex = oneSenderStatus.SenderIndex;
                        scanBoardInfo.PortIndex = pos;
                        scanBoardInfo.ScanBdIndex = 0;
                        ret = true;
                        return ret;
                    }
                }
            }
            // With no match, it returns false but still fills in the first screen address's sender
            // and port. ScanBdIndex is left as newly created.
            scanBoardInfo.SenderIndex = screenPortAddrList[0].SenderIndex;
            scanBoardInfo.PortIndex = screenPortAddrList[0].PortIndex;
            ret = false;
            return ret;
        }

        /// <summary>
        /// Does nothing when no handler is set. Every notification passes the same shared args
        /// object.
        /// </summary>
        private void NotifyCompleteGetScannerFunctionInfo(bool result, GetScannerFunctionListInfoEventArgs args)
        {
            if (_callBack != null)
            {
                _callBack.Invoke(result, args);
            }
        }
    }
}
