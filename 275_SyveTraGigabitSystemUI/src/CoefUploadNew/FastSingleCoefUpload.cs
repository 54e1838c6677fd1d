/*
 * Uploads coefficients in DVI mode and passes UploadMode.DVI to its base constructor. Each
 * WriteCoefs call builds a fast upload strategy and hands it this instance, the coefficient,
 * _uploadTypeImp and _compressStrategy. The strategy is Async when the proxy is
 * LCTServerMessageProxyAsyncDevice and the module on _commPort is asynchronous, non-TU hardware;
 * otherwise it is Sync. The outcome is stored in _resultData and _uploadReturnFlag before
 * _uploadEvent is set, so a thread waiting on that event reads a finished result. _uploadTypeImp
 * chooses the compression strategy for this instance and _ledDisplay.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using System.Drawing;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using Nova.Message.Common;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.Message.Client;
using System.IO.Ports;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    internal sealed class FastSingleCoefUpload : BaseSingleCoefUpload
    {
        private Frm_WriteCoefficient _writeCoefficientFrm = null;
        private Bitmap _currentBmp = null;
        private AutoResetEvent _autoResetEvent = new AutoResetEvent(false);
        private PollingScannerRegisterAccessor _scannerRegisterAcc;

        internal Frm_WriteCoefficient WriteCoefficientFrm { get { return _writeCoefficientFrm; } set { _writeCoefficientFrm = value; } }
        internal Bitmap CurrentBmp { get { return _currentBmp; } set { _currentBmp = value; } }
        internal AutoResetEvent AutoResetEvent { get { return _autoResetEvent; } set { _autoResetEvent = value; } }
        internal PollingScannerRegisterAccessor ScannerRegisterAcc { get { return _scannerRegisterAcc; } set { _scannerRegisterAcc = value; } }

        internal FastSingleCoefUpload() : base(UploadMode.DVI)
        {

        }
        /// <summary>
        /// The new list is replaced by whatever GetScreenPortAddrInfo outputs, so the caller's out
        /// variable ends up holding the display's port addresses.
        /// </summary>
        private void SetScreenPortAddrs(ILEDDisplayInfo ledInfo, out List<ScreenPortAddrInfo> screenPortInfos)
        {
            screenPortInfos = new List<ScreenPortAddrInfo>();
            ledInfo.GetScreenPortAddrInfo(out screenPortInfos);
        }
        /// <summary>
        /// With a null display nothing is sent. Otherwise every sender-level command goes out
        /// before any scanner-level one.
        /// </summary>
        private void CorrectionTransactor_SetCorrectionModeSwitch(ILEDDisplayInfo ledDisplay, bool isOpen)
        {
            if (ledDisplay == null)
            {
                return;
            }
            // This refreshes the shared _screenPortInfos field, so other members see the new list
            // afterwards.
            SetScreenPortAddrs(ledDisplay, out _screenPortInfos);
            PackageRequestWriteData tempRequestWriteData;

            // Each sender gets one command however many ports it has: the (sender, port) entries
            // (0,0), (0,1) and (1,0) give one command each for senders 0 and 1.
            var senderIDAry = _screenPortInfos.Select(a => a.SenderIndex).Distinct();
            foreach (var senderID in senderIDAry)
            {
                tempRequestWriteData = TGProtocolParser.SetSenderConrectionMode(_commPort, senderID, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen, false, null, null);
                _serverProxy.SendRequestWriteData(tempRequestWriteData);
            }

            // Anonymous types compare by both properties, so Distinct keeps each sender/port pair
            // once. The same three entries therefore give three scanner commands, each sent to the
            // scan-board broadcast address.
            var senderPortIDAry = _screenPortInfos.Select(a => new { SenderIndex = a.SenderIndex, PortIndex = a.PortIndex }).Distinct();
            foreach (var item in senderPortIDAry)
            {
                tempRequestWriteData = TGProtocolParser.SetScanConrectionMode(_commPort, item.SenderIndex, item.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, true, null, null);
                _serverProxy.SendRequestWriteData(tempRequestWriteData);
            }
        }

        #region 组织数据

        /// <summary>
        /// Both hooks are empty, so this mode does no work per coefficient before or after the
        /// write.
        /// </summary>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {

        }
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }
        #endregion 

        #region
        private bool IsAsyncDevice()
        {
            // Any proxy other than the async-device proxy, including null, selects the synchronous
            // strategy.
            if (_serverProxy == null || !(_serverProxy is LCTServerMessageProxyAsyncDevice)) return false;
            return IsAsynchronousHardware();
        }

        private bool IsAsynchronousHardware()
        {
            Dictionary<string, EquipmentInfo> equipmentTable = ((LCTServerMessageProxyAsyncDevice)_serverProxy).EquipmentTable;
            // A missing or empty equipment table, an empty port name, or a port that is not in the
            // table all count as not asynchronous.
            if (equipmentTable == null || equipmentTable.Count <= 0 || string.IsNullOrEmpty(_commPort) || !equipmentTable.ContainsKey(_commPort)) return false;
            int moduleId = equipmentTable[_commPort].ModuleID;
            // Both checks use the module ID of the equipment on _commPort. A module that
            // HardwareInfoList marks as asynchronous still gives false when its mapped car type is
            // a TU device.
            return SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(moduleId) && !CustomTransform.IsTUDevice(CustomTransform.ModelIdToNSCarType(moduleId));
        }
        #endregion

        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // The strategy is rebuilt on every call, so a change of proxy or port takes effect on
            // the next write. The factory is chosen from _uploadMode.
            FastSingleCoefUploadStrategyType fastUploadStrategyType = IsAsyncDevice()?FastSingleCoefUploadStrategyType.Async: FastSingleCoefUploadStrategyType.Sync;
            AbstractSingleCoefUploadStrategyFactory factory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return factory.GetFastUploadStrategy(_coefType, fastUploadStrategyType);
        }

        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType compressStrategyType = _uploadTypeImp.GetFastSingleCoefCompressStrategyType(this, _ledDisplay);
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, compressStrategyType);
        }

        #region
        /// <summary>
        /// Both helpers only forward to the given implementation. The Ex variant differs only in
        /// returning the colour as a ushort instead of a Color, and step defaults to 0 in both.
        /// </summary>
        internal void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            singleCoefUploadImp.GetSpecifiedStepPointColor(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
        }
        internal void GetSpecifiedStepPointColorEx(ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            singleCoefUploadImp.GetSpecifiedStepPointColorEx(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
        }


        #endregion

        protected override void WriteCoefs(in BaseCoef coef)
        {
            #region
            // A strategy that does not implement IFastSingleCoefUploadStrategy gives null here,
            // and the exception that follows lands in the catch below.
            var fastSingleCoefUploadStrategy = GetSingleCoefUploadStrategy() as SingleCoefUploadStrategy.FastSingleCoefUploadStrategy.IFastSingleCoefUploadStrategy;
            try
            {
                fastSingleCoefUploadStrategy.WriteCoefs(this, coef, _uploadTypeImp, _compressStrategy);
            }
            catch (Exception)
            {
                // A failed write is reported as such; Upload still runs the after-write steps
                // that restore the screen.
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") +
                    "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                // The flag is set before the event is signalled so the waiting side sees it, and
                // the return skips the success result.
                _uploadReturnFlag = false;
                _uploadEvent.Set();
                return;
            }
            #endregion

            // The success message is built from localized text looked up by key.
            _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！" };
            _uploadReturnFlag = true;
            _uploadEvent.Set();

        }
    }
}
