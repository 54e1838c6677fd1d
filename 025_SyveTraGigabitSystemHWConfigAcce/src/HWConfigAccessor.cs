/*
 * Builds single write-request packages for scanner boards with TGProtocolParser, then either sends
 * them through the server proxy or, when IsRecordNoSend is set, stores their address, payload and
 * delay in _scanBdRdNoSendParamsList instead. Every request completes in OnWriteCompleteRequest,
 * which sets the shared _bWriteFailed flag and sends the next package of a SendUserToken chain.
 * That handler also reacts to certain tags: a self-test-complete tag starts the recalculate
 * sequence. SendRecaculateParams must open the special-package handshake before its per-position
 * requests. Only its last request carries the "_Complete" tag, and completing it closes the
 * handshake and reports the result through _callBack or polls the scanner.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ScanBoardCapability;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.ScreenAreaAcquirer;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Controller;
using SyveTra.GigabitSystem.SmartSet;
using SyveTra.GigabitSystem.SystemConfig;
using GMCSocketProxy;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Xml.Serialization.XmlSerializableObject;
using Nova.Message.Common;
using RSG;
using System.IO;
using SyveTra.LEDConfigAccessor.Common;
using SyveTra.GigabitSystem.Accessors.ThreadNew.ResultInfo;
using SyveTra.GigabitSystem.AsyncDeviceSetting;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew
    {
        #region 字符段变量
        private Nova.Lct.Framework.Common.SoftwareSystemType _systemType = Nova.Lct.Framework.Common.SoftwareSystemType.CommercialLED;
        private List<ILEDDisplayInfo> _ledDisplay = new List<ILEDDisplayInfo>();
        protected CompleteWriteConfigCallback _callBack = null;
        protected string _selectPortName = string.Empty;

        /// <summary>
        /// Any completion whose result is not OK sets this to true. It is cleared only after the
        /// recalculate-complete or run-line-table tags are handled, so a failure early in a
        /// sequence is still reported at the end of that sequence.
        /// </summary>
        protected bool _bWriteFailed = false;          // indicate whether write failed.
        #endregion
        //轮询扫描板参数访问类
        private PollingScannerParam _pollingScannerRegisterAccessor = null;
        /// <summary>
        /// Because this is a field initializer, GetNewFeatureSendPackages must be a static method.
        /// </summary>
        public NewFeaturePackageSendHandle NewFeaturePackageSend=new NewFeaturePackageSendHandle(GetNewFeatureSendPackages);
        //新发送方式线程
        public Accessors.ThreadNew.ThreadSend threadSend;
        //扫描板下发参数记录非下发列表
        List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();
        bool _isInCalibration = false;
        bool _isNoSendPackage = false;
        /// <summary>
        /// When true, completing the recalculate or run-line-table step reports Succeed at once
        /// instead of polling the scanner state first.
        /// </summary>
        bool _isTestMode = false;
        List<PackageBase> _sendAllPackageList = new List<PackageBase>();
        /// <summary>
        /// 组织包
        /// </summary>
        /// <param name="accessParam"></param>
        /// <param name="sendData"></param>
        /// <param name="scanBd"></param>
        /// <returns></returns>
        private PackageBase GetSmartSetModePackage(ScanDBAccessParams accessParam,AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // Sends the request as soon as it is built, with a zero delay, and returns it so the
            // caller can keep or chain it; BeginRequestDealing does nothing.
            byte tmpValue = sendData.SmartSetMode;
            PackageRequestWriteData package = TGProtocolParser.SetSmartSetMode(_selectPortName,
                (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetSmartSetMode", false, tmpValue, BeginRequestDealing, OnWriteCompleteRequest);
                OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + tmpValue);
                // Debug.Assert only runs in debug builds; release builds pass the package on
                // without this check.
                System.Diagnostics.Debug.Assert(package != null);
                SendRequestWritePack(package, 0, accessParam.IsRecordNoSend);
            return package;
        }
        //刷新率
        private PackageBase GetAutoRefreshRatePackage(ScanDBAccessParams accessParam,AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
                // The refresh-rate bytes go to the parser unchanged, and the request is sent with
                // no delay.
                byte[] tmpValue = sendData.AutoRefreshRate;
                PackageRequestWriteData package = TGProtocolParser.SetScanner_AutoRefreshRate(_selectPortName,
                  (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  "SetScanner_AutoRefreshRate", false, tmpValue, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(package, 0, accessParam.IsRecordNoSend);
                return package;
        }
        /// <summary>
        /// 锁定参数表
        /// </summary>
        /// <param name="accessParam"></param>
        /// <param name="sendData"></param>
        /// <param name="scanBd"></param>
        /// <returns></returns>
        private PackageBase GetParaFreezeDataPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
            // In smart mode no request is built and null is returned, so callers must accept a
            // null package.
            if (accessParam.IsSmartMode)
            {
                return null;
            }
            else
            {
                TestMode tmpValue = sendData.TestMode;
                PackageRequestWriteData package = TGProtocolParser.SetSelfTestMode(_selectPortName,
                  (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  "SetSelfTestMode", false, tmpValue, BeginRequestDealing, OnWriteCompleteRequest);
                // The 25 ms delay is stored in the record only when recording; the live send path
                // does not use the delay argument.
                SendRequestWritePack(package, 25, accessParam.IsRecordNoSend);
                OutputDebugInfo("****锁定参数表：:");
                return package;
            }
        }

        private PackageBase GetsendMonitorDataSwapInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {

                PackageRequestWriteData package=null;
                // Built and sent only when not in smart mode and IsSmartNoSend is set; otherwise
                // null is returned and nothing is sent.
                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend)
                {
                    package = TGProtocolParser.WriteMonitorDataSwapInfo(_selectPortName,
                      (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                      "SendGroupSwapInfo", false, accessParam.ScanBdProperty.MonitorGroupSwapEnable, accessParam.ScanBdProperty.MonitorGroupSwapInfo, null, OnWriteCompleteRequest);

                    SendRequestWritePack(package, 25, accessParam.IsRecordNoSend);
                    OutputDebugInfo("****发送监控卡数据组交换参数:");
                }
                return package;
        }
        private PackageBase GetWriteCabinetInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
                PackageRequestWriteData package = null;
                // Same mode condition as the swap-info package, and it also needs CabinetInfo to
                // be present; a null CabinetInfo yields a null package.
                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend && sendData.CabinetInfo != null)
                {
                    Byte[] tmpValue = sendData.CabinetInfo;
                    package = TGProtocolParser.WriteCabinetInfo(_selectPortName,
                      (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                      "SendCabinetInfo", false, tmpValue, null, OnWriteCompleteRequest);
                    SendRequestWritePack(package, 25, accessParam.IsRecordNoSend);
                    OutputDebugInfo("****发送监控卡数据组交换参数:");
                }
                return package;
        }
        private PackageBase GetWriteSaveCabinetInfoPackage(ScanDBAccessParams accessParam, AllScanDBSendParam sendData, ScanBoardPosition scanBd)
        {
                PackageRequestWriteData package = null;
                if (!accessParam.IsSmartMode && accessParam.IsSmartNoSend)
                {
                    // One-byte constant payload for the save request, sent under the same mode
                    // condition as the cabinet-info write.
                    Byte[] tmpValue = new Byte[] { 0x05 };
                    package = TGProtocolParser.WriteSaveCabinetInfo(_selectPortName,
                      (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                      "SaveCabinetInfo", false, tmpValue, null, OnWriteCompleteRequest);
                    SendRequestWritePack(package, 25, accessParam.IsRecordNoSend);
                    OutputDebugInfo("****发送监控卡数据组交换参数:");
                }
                return package;
        }
      
        //扫描板下发
        //special dealing for recaculate command, we need to receive return msg for this. 
        #region send package to devices.
        /// <summary>
        /// 下发重新计算参数命令
        /// </summary>
        /// <param name="isRecordNoSend"></param>
        /// <param name="scanBdPositionList"></param>
        /// <param name="sendPackageList"></param>
        /// <returns></returns>
        private bool SendRecaculateParams(bool isRecordNoSend, List<ScanBoardPosition> scanBdPositionList, ref List<PackageBase> sendPackageList)
        {
            string tmpTag = "";
            if (sendPackageList == null)
            {
                sendPackageList = new List<PackageBase>();
            }

            #region  set for the time is too short (50*logisbd):for the client will wait until time out
            // The timeout is the recalculate constant plus 2, narrowed to ushort so the client can
            // wait out the whole step.
            SpecialPackageRequest tsp = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS+2));//add 2 second for error
            // The start handshake is sent only for live sends; if it fails, the method returns
            // false before building any request, and recording mode skips the handshake entirely.
            if (!isRecordNoSend)
            {
                int code;
                bool result = _serverProxy.SendStartRequestSpecialPacke(tsp, out code);//for client and server handshake
                if (!result)
                    return false;
            }
            #endregion
            // Each position becomes one recalculate request. An empty list sends no requests and
            // still returns true.
            for (int i = 0; i < scanBdPositionList.Count; i++)
            {
                ScanBoardPosition scanBdPosition = scanBdPositionList[i];
                #region 计算索引值
                byte sendindex = 0;
                byte portindex = 0;
                ushort scanbdindex = 0;
                // The checks run in order, so a sender of -1 overrides the port and board, and a
                // port of -1 overrides the board. For example, position (2, -1, 7) goes out as
                // sender 2, port 0xff, board 0xffff.
                if (scanBdPosition.SenderIndex == -1)
                {
                    sendindex = 0xff;
                    portindex = 0xff;
                    scanbdindex = 0xffff;
                    // _scanerPosition keeps the last position handled, which
                    // StartPollingScannerAccessor later reads to choose between per-scanner and
                    // per-port polling.
                    _scanerPosition.SenderIndex = 255;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (scanBdPosition.PortIndex == -1)
                {
                    sendindex = (byte)scanBdPosition.SenderIndex;
                    portindex = 0xff;
                    scanbdindex = 0xffff;
                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (scanBdPosition.ScanBdIndex == -1)
                {
                    sendindex = (byte)scanBdPosition.SenderIndex;
                    portindex = (byte)scanBdPosition.PortIndex;
                    scanbdindex = 0xffff;
                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = (byte)scanBdPosition.PortIndex;
                    // Unlike the wire value 0xffff, the stored board index here is 0, so a later
                    // poll targets board 0 on that port.
                    _scanerPosition.ScanBdIndex = 0;
                }
                else
                {
                    sendindex = (byte)scanBdPosition.SenderIndex;
                    portindex = (byte)scanBdPosition.PortIndex;
                    scanbdindex = (ushort)scanBdPosition.ScanBdIndex;
                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = (byte)scanBdPosition.PortIndex;
                    _scanerPosition.ScanBdIndex = (ushort)scanBdPosition.ScanBdIndex;
                }
                #endregion
                // Only the last request is tagged "_Complete". Its completion ends the handshake
                // and reports the result, so the earlier requests finish without a callback.
                if (i == scanBdPositionList.Count - 1)
                {
                    tmpTag = "SetRecaculateParameter_Complete";
                }
                else
                {
                    tmpTag = "SetRecaculateParameter";
                }
                PackageRequestWriteData request = TGProtocolParser.SetRecaculateParameter(_selectPortName, sendindex, portindex, scanbdindex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  tmpTag, false, 0, null, OnWriteCompleteRequest);
                // Marks the request as part of the recalculate special-package exchange opened
                // above.
                request.Reserved2 = SpecialPackID.RECACULATE_PARAMS_ID;
                //上个程序这里设置的2 seconds
                SendRequestWritePack(request, 2000, isRecordNoSend);
            }
            return true;
        }
        
        /// <summary>
        /// 下发请求数据包，继承PackageRequest：发送接口
        /// </summary>
        /// <param name="writePack"></param>
        /// <param name="isRecordNoSend"></param>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond, bool isRecordNoSend)
        {
            // When recording, nothing is sent: the method returns whether a record could be built,
            // and only a successful record is added to the list.
            if (isRecordNoSend)
            {
                ScanBdRecordNoSendParams para;
                bool bOK = GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out para);
                if (bOK)
                {
                    _scanBdRdNoSendParamsList.Add(para);
                }
                return bOK;
            }
            else
            {
                // Any request that is not a data write is treated as a file write; `as` yields
                // null if it is neither.
                if (writePack is PackageRequestWriteData)
                {
                    PackageRequestWriteData pkRqWrData = writePack as PackageRequestWriteData;
                    return _serverProxy.SendRequestWriteData(pkRqWrData);
                }
                else
                {
                    PackageRequestWriteFile pkRqWrFile = writePack as PackageRequestWriteFile;
                    return _serverProxy.SendRequestWriteFile(pkRqWrFile);
                }
            }
        }

        /// <summary>
        /// 从PackRequestWrite类中得到下发参数记录
        /// </summary>
        /// <param name="writePack"></param>
        /// <param name="isRecordNoSend"></param>
        bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, out ScanBdRecordNoSendParams para)
        {
            para = new ScanBdRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            // High and low words are joined into one 32-bit address; HighAddr 0x0012 with LowAddr
            // 0x3456 gives 0x00123456.
            para.ScanBdAddr = (((uint)writePack.HighAddr) << 16) + writePack.LowAddr;
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData pkRqWrData = writePack as PackageRequestWriteData;
                // Only DataLength bytes are copied, so any extra bytes in Data beyond that length
                // are left out of the record.
                para.ParamsData = new byte[pkRqWrData.DataLength];
                Array.Copy(pkRqWrData.Data, para.ParamsData, pkRqWrData.DataLength);
                return true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                PackageRequestWriteFile pkRqWrFile = writePack as PackageRequestWriteFile;
                try
                {
                    CustomTransform.Delay(50, 1);//保证文件存在
                    // FileShare.ReadWrite lets the file be opened even while another handle still
                    // has it open for writing.
                    using (FileStream fs = new FileStream(pkRqWrFile.FileNameWithPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] bytes = new byte[(int)fs.Length];
                        fs.Read(bytes, 0, bytes.Length);
                        para.ParamsData = bytes;
                    }
                    return true;
                }
                catch(Exception ec)
                {
                    // The exception is discarded; returning false keeps the caller from adding the
                    // record.
                    ec.ToString();
                    return false;
                }
            }
            // Any other request type still counts as success, with only the delay and address
            // filled in and ParamsData left unset.
            return true;
        }

        #endregion
        #region OutputDebugInfo
        /// <summary>
        /// 输出调试信息
        /// </summary>
        /// <param name="info"></param>
        public void OutputDebugInfo(string info)
        {
            SystemLogCtrl.Debug(info);
        }
        #endregion
        #region
        void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }
        /// <summary>
        /// Handles the completion of every request built here. It sets the failure flag first, then
        /// acts on the tag, then advances any SendUserToken chain. A SmartComplete tag returns
        /// before the chaining step.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // If any one of the package result, communication result or ack code is not OK, the
            // whole write counts as failed.
            if (e.Request.PackResult != PackageResults.OK
                || e.Request.CommResult != CommResults.OK
                || e.Request.AckCode != (byte)ClientServerAckCodes.OK)
            {
                _bWriteFailed = true;
            }
            System.Diagnostics.Debug.WriteLine(e.Request.Tag + DateTime.Now.ToString());
            if (e.Request.Tag == "SetSelfTestMode_Complete")
            {
                // This tag expects UserToken to be a List<object> whose first element is the
                // position list, the same shape the chaining code builds when a package already
                // carries a token.
                List<ScanBoardPosition> scanBdPositionList = (e.Request.UserToken as List<object>)[0] as List<ScanBoardPosition>;
                List<PackageBase> sendPackageList = new List<PackageBase>();
                if (!SendRecaculateParams(false, scanBdPositionList, ref sendPackageList))
                {
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                    return;
                }
            }
            else if (e.Request.Tag == "SmartComplete")
            {
                // Reports only failures and leaves _bWriteFailed set; success for this tag is not
                // signalled here.
                if (_bWriteFailed)
                {   //如果下载不成功则提示重新下载，如果下载失败则测试无效
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                return;
            }
            if (e.Request.Tag == "SetRecaculateParameter_Complete")
            {
                // Waits the recalculate time, in seconds times 1000, before ending the handshake.
                // The end request uses the timeout without the extra 2 seconds added at the start.
                CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                SpecialPackageRequest tsp = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                int code;
                _serverProxy.SendEndRequestSpecialPacke(tsp, out code);
                if (_bWriteFailed)
                {   //如果下载不成功则提示重新下载，如果下载失败则测试无效
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else
                {                   
                    if(_isTestMode)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                    else
                    {
                        // Success is reported later, once polling confirms the scanner state.
                        StartPollingScannerAccessor();
                    }                 
                }
                _bWriteFailed = false;
            }
            else if (e.Request.Tag == "SetGenLinearScanBoardRunLineTable")
            {
                if (_bWriteFailed)
                {   //如果下载不成功则提示重新下载，如果下载失败则测试无效
                    InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else
                {
                    if(_isTestMode)
                    {
                        InvokeCallBack(WriteConfigRes.Succeed);
                    }
                    else
                    {
                        StartPollingScannerAccessor();
                    }                 
                }
                _bWriteFailed = false;
            }
            // A SendUserToken holds the ordered SendList and the current Index. Each completion
            // sends the next package, so the list goes out one package at a time. For example,
            // with four packages, the completion of index 0 sends index 1, and the completion of
            // index 3 sends nothing more.
            if (e.Request.UserToken != null)
            {
                if (e.Request.UserToken is SendUserToken)
                {
                    SendUserToken ut = e.Request.UserToken as SendUserToken;
                    if (ut.Index < ut.SendList.Count - 1)
                    {
                        ut.Index++;
                        PackageBase pak = ut.SendList[ut.Index];
                        if (pak.UserToken != null)
                        {
                            // Wrapping as {own token, ut} keeps the package's own token and puts
                            // the chain state at position 1, where the List<object> branch below
                            // looks for it.
                            pak.UserToken = new List<object> { pak.UserToken, ut };
                        }
                        else
                        {
                            pak.UserToken = ut;
                        }
                   
                        // In this branch, only the second and third packages are preceded by the
                        // extra delay; the List<object> branch sends without it.
                        if (ut.Index == 1 || ut.Index == 2)
                        {
                            CustomTransform.Delay(50, 2);
                        }           
                        SendOnePackage(pak);
                    }
                }
                else if (e.Request.UserToken is List<object>)
                {
                    List<object> userList = e.Request.UserToken as List<object>;
                    // Element 1 is taken to be the chain state; a different shape would make ut
                    // null and throw on the next line.
                    SendUserToken ut = userList[1] as SendUserToken;
                    if (ut.Index < ut.SendList.Count - 1)
                    {
                        ut.Index++;
                        PackageBase pak = ut.SendList[ut.Index];
                        if (pak.UserToken != null)
                        {
                            pak.UserToken = new List<object> { pak.UserToken, ut };
                        }
                        else
                        {
                            pak.UserToken = ut;
                        }
                        SendOnePackage(pak);
                    }
                }
            }
        }

        #endregion
        #region
        //写完之后需到第一页等待模式工作完成，查询是否有0x16回应把扫描板参数从EEPROM读到RAM
        private void StartPollingScannerAccessor()
        {
            // The polling accessor is created once, on first use, and then reused for later
            // writes.
            if (_pollingScannerRegisterAccessor == null)
            {
                _pollingScannerRegisterAccessor = new PollingScannerParam(_serverProxy);
            }
            //检测一个显示屏是否写完？
            if (_scanerPosition.SenderIndex != -1 && (_scanerPosition.PortIndex != -1 && _scanerPosition.SenderIndex != 255) && _scanerPosition.PortIndex != 255)
            {
                ScannerInfo scannerInfo = new ScannerInfo();
                scannerInfo.PortName = _selectPortName;
                scannerInfo.SenderAddr = (byte)_scanerPosition.SenderIndex;
                scannerInfo.PortAddr = (byte)_scanerPosition.PortIndex;
                scannerInfo.ScanBoardAddr = (ushort)_scanerPosition.ScanBdIndex;
                _pollingScannerRegisterAccessor.CheckOneScannerState(_selectPortName, scannerInfo, 400, 20)
                    .Then((PollingResult ren) =>
                {
                    // Succeed is reported whenever the promise resolves, whatever the
                    // PollingResult holds. No rejection handler is attached, so a rejected poll
                    // produces no callback here.
                    InvokeCallBack(WriteConfigRes.Succeed);
                });
            }
            else
            {
                _pollingScannerRegisterAccessor.CheckOneComScannerState(_selectPortName, 400, 20)
                    .Then((PollingResult ren) =>
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                });
            }
        }
        private void InvokeCallBack(WriteConfigRes res)
        {
            // With no callback registered, the result is dropped silently.
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
        /// <summary>
        /// 将整型数组转换成字节数组
        /// </summary>
        /// <param name="data">待转换的数据</param>
        /// <param name="converLen">转换后字节数组的长度</param>
        /// <returns></returns>
        private byte[] ConvertToBytes(int data, int converLen)
        {
            // Little-endian with a fixed output length. For example, 0x1234 with length 3 gives
            // {0x34, 0x12, 0x00}. Negative values fill the high bytes with 0xff. C# masks shift
            // counts to 5 bits, so lengths over 4 repeat the low bytes.
            byte[] tmpData = new byte[converLen];
            for (int i = 0; i < converLen; i++)
            {
                tmpData[i] = (byte)((data >> (8 * i)) & 0xff);
            }
            return tmpData;
        }
        #endregion


    }
    /// <summary>
    /// Pairs a byte buffer with a separate length field; nothing here keeps the two consistent.
    /// </summary>
    public class RvCardInfo
    {
        //send len
        public int Length;
        public byte[] Data;
    }
}
