/*
 * Reads which functions a scan board supports and reports the result to a handler the caller
 * passes in. Each public entry stores that handler in _callBack and chooses a
 * sender/port/scan-board position. The position is either given directly or found as the first
 * linked port from a sender link-status query. The entry then sends a read request, and
 * OnReadCompleteRequest fills the shared _functionInfo and calls the handler. A true return only
 * means the request or the link-status query was issued; the outcome arrives later through the
 * handler, and failures found before sending go through the same handler with a false return.
 * Because _callBack and _functionInfo are single fields, each call replaces the handler and reuses
 * the same arguments object.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 获取控制卡所有支持功能的配置读写类
    /// </summary>
    public class ScannerFunctionManagmentAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 获取扫描板功能信息的回调方法
        /// </summary>
        private event CompleteGetScannerFunctionListInfoEventHandler _callBack;

        /// <summary>
        /// 获取扫描板功能信息的返回结果
        /// </summary>
        private GetScannerFunctionListInfoEventArgs _functionInfo = new GetScannerFunctionListInfoEventArgs();

        /// <summary>
        /// 获取扫描板的功列表信息显示
        /// </summary>
        private Common.ScanBoardFunctionInfo _scannerFunctionListInfo = new Common.ScanBoardFunctionInfo();
        /// <summary>
        /// 构造方法1
        /// </summary>
        /// <param name="proxy">通讯代理类</param>
        public ScannerFunctionManagmentAccessor(ILCTServerBaseProxy proxy)
            : base(proxy,"")
        {
        }
        
        /// <summary>
        /// LCT上层新对外接口 获取扫描板功能列表配置
        /// </summary>
        /// <param name="portName">COM口名称</param>
        /// <param name="scanBoardPortion">点击的发送卡、端口号，若扫描板ID为65535，则查询所有扫描板信息</param>
        /// <param name="_severyProxy">服务器连接代理</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionListNew(string portName, ScanBoardPosition scanBoardPortion,ILCTServerBaseProxy _severyProxy, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            // Stored before any check so that even the early failure path below reaches this
            // caller's handler; it replaces whatever handler an earlier call left.
            _callBack = callBack;

            //Add:20160519 修改修改首次点击显示至下拉框时，下拉的状态时230的兼容问题。
            if (scanBoardPortion.SenderIndex < 0 || scanBoardPortion.PortIndex < 0 || scanBoardPortion.ScanBdIndex < 0 ||
                scanBoardPortion.SenderIndex >= 255 || scanBoardPortion.PortIndex >= 255 || scanBoardPortion.ScanBdIndex >= 65535)
            {
                // One out-of-range index resets all three. For example, sender 2, port 3, scan
                // board 65535 becomes 0/0/0, so the read targets scan board 0 on port 0 of sender
                // 0. Keeping sender and port below 255 and the scan board below 65535 also keeps
                // the later byte and ushort casts from wrapping.
                scanBoardPortion.SenderIndex = 0;
                scanBoardPortion.PortIndex = 0;
                scanBoardPortion.ScanBdIndex = 0;
            }
            //End

            if (!GetScannerFunctionInfoNew(portName,scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex,_severyProxy))
            {
                // The call reports nothing through the callback on failure, so the callback fires
                // once here.
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                // False here means nothing was sent, so OnReadCompleteRequest will not run for
                // this call.
                return false;
            }
            // True only means the request went out; success, timeout or parse outcome is reported
            // later by OnReadCompleteRequest through the stored handler.
            return true;
        }

        /// <summary>
        /// LCT上层对外接口 获取扫描板功能列表配置
        /// </summary>
        /// <param name="portName">COM口名称</param>
        /// <param name="scanBoardPortion">点击的发送卡、端口号，若扫描板ID为65535，则查询所有扫描板信息</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionList(string portName, ScanBoardPosition scanBoardPortion, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            // Same flow as GetSannerFunctionListNew, but the read is checked and sent through the
            // class's own _serverProxy instead of a proxy passed in.
            _callBack = callBack;

            //Add:20160519 修改修改首次点击显示至下拉框时，下拉的状态时230的兼容问题。
            if (scanBoardPortion.SenderIndex < 0 || scanBoardPortion.PortIndex < 0 || scanBoardPortion.ScanBdIndex < 0 ||
                scanBoardPortion.SenderIndex >= 255 || scanBoardPortion.PortIndex >= 255 || scanBoardPortion.ScanBdIndex >= 65535)
            {
                // Same reset rule as above: any one out-of-range index sends the read to position
                // 0/0/0.
                scanBoardPortion.SenderIndex = 0;
                scanBoardPortion.PortIndex = 0;
                scanBoardPortion.ScanBdIndex = 0;
            }
            //End

            if (!GetScannerFunctionInfo(portName, scanBoardPortion.SenderIndex, scanBoardPortion.PortIndex, scanBoardPortion.ScanBdIndex))
            {
                // GetScannerFunctionInfo already sets ServerLinkError when the server check fails;
                // setting it here also covers a send that the proxy refused.
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }
            return true;
        } 

        /// <summary>
        /// LCT上层对外接口 LCT 1.2.4新增
        /// 依据当前功能，关联找出屏体对应物理串口对应的屏体信息，得到第一个发送卡和发送卡相应的第一个端口，自动去获取扫描板功能。
        /// </summary>
        /// <param name="portName">该屏体的对应在物理串口</param>
        /// <param name="screenInfoList">屏体的OE种类信息</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionList(string portName, List<ILEDDisplayInfo> screenInfoList, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            // A separate accessor asks which sender ports have a link. The card read is started
            // only inside its completion callback, never directly from this method.
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(this.ServerProxy);
            List<ScreenPortAddrInfo> screenPortAddrList = new List<ScreenPortAddrInfo>();
            // Flattens every screen's sender/port addresses. Its bool result is not used, and an
            // empty list makes the later search consider every linked port.
            GetScreenPortInfoList(screenInfoList, out screenPortAddrList);//得到端口地址列表
            
            //get solocarda and port addr
            if (!senderPortLinkStatusAccessor.GetScreenSenderPortStatus(portName, screenInfoList,
                senderPortStatusList =>//发送卡连接状态回调方法
                {
                    // The action is invoked at once, so its body runs synchronously on whatever
                    // thread delivers the link-status callback.
                    new Action(() =>
                        {
                            ScanBoardPosition firstLinkPortInfo = new ScanBoardPosition();
                            // The return value is not checked. When no linked port matches the
                            // screens, the position holds the first screen address's sender and
                            // port, so a read is still attempted there.
                            FindFirstLinkedPort(senderPortStatusList, screenPortAddrList, out firstLinkPortInfo);

                            // A failure here is reported from inside the link-status callback,
                            // after this method has already returned true.
                            if (!this.GetScannerFunctionInfo(portName, firstLinkPortInfo.SenderIndex, firstLinkPortInfo.PortIndex, firstLinkPortInfo.ScanBdIndex))
                            {
                                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                            }
                        }).Invoke();
                }))
            {
                // This branch runs only when the link-status query could not be issued; no card
                // read happens for this call.
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }

            // True means only that the link-status query was started; the card read and its result
            // come later.
            return true;
        }

        /// <summary>
        /// LCT上层对外接口 LCT 1.2.4新增
        /// 依据当前功能，关联找出该发送卡相应的第一个端口，自动去获取扫描板功能。
        /// </summary>
        /// <param name="portName">该发送卡的对应在物理串口</param>
        /// <param name="senderIndex">该发送卡的发送卡地址</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionList(string portName, int senderIndex, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            // Link status is requested only for the given sender index on this port name, so the
            // first linked port found belongs to that sender.
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(this.ServerProxy);
            //get solocarda and port addr
            if (!senderPortLinkStatusAccessor.GetSenderPortLinkStateByComSenderIndex(portName, senderIndex,
                senderPortStatusList =>//发送卡连接状态回调方法
                {
                    new Action(() =>
                    {
                        ScanBoardPosition firstLinkPortInfo = new ScanBoardPosition();
                        // The search covers every port of this sender; with no linked port the
                        // failure is reported and no card is read.
                        if (!FindFirstLinkedPort(senderPortStatusList, out firstLinkPortInfo))
                        {
                            _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                            NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                            return;
                        }

                        if (!this.GetScannerFunctionInfo(portName, firstLinkPortInfo.SenderIndex, firstLinkPortInfo.PortIndex, firstLinkPortInfo.ScanBdIndex))
                        {
                            this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                            NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                        }
                    }).Invoke();
                }))
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// LCT上层对外接口 LCT 1.2.4新增
        /// 依据当前功能，关联找出屏体对应物理串口对应的屏体信息，得到第一个发送卡和发送卡相应的第一个端口，自动去获取扫描板功能。
        /// </summary>
        /// <param name="physicalDisplayInfo">物理屏的信息，在该方法中得到相应的屏体OE信息列表</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionList(PhysicalDisplayInfo physicalDisplayInfo, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            // Stored here as well as in the overload called below, so the failure branch also
            // reaches this caller's handler.
            _callBack = callBack;

            string commPort;

            List<ILEDDisplayInfo> screenInfoList = new List<ILEDDisplayInfo>();
            // Only the screens of the first entry in LedInfoDic that has screens are used, with
            // that entry's port name. For example, COM1:[a] and COM3:[b] give list [a] with port COM1.
            if (GetAllScreenInfo(physicalDisplayInfo, out screenInfoList, out commPort))
            {
                // The nested overload stores the same handler again and its result is passed
                // through, so true again only means the link-status query started.
                return GetSannerFunctionList(commPort, screenInfoList, callBack);
            }
            else
            {
                // The result field is set here so the callback does not carry a result an earlier
                // call left in the shared arguments object.
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取屏体信息失败！");
            }

            // Reached only from the failure branch; the success path has already returned.
            return false;
        }
        /// <summary>
        /// LCT上层对外接口 LCT 1.2.6新增
        /// 依据当前功能，关联找出屏体对应物理串口对应的屏体信息，得到第一个发送卡和发送卡相应的第一个端口，自动去获取扫描板功能。
        /// </summary>
        /// <param name="portName">该屏体的对应在物理串口</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerFunctionList(string portName, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            // Link status is requested for every sender on this port name, with no screen filter.
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(this.ServerProxy);
            
            //get solocarda and port addr
            if (!senderPortLinkStatusAccessor.GetSenderPortStatusByCom(portName,
                senderPortStatusList =>//发送卡连接状态回调方法
                {
                    new Action(() =>
                        {
                            ScanBoardPosition firstLinkPortInfo = new ScanBoardPosition();
                            // The search is not limited to any screen's ports: the first linked
                            // port on the port-name line wins. With none, no card is read.
                            if (!FindFirstLinkedPort(senderPortStatusList, out firstLinkPortInfo))
                            {
                                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                                return;
                            }

                            if (!this.GetScannerFunctionInfo(portName, firstLinkPortInfo.SenderIndex, firstLinkPortInfo.PortIndex, firstLinkPortInfo.ScanBdIndex))
                            {
                                this._functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                            }
                        }).Invoke();
                }))
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerFunctionList: 获取发送卡Link状态失败！");
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// LCT上层对外接口 LCT 1.2.4新增
        /// 根据端口获取扫描板连接状态
        /// </summary>
        /// <param name="portName">该屏体的对应在物理串口</param>
        /// <param name="callBack">回调方法</param>
        /// <returns></returns>
        public bool GetSannerLinkInfoByCom(string portName, CompleteGetScannerFunctionListInfoEventHandler callBack)
        {
            _callBack = callBack;

            // No card read is sent by this method: the first linked port's position itself is
            // reported as the result.
            SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(this.ServerProxy);

            //get solocarda and port addr
            if (!senderPortLinkStatusAccessor.GetSenderPortStatusByCom(portName,
                senderPortStatusList =>//发送卡连接状态回调方法
                {
                    new Action(() =>
                    {
                        ScanBoardPosition firstLinkPortInfo = new ScanBoardPosition();
                        if (!FindFirstLinkedPort(senderPortStatusList, out firstLinkPortInfo))
                        {
                            _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                            NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                            return;
                        }

                        // The scan board index copied here is always 0, because
                        // FindFirstLinkedPort fills it with 0.
                        ScanBoardPosition scanPos = new ScanBoardPosition();

                        scanPos.SenderIndex = firstLinkPortInfo.SenderIndex; ;
                        scanPos.PortIndex = firstLinkPortInfo.PortIndex;
                        scanPos.ScanBdIndex = firstLinkPortInfo.ScanBdIndex;
                        // Recreated only when null; otherwise the shared object is reused, so
                        // fields such as ScannerFunctionDic from an earlier read are still present
                        // in what the handler receives.
                        if (_functionInfo == null)
                        {
                            _functionInfo = new GetScannerFunctionListInfoEventArgs();
                        }
                        _functionInfo.ScanBoardPosition = scanPos;
                        _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;
                        // Reported as a success even though no function information was read.
                        NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);
                    }).Invoke();
                }))
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor: GetSannerLinkInfoByCom: 获取发送卡Link状态失败！");
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.GetSenderLinkStatusFail;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return false;
            }

            return true;
        }
        #region 获取控制卡的所有能力 >= 20150831

        /// <summary>
        /// Checks and sends through the proxy passed in, not the class's own proxy; otherwise it
        /// builds the same request as GetScannerFunctionInfo.
        /// </summary>
        private bool GetScannerFunctionInfoNew(string portName, int senderIndex, int portIndex, int scanIndex, ILCTServerBaseProxy _serverProxy)
        {
            // On failure only the result field is set; calling the handler is left to the caller,
            // which the public entries do.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy))
            {
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                SystemLogCtrl.Error("ScannerFunctionManagmentAccessor: GetScannerFunctionInfo: 服务异常！");
                return false;
            }

            PackageRequestReadData request = null;

            // The requested position travels with the request as its UserToken, so
            // OnReadCompleteRequest can report which board was read.
            ScanBoardPosition sbPos = new ScanBoardPosition();
            sbPos.SenderIndex = senderIndex;
            sbPos.PortIndex = portIndex;
            sbPos.ScanBdIndex = scanIndex;

            // The casts keep only the low byte of sender and port and the low 16 bits of the scan
            // board. No begin handler is given; completion goes to OnReadCompleteRequest.
            request = TGProtocolParser.ReadScannerFunctionInfo(portName,
                (byte)senderIndex,
                (byte)portIndex,
                (ushort)scanIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadScannerFunctionInfo",
                false,
                null, // begin 
                new CompletePackageRequestEventHandler(this.OnReadCompleteRequest));


            request.UserToken = sbPos;

            // The send result is returned directly; true means accepted for sending, and
            // OnReadCompleteRequest delivers the outcome.
            return _serverProxy.SendRequestReadData(request);
        }

        private bool GetScannerFunctionInfo(string portName, int senderIndex, int portIndex, int scanIndex)
        {
            // Checks the class's _serverProxy, the same one the request is sent through at the end
            // of this method.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy))
            {
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ServerLinkError;
                SystemLogCtrl.Error("ScannerFunctionManagmentAccessor: GetScannerFunctionInfo: 服务异常！");
                return false;
            }

            PackageRequestReadData request = null;

            ScanBoardPosition sbPos = new ScanBoardPosition();
            sbPos.SenderIndex = senderIndex;
            sbPos.PortIndex = portIndex;
            sbPos.ScanBdIndex = scanIndex;

            request = TGProtocolParser.ReadScannerFunctionInfo(portName,
                (byte)senderIndex,
                (byte)portIndex,
                (ushort)scanIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadScannerFunctionInfo",
                false,
                null, // begin 
                new CompletePackageRequestEventHandler(this.OnReadCompleteRequest));


            // As in the variant above, the position rides on the request so the completion handler
            // can recover it.
            request.UserToken = sbPos;

            return _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 查询控制卡的支持功能回调方法
        /// </summary>
        /// <param name="sender">回调发送对象</param>
        /// <param name="e">回调参数</param>
        private void OnReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Set before the completion check so every outcome, including failure, tells the
            // handler which position was queried.
            _functionInfo.ScanBoardPosition = (ScanBoardPosition)e.Request.UserToken;

            // Any failed completion, whether packing, communication or acknowledgement, is
            // reported as ReadTimeOut; only the log line keeps the separate results.
            if (!Nova.Lct.Framework.Global.Global.IsCompleteOK(e.Request))
            {
                SystemLogCtrl.Error(
                    string.Format("ScannerFunctionManagmentAccessor:OnReadCompleteRequest:{0}:{1}:{2}:{3}",
                    e.Request.Tag,
                    e.Request.PackResult,
                    e.Request.CommResult,
                    e.Request.AckCode)
                    );

                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.ReadTimeOut;
                NotifyCompleteGetScannerFunctionInfo(false, _functionInfo);
                return;
            }

            byte[] data = (e.Request as PackageRequestReadData).Data;

            // When the reply parses as a function list, the module ID and dictionary come from the
            // parsed info and IsSupportScannerFunctionList is true.
            if (this._scannerFunctionListInfo.GetScannerFunctionInfoFromBytes(data))
            {
                SystemLogCtrl.Info("ScannerFunctionManagmentAccessor:OnReadCompleteRequest: + GetScannerFnctionInfoSucceed");
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;
                _functionInfo.IsSupportScannerFunctionList = true;
                _functionInfo.ScanBoardModuleID = _scannerFunctionListInfo.ScannerMuduleID;
                _functionInfo.ScannerFunctionDic = this._scannerFunctionListInfo.ScannerFunctionDictionary;

                NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);
            }
            else
            {
                // A reply that does not parse is still reported as success: the first two bytes
                // give the module ID, the function list is looked up from that ID by
                // ScannerFunctionMangementOfOld, and IsSupportScannerFunctionList false tells the
                // handler which path was used.
                _functionInfo.GetScannerFunctionInfoRes = GetScannerFunctionInfoRes.Succeed;
                _functionInfo.IsSupportScannerFunctionList = false;
                _functionInfo.ScanBoardModuleID = GetScanBoardModuleID(data);
                ScannerFunctionMangementOfOld scannerFuntionListOld = new ScannerFunctionMangementOfOld();
                _functionInfo.ScannerFunctionDic = scannerFuntionListOld.GetScannerFunctionInfoByOldWay(_functionInfo.ScanBoardModuleID);

                NotifyCompleteGetScannerFunctionInfo(true, _functionInfo);

                // Logged after the handler returns, so anything the handler logs appears before
                // this entry.
                SystemLogCtrl.Error(
                    string.Format("ScannerFunctionManagmentAccessor:OnReadCompleteRequest: + CheckScannerFnctionInfoFail{0}:{1}:{2}:{3}",
                    e.Request.Tag,
                    e.Request.PackResult,
                    e.Request.CommResult,
                    e.Request.AckCode));
            }
        }

        /// <summary>
        /// 获取扫描板ID
        /// </summary>
        /// <param name="data">读取的字节</param>
        /// <returns>扫描板ID</returns>
        private ushort GetScanBoardModuleID(byte[] data)
        {
            // Null or shorter than two bytes yields module ID 0, which still feeds the lookup by
            // ID.
            if (data == null || data.Length < 2)
            {
                return 0;
            }
            // Little-endian: data[0] is the low byte and data[1] the high byte. For example, 0x34
            // then 0x12 gives 0x1234, which is 4660.
            return (ushort)(data[1] << 8 | data[0]);
        }

        #endregion

        /// <summary>
        /// 依据当前功能，关联找出屏体对应物理串口对应的屏体信息，得到第一个发送卡和发送卡相应的第一个端口。 20150829
        /// </summary>
        /// <param name="physicalDisplayInfo">物理屏的信息，在该方法中得到相应的屏体OE信息列表</param>
        /// <returns>finded</returns>
        private bool GetAllScreenInfo(PhysicalDisplayInfo physicalDisplayInfo, out List<ILEDDisplayInfo> screenInfoList, out string commPort)
        {
            ILEDDisplayInfo screenInfo = null;

            screenInfoList = new List<ILEDDisplayInfo>();

            commPort = "";

            // Only a null info object or a missing or empty dictionary gives false. A dictionary
            // whose lists are all empty returns true with an empty list and commPort "".
            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null || physicalDisplayInfo.LedInfoDic.Count == 0)
            {
                return false;
            }

            foreach (string keyPhysicalDisplayCom in physicalDisplayInfo.LedInfoDic.Keys)
            {
                List<ILEDDisplayInfo> scrrenInfoListTemp = physicalDisplayInfo.LedInfoDic[keyPhysicalDisplayCom];

                //依次级联找出
                if (scrrenInfoListTemp.Count > 0 && screenInfoList.Count == 0)
                {
                    for (int i = 0; i < scrrenInfoListTemp.Count; i++)
                    {
                        commPort = keyPhysicalDisplayCom;
                        screenInfo = scrrenInfoListTemp[i];
                        screenInfoList.Add(screenInfo);

                        //Testing parameter getting 
                        List<ScreenPortAddrInfo> screenPortAddrList;
                        // The port addresses fetched here are discarded; only the screens and the
                        // port name are returned.
                        screenInfo.GetScreenPortAddrInfo(out screenPortAddrList);//得到端口地址列表
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 依据当前功能，关联找出屏体对应的物理串口信息，得到所有的发送卡和发送卡相应的端口。 20150829
        /// </summary>
        /// <param name="screenInfoList">屏体信息列表</param>
        /// <returns>finded</returns>
        private bool GetScreenPortInfoList(List<ILEDDisplayInfo> screenInfoList, out List<ScreenPortAddrInfo> screenPortInfoList)
        {
            screenPortInfoList = new List<ScreenPortAddrInfo>();

            // Null or empty input gives false and an empty list. Screens whose address list is
            // null or empty add nothing.
            if (screenInfoList == null || screenInfoList.Count <= 0)
            {
                return false;
            }

            //依次级联找出
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortInfoListTemp;
                screenInfoList[i].GetScreenPortAddrInfo(out screenPortInfoListTemp);//得到端口地址列表
                if(screenPortInfoListTemp != null && screenPortInfoListTemp.Count > 0)
                {
                    for(int j=0; j<screenPortInfoListTemp.Count ; j++)
                    {
                        screenPortInfoList.Add(screenPortInfoListTemp[j]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 找出第一个连接的发送卡接口。
        /// </summary>
        /// <param name="sendPortStatus">发送卡接口的连接状态</param>
        /// <returns>scanBoardInfo 扫描板的位置</returns>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();

            // Senders are scanned in list order and each sender's ports in index order, and the
            // first true link wins. For example, sender 0 with links [false, false] and sender 1
            // with [false, true] give sender 1, port 1, scan board 0.
            foreach (SenderPortStatus senderPortStatusTemp in sendPortStatus)
            {
                //寻找该发送卡的第一个连接的端口
                for (int i = 0; i < senderPortStatusTemp.LinkList.Count; i++)
                {
                    if (senderPortStatusTemp.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = senderPortStatusTemp.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        return true;
                    }
                }
            }

            // With no linked port the result is a new ScanBoardPosition and false.
            return false;
        }

        /// <summary>
        /// 找出第一个连接的发送卡接口。并且属于实际屏体对应的发送卡接口
        /// </summary>
        /// <param name="sendPortStatus">发送卡接口的连接状态</param>
        /// <param name="screenPortAddrList">屏体的发送卡端口地址</param>
        /// <returns>scanBoardInfo 扫描板的位置</returns>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, List<ScreenPortAddrInfo> screenPortAddrList, out ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new ScanBoardPosition();
            // Without screen addresses the search is not restricted, and the two-argument overload
            // decides.
            if (screenPortAddrList == null || screenPortAddrList.Count <= 0)
            {
                return FindFirstLinkedPort(sendPortStatus, out scanBoardInfo);
            }

            for (int i = 0; i < sendPortStatus.Count; i++)
            {
                SenderPortStatus oneSenderStatus = sendPortStatus[i];
                //寻找该发送卡的第一个连接的端口
                for (int j = 0; j < oneSenderStatus.LinkList.Count; j++)
                {
                    if (oneSenderStatus.LinkList[j])
                    {
                        // A linked port counts only if some screen address has the same sender
                        // index and port index. For example, with link on sender 0 port 2 and
                        // screen address sender 0 port 1, this port is skipped.
                        if (screenPortAddrList.Exists(s => s.SenderIndex == oneSenderStatus.SenderIndex && s.PortIndex == j))
                        {
                            scanBoardInfo.SenderIndex = oneSenderStatus.SenderIndex;
                            scanBoardInfo.PortIndex = j;
                            scanBoardInfo.ScanBdIndex = 0;
                            return true;
                        }
                    }
                }
            }
            // When no linked port belongs to the screens, the first screen address is filled in,
            // yet false is returned because that port's link is not confirmed.
            scanBoardInfo.SenderIndex = screenPortAddrList[0].SenderIndex;
            scanBoardInfo.PortIndex = screenPortAddrList[0].PortIndex;
            return false;
        }

        /// <summary>
        /// 触发获取扫描板功能信息回调方法
        /// </summary>
        /// <param name="result">获取结果</param>
        /// <param name="args">获取数据值</param>
        private void NotifyCompleteGetScannerFunctionInfo(bool result, GetScannerFunctionListInfoEventArgs args)
        {
            // Without a handler the result is dropped. The handler gets the shared _functionInfo
            // object, not a copy, so later calls change what it holds.
            if (this._callBack != null)
            {
                this._callBack(result, args);
            }
        }

    }
}
