/*
 * Sends flash and SDRAM transfer commands for a scanner board through a server proxy and reports
 * each outcome through an event. Each public method builds a write request with TGProtocolParser,
 * labels it with a tag string naming the operation, attaches the ScannerInfo as the request's
 * UserToken and hands it to the proxy. It returns false only when scannerInfo is null or the proxy
 * refuses the send. Completion arrives later in CompletePackageRequest, which maps the tag to a
 * success or failure result and raises SetScannerDataResultEvent. A successful master
 * flash-to-SDRAM load is followed by a recalculate-parameters request, and only that second
 * request's completion raises the success event.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    using Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Xml.Serialization;

    public class DoubleScannerProcAccessor
    {
        #region Field

        /// <summary>
        /// Every request is sent through this proxy. CompletePackageRequest returns early when it
        /// is null, and then no event is raised.
        /// </summary>
        private ILCTServerBaseProxy _proxy;      //服务器代理

        #endregion

        #region Event

        /// <summary>
        /// Raised only from the completion path and from a failed recalculate send. A public method
        /// that returns false after a refused send raises no event.
        /// </summary>
        public event DoubleScannerProcRequestEventHandle SetScannerDataResultEvent;

        #endregion

        #region Constant

        private readonly string DebugConstValue = "";

        /// <summary>
        /// The completion handlers compare these tags by value to tell the operations apart, so
        /// each must stay distinct or two operations would report the same result.
        /// </summary>
        private readonly string ScanerSlave_SdramToFlashTag = "ScanerSlave_SdramToFlashTag";
        private readonly string ScanerSlava_FlashToSdramTag = "ScanerSlava_FlashToSdramTag";
        private readonly string ScanerMaster_FlashToSdramTag = "ScanerMaster_FlashToSdramTag";
        private readonly string ScanerMaster_SdramToFlashTag = "ScanerMaster_SdramToFlashTag";
        #endregion

        #region Constructor
        /// <summary>
        /// The proxy is stored as given; the public methods call it without checking for null.
        /// </summary>
        public DoubleScannerProcAccessor(ILCTServerBaseProxy proxy)
        {
            this._proxy = proxy;
        }
        #endregion

        #region Public Method

        ///机器发送将flash应用区的数据写到ram
        public bool ScanerMasterFlashToSdram(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            // Passed as the value argument of the reload request; the store request in
            // ScanerMasterSdramToFlash passes 11 in the same position.
            int value = 10;
            PackageRequestWriteData request = TGProtocolParser.SetParameterReloadFromSpiFlash(scannerInfo.PortName,
                scannerInfo.SenderAddr, scannerInfo.PortAddr, scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ScanerMaster_FlashToSdramTag, false, value, null, CompletePackageRequest);
            // The completion handler reads this back with an as-cast to report which scanner the
            // result belongs to. A token that is not a ScannerInfo gives a null ScannerInfo in the
            // event.
            request.UserToken = scannerInfo;
            // A refused send is only logged and returned as false. No completion callback follows
            // from this method.
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("将应用区数据写到SDRAM失败！");
                return false;
            }
            return true;
        }

        /// //机器发送将 Sdram数据写到flash应用区
        public bool ScanerMasterSdramToFlash(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            int value = 11;
            PackageRequestWriteData request = TGProtocolParser.SetParameterStore2SpiFlash(scannerInfo.PortName,
                 scannerInfo.SenderAddr, scannerInfo.PortAddr, scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ScanerMaster_SdramToFlashTag, false, value, null, CompletePackageRequest);
            request.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("将Flash应用区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        //发送将Flash工厂区 的数据搬到 Sdram
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData request = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName,
                scannerInfo.SenderAddr, scannerInfo.PortAddr, scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ScanerSlava_FlashToSdramTag, false, null, CompletePackageRequest);
            request.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        //发送将Flash工厂区 的数据搬到 Sdram
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo, ScanBoardPosition scanBoardPosition)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData request = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName,
                scannerInfo.SenderAddr, scannerInfo.PortAddr, scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ScanerSlava_FlashToSdramTag, false, null, CompletePackageRequest);
            // The request was built from the addresses before this block, so these assignments
            // change only the ScannerInfo attached as UserToken and reported in the event, and
            // they modify the caller's object. The byte casts keep the low 8 bits; for example,
            // index 260 becomes 4.
            if (scannerInfo.IsBroadcast)
            {
                scannerInfo.SenderAddr = (byte)scanBoardPosition.SenderIndex;
                scannerInfo.PortAddr = (byte)scanBoardPosition.PortIndex;
                // ScanBdIndex is carried over in full as the board address.
                scannerInfo.ScanBoardAddr = (ushort)scanBoardPosition.ScanBdIndex;
            }
            request.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        //机器发送将Sdram数据写到Flash工厂区
        public bool ScanerSdramToSlaveFlash(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData request = TGProtocolParser.WriteScanerSdramToSlaveFlash(scannerInfo.PortName,
                scannerInfo.SenderAddr, scannerInfo.PortAddr, scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, ScanerSlave_SdramToFlashTag, false, null, CompletePackageRequest);
            request.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("将Sdram数据写到FLASH工厂区失败！");
                return false;
            }
            return true;
        }
        #endregion
        #region Private Method
        /// <summary>
        /// Shared callback for every request sent here, including the chained recalculate request,
        /// so both stages of the master load come back through this method.
        /// </summary>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            ScannerInfo scanner;
            // Any one check failing counts as failure. For example, PackResult ok and CommResult
            // Success with AckCode 1 still reports a failure.
            if ((e.Request.PackResult != PackageResults.ok) ||
                (e.Request.CommResult != Nova.IO.Port.CommResults.Success) ||
                (e.Request.AckCode != 0))
            {
                scanner = e.Request.UserToken as ScannerInfo;
                DealWithFailureEvents(e.Request.Tag, scanner);
                return;
            }
            scanner = e.Request.UserToken as ScannerInfo;
            // A successful master reload is not reported yet. A recalculate request goes to the
            // same port, sender, port and board addresses taken from the completed request, under
            // a shorter timeout. It uses this callback, so its completion returns here tagged
            // "RecalculateParamsMaster".
            if (e.Request.Tag == ScanerMaster_FlashToSdramTag)
            {
                PackageRequestWriteData request = TGProtocolParser.SetRecaculateParameter(e.Request.PortName,
                     e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "RecalculateParamsMaster", false, 0, null, CompletePackageRequest);
                request.UserToken = e.Request.UserToken;
                // If the recalculate send is refused, the failure is reported under the
                // recalculate tag, which DealWithFailureEvents maps to Master_FlashToSdram_Fail.
                if (!_proxy.SendRequestWriteData(request))
                {
                    OutputTraceInfo("重新计算参数失败！");
                    DealWithFailureEvents("RecalculateParamsMaster", scanner);
                }
            }
            else
            {
                // Reached for the other three tags and for a completed recalculate request, which
                // is how the master load finally reports success.
                DealWithSuccessfulEvents(e.Request.Tag, scanner);
            }
        }

        /// <summary>
        /// 处理请求成功的事件
        /// </summary>
        /// <param name="tag"></param>
        private void DealWithSuccessfulEvents(string tag, ScannerInfo scanner)
        {
            // An unrecognised tag leaves the result as None, and the event is still raised with
            // it.
            SetScannerResultType val = SetScannerResultType.None;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                val = SetScannerResultType.Slave_SdramToFlash_Success;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                val = SetScannerResultType.Slava_FlashToSdram_Success;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                val = SetScannerResultType.Master_SdramToFlash_Success;
            }
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                val = SetScannerResultType.Master_FlashToSdram_Success;
            }
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            DoubleScannerProcRequestEventHandle handler = SetScannerDataResultEvent;
            if (handler != null)
            {
                handler(this, new SetScannerResultEventArgs()
                {
                    Result = val,
                    ScannerInfo = scanner
                });
            }
        }

        /// <summary>
        /// Mirrors DealWithSuccessfulEvents with the failure results. It is reached both from a
        /// failed completion and from a refused recalculate send.
        /// </summary>
        private void DealWithFailureEvents(string tag, ScannerInfo scanner)
        {
            SetScannerResultType val = SetScannerResultType.None;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                val = SetScannerResultType.Slave_SdramToFlash_Fail;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                val = SetScannerResultType.Slava_FlashToSdram_Fail;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                val = SetScannerResultType.Master_SdramToFlash_Fail;
            }
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                val = SetScannerResultType.Master_FlashToSdram_Fail;
            }
            DoubleScannerProcRequestEventHandle handler = SetScannerDataResultEvent;
            if (handler != null)
            {
                handler(this, new SetScannerResultEventArgs()
                {
                    Result = val,
                    ScannerInfo = scanner
                });
            }
        }
        private void OutputTraceInfo(string info)
        {
            // Every trace line is logged at Info level, with the prefix field in front and a fixed
            // marker suffix after it.
            SystemLogCtrl.Info(DebugConstValue + info + ":@@@@@@@@");
        }
        #endregion

    }
}
