/*
 * Uploads one coefficient set over the DVI path. It picks a fast upload strategy and a compression
 * strategy, then hands the actual write to that strategy. GetSingleCoefUploadStrategy chooses the
 * DVIPlusLsb variant when the server proxy is an asynchronous-device proxy whose equipment entry
 * for _commPort reports an asynchronous module, and the Dvi variant otherwise. It then asks the
 * factory registered for UploadMode.DVI for the matching class. WriteCoefs runs the strategy with
 * this object, _uploadTypeImp and _compressStrategy, and reports the outcome through _resultData,
 * _uploadReturnFlag and _uploadEvent. The point-colour helpers let a strategy read colours back
 * through the same upload implementation.
 */
using SyveTra.Message.Client;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Common;
using Nova.IO;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 通过DVI接口上传单个系数。
    /// </summary>
    internal sealed class FastSingleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// 取色对象。
        /// </summary>
        private SyveTra.GigabitSystem.UI.Frm_WriteCoefficient _writeCoefficientFrm = null;

        /// <summary>
        /// 取色对象。
        /// </summary>
        internal SyveTra.GigabitSystem.UI.Frm_WriteCoefficient WriteCoefficientFrm
        {
            get
            {
                return _writeCoefficientFrm;
            }

            set
            {
                _writeCoefficientFrm = value;
            }
        }

        /// <summary>
        /// 取色对象的图像
        /// </summary>
        private Bitmap _currentBmp = null;

        /// <summary>
        /// 取色对象的图像
        /// </summary>
        internal Bitmap CurrentBmp
        {
            get
            {
                return _currentBmp;
            }

            set
            {
                _currentBmp = value;
            }
        }

        /// <summary>
        /// Created unsignalled, so a WaitOne on it blocks until some code calls Set; the setter
        /// lets a caller replace the event object entirely.
        /// </summary>
        private AutoResetEvent _autoResetEvent = new AutoResetEvent(false);
        internal AutoResetEvent AutoResetEvent
        {
            get { return _autoResetEvent; }
            set { _autoResetEvent = value; }
        }

        private SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor _scannerRegisterAcc;
        internal SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor ScannerRegisterAcc
        {
            get { return _scannerRegisterAcc; }
            set { _scannerRegisterAcc = value; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        internal FastSingleCoefUpload() : base(UploadMode.DVI)
        {
        }

        /// <summary>
        /// The list handed back is whatever ledInfo.GetScreenPortAddrInfo produces through its out
        /// parameter, which replaces the freshly allocated one.
        /// </summary>
        private void SetScreenPortAddrs(ILEDDisplayInfo ledInfo, out List<ScreenPortAddrInfo> screenPortInfos)
        {
            screenPortInfos = new List<ScreenPortAddrInfo>();
            ledInfo.GetScreenPortAddrInfo(out screenPortInfos);
        }

        /// <summary>
        /// Turns correction mode on or off, first on each distinct sender card and then on the scan
        /// boards behind each distinct sender/port pair; a null display does nothing.
        /// </summary>
        private void CorrectionTransactor_SetCorrectionModeSwitch(ILEDDisplayInfo ledDisplay, bool isOpen)
        {
            if (ledDisplay == null)
            {
                return;
            }            

            // Refreshes the shared _screenPortInfos field from the display, so later readers of
            // that field see this display's ports.
            SetScreenPortAddrs(ledDisplay, out _screenPortInfos);

            PackageRequestWriteData writeData;

            var senderIndexs = _screenPortInfos.Select(a => a.SenderIndex).Distinct();//发送卡索引
            // Anonymous types compare by value, so Distinct leaves one entry per sender/port pair;
            // for example, ports (0,0), (0,0) and (0,1) give two pairs.
            var scanBdListes = _screenPortInfos.Select(a => new { a.SenderIndex, a.PortIndex }).Distinct();//输出口索引

            foreach (var senderIndex in senderIndexs)
            {
                // When closing and CorrectModeInfo.IsSupport reports support for this port and
                // proxy, the sender cards are left untouched, but the scan boards below are still
                // switched.
                if (!isOpen && CorrectModeInfo.IsSupport(_commPort, _serverProxy))//发送卡
                {
                    continue;
                }
                writeData = TGProtocolParser.SetSenderConrectionMode(_commPort, senderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen, false);
                _serverProxy.SendRequestWriteData(writeData);
            }

            foreach (var scanBdList in scanBdListes)
            {
                // Addressed to the scan-board broadcast address, so one request per output port
                // reaches every board on it.
                writeData = TGProtocolParser.SetScanConrectionMode(_commPort, scanBdList.SenderIndex, scanBdList.PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, true);
                _serverProxy.SendRequestWriteData(writeData);
            }
        }

        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {

        }

        protected override void AfterWriteCoefs(in BaseCoef coef)
        {

        }

        private bool IsAsyncDevice()
        {
            // The type test runs first, so the unchecked cast inside IsAsynchronousHardware only
            // happens when _serverProxy really is an LCTServerMessageProxyAsyncDevice.
            if (_serverProxy is null || !(_serverProxy is LCTServerMessageProxyAsyncDevice) || !IsAsynchronousHardware())
                return false;
            return true;
        }
        private bool IsAsynchronousHardware()
        {
            // Must only be called after the type check in IsAsyncDevice; it returns true only when
            // the equipment table is non-empty, holds _commPort, and that entry's ModuleID is
            // listed as asynchronous.
            var equipmetDic = ((LCTServerMessageProxyAsyncDevice)_serverProxy).EquipmentTable;
            if (equipmetDic != null && equipmetDic.Count > 0
                && (!string.IsNullOrEmpty(_commPort)) && equipmetDic.ContainsKey(_commPort) &&
                SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(equipmetDic[_commPort].ModuleID)
                )
                return true;
            else return false;
        }
        #region override
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            FastSingleCoefUploadStrategyType fastSingleCoefUploadStrategyType;
            if (IsAsyncDevice())
                fastSingleCoefUploadStrategyType = FastSingleCoefUploadStrategyType.DVIPlusLsb;
            else fastSingleCoefUploadStrategyType = FastSingleCoefUploadStrategyType.Dvi;

            // _uploadMode is DVI from the constructor, so this resolves to the fast factory, which
            // builds its class name from the strategy type alone, for example
            // DVIPlusLsbFastSingleCoefUploadStrategy.
            AbstractSingleCoefUploadStrategyFactory abstractSingleCoefUploadStrategyFactory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return abstractSingleCoefUploadStrategyFactory.GetFastUploadStrategy(_coefType, fastSingleCoefUploadStrategyType);
        }

        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            // The compression type is decided by the upload implementation from this uploader and
            // the current display.
            SingleCoefCompressStrategyType singleCoefCompressStrategyType = _uploadTypeImp.GetFastSingleCoefCompressStrategyType(this, _ledDisplay);
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, singleCoefCompressStrategyType);
        }

        protected override void WriteCoefs(in BaseCoef coef)
        {
            ISingleCoefUploadStrategy uploadStrategy = GetSingleCoefUploadStrategy();
           
            // The as-cast yields null when the strategy object does not implement the fast
            // interface.
            IFastSingleCoefUploadStrategy fastUploadStrategy = uploadStrategy as IFastSingleCoefUploadStrategy;            
            try
            {
                // Any exception from the strategy is turned into an OperatesFail result carrying
                // the exception message instead of being rethrown.
                fastUploadStrategy.WriteCoefs(this, coef, _uploadTypeImp, _compressStrategy);
            }
            catch (System.Exception ex)
            {
                // A failed write is reported, and Upload still runs the after-write steps that
                // restore the screen.
                _resultData = new ResultData { ReplyPackageResult = ReplyPackageResult.OperatesFail, ResultMsg = ex.Message };
                _uploadReturnFlag = false;
                _uploadEvent.Set();
                return;
            }
            // In both paths, _resultData and _uploadReturnFlag are written before _uploadEvent is
            // set, so whoever is released by the event reads the final outcome.
            _resultData = new ResultData {
                ReplyPackageResult = ReplyPackageResult.Complete_OK
            };
            _uploadReturnFlag = true;
            _uploadEvent.Set();
        }
        #endregion Override

        /// <summary>
        /// Forwards straight to the upload implementation with the caller's compression strategy;
        /// step defaults to 0.
        /// </summary>
        internal void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy,
            ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            singleCoefUploadImp.GetSpecifiedStepPointColor(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
        }

        /// <summary>
        /// Same as GetSpecifiedStepPointColor, but the colour comes back as a raw ushort value
        /// instead of a Color.
        /// </summary>
        internal void GetSpecifiedStepPointColorEx(ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy,
            ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            singleCoefUploadImp.GetSpecifiedStepPointColorEx(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
        }
    }
}
