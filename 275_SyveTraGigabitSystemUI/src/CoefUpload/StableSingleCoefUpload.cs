/*
 * Uploads each coefficient over a channel that sends one packet and waits for its reply. Upload
 * checks the screen information and runs the upload type's and the strategy's steps before
 * writing. It then waits until the scan board reports free and calls WriteCoefs. WriteCoefs splits
 * the selected areas into packets: one packet for an area covering a whole scan board, otherwise
 * one per row. It sends them one at a time on this thread, each blocking until its completion
 * callback. RequestComplete checks each reply, runs a board's after-write steps after that board's
 * last packet, raises the percent and advances the packet index. Success, failure or cancellation
 * sets _uploadEvent, and Upload waits on it for up to 20 minutes.
 */
using Nova.IO.Port;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUpload
{
    // The enclosing namespace SyveTra.GigabitSystem.Log would otherwise hide the log class.
    using Log = BrightDarkLineFileOperate.Log.Log;

    #region StableSingleCoefUpload
    /// <summary>
    /// 稳定上传通道，发一包，回一包
    /// </summary>
    internal sealed class StableSingleCoefUpload : BaseSingleLayerCoefUpload
    {
        /// <summary>
        /// 失败结果码
        /// </summary>
        private const ReplyPackageResult FailedReplyResult = unchecked((ReplyPackageResult)(-1));
        /// <summary>
        /// 上传系数为空结果码
        /// </summary>
        private const ReplyPackageResult UploadCoefIsNullReplyResult = (ReplyPackageResult)10;
        /// <summary>
        /// 等待上传超时结果码
        /// </summary>
        private const ReplyPackageResult WaitTimeoutReplyResult = (ReplyPackageResult)255;

        /// <summary>
        /// Filled in Upload from the display's port addresses and handed to the upload type and the
        /// strategy for their before-write and after-write steps.
        /// </summary>
        List<ScreenPortAddrInfo> _screenPortInfos = null;
        #region 上传进度处理
        /// <summary>
        /// 上传总字节数
        /// </summary>
        private int _totalUploadBytes = 0;
        /// <summary>
        /// 已上传字节数
        /// </summary>
        private int _currentUploadBytes = 0;
        /// <summary>
        /// BUS上传分包系数集合
        /// </summary>
        private Lazy<List<SubPartCoefsInfo>> _subPartCoefsList = new Lazy<List<SubPartCoefsInfo>>();

        /// <summary>
        /// 当前上传分包系数索引
        /// </summary>
        private int _currentWritePart = 0;
        #endregion

        /// <summary>
        /// 上传事件
        /// </summary>
        private AutoResetEvent _uploadEvent = new AutoResetEvent(false);

        /// <summary>
        /// Scan board of the packet last sent; RequestComplete uses it for the per-board key and
        /// the busy check.
        /// </summary>
        private ScanBoardRegionInfo _curScanBdInfo = null;

        /// <summary>
        /// Chosen per coefficient in Upload and used by the address and transform calls in
        /// WriteCoefs.
        /// </summary>
        IUploadStrategy _uploadStrategy = null;

        /// <summary>
        /// Maps a scan-board key to the index of that board's last packet, so the board's
        /// after-write steps run once, after its final packet.
        /// </summary>
        private Lazy<Dictionary<string, int>> _scanCountDic = new Lazy<Dictionary<string, int>>();

        internal StableSingleCoefUpload()
            : base(UploadMode.SerialPort)
        {
        }

        #region Upload

        /// <summary>
        /// 上传
        /// </summary>
        /// <returns></returns>
        protected override bool Upload(BaseCoef coef)
        {
            try
            {
                // The progress counters, the packet list and the board map are cleared for every
                // coefficient, because each coefficient is split and tracked on its own.
                _currentUploadBytes = 0;
                _totalUploadBytes = 0;
                _uploadReturnFlag = false;

                _subPartCoefsList.Value.Clear();
                _scanCountDic.Value.Clear();

                var ledDispInfo = coef.LedScreenInfo.lEDDisplayInfo;
                // Set before the upload type's steps run, because those read the port through the
                // CommPort property.
                _commPort = coef.LedScreenInfo.screen.CommPortName;

                #region 0、基础检查
                if (ledDispInfo == null)
                {
                    _resultData = new ResultData() { ReplyPackageResult = FailedReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("ScreenInfoIsNull") + "！" };
                    return false;
                }
                Point screenPos = ledDispInfo.GetScreenPosition();
                Size screenSize = ledDispInfo.GetScreenSize();
                if (screenSize.Height == 0 || screenSize.Width == 0)
                {
                    _resultData = new ResultData() { ReplyPackageResult = FailedReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("ScreenSizeIsZero") + "！" };
                    return false;
                }
                #endregion

                ledDispInfo.GetScreenPortAddrInfo(out _screenPortInfos);

                var coefList = coef.Coefs;

                //写系数之前操作
                _uploadTypeImp.BeforeWriteCoefs(this, _screenPortInfos);

                //根据上传类型 获取 上传策略
                StableStrategyType strategType = _uploadTypeImp.GetStableStrategyType(this, ledDispInfo);
                // The factory depends on the upload mode, SerialPort for this class. The strategy
                // depends on the coefficient type and on the strategy type the implementation
                // chose.
                var factory = SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.UploadStrategyFactoryCreator.GetFactory(_uploadMode);

                _uploadStrategy = factory.GetStableUploadStrategy(coef.GetCoefType(), strategType);
                _uploadStrategy.ExecuteBeforeWriteCoefsStrategy(this, _uploadTypeImp, _screenPortInfos);

                #region 检查扫描板接受情况，10分钟内检查扫描板回复结果
                // An empty area list skips the busy check and counts as success; WriteCoefs then
                // finds no packets and reports UploadCoefIsNullReplyResult. Otherwise the check
                // uses the first area's scan board.
                ResultData result = coefList.Count == 0 ? new ResultData() { ReplyPackageResult = ReplyPackageResult.Success } : CorrectionGlobal.CheckScannerIsFree(_serverProxy, _commPort, coefList[0].ScanBdInfo, 1000 * 60 * 10, 1000 *2, 30*10);
                if (result.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = result;
                    _uploadEvent.Set();
                    return false;
                }
                #endregion

                //写系数，等待上传结束
                WriteCoefs(coefList);
                // WriteCoefs sets the event on completion, failure, cancellation or an empty
                // packet list, so in those cases the wait returns as soon as WriteCoefs has. If
                // the event was not set, the 20-minute timeout replaces the result.
                if (!_uploadEvent.WaitOne(1000 * 60 * 20))
                {
                    _resultData = new ResultData() { ReplyPackageResult = WaitTimeoutReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！" };
                    _uploadReturnFlag = false;
                }

                // Runs after the wait whatever the outcome, including failure and timeout; only an
                // exception skips it.
                _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _screenPortInfos);
                return _uploadReturnFlag;
            }
            catch(Exception ex)
            {
                Log.LogException(ex);
                _resultData = new ResultData() { ReplyPackageResult = FailedReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" };
                return false;
            }
        }

        /// <summary>
        /// Example: sender 0, port 1, connect 5 gives "0-1-5", and boards with equal indices share
        /// one key.
        /// </summary>
        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return scanBoardRegionInfo.SenderIndex.ToString() + "-"
                + scanBoardRegionInfo.PortIndex.ToString() + "-"
                + scanBoardRegionInfo.ConnectIndex.ToString();
        }

        /// <summary>
        /// 稳定上传伪代码：
        /// 1、组分包数据表
        /// 2、上传第一包数据，等待扫描板回复
        /// 3、根据扫描板回复结果，进一步判断第二包数据上传
        /// </summary>
        /// <param name="selectedAreaCoefsList"></param>
        private void WriteCoefs(List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            string key = string.Empty;

            #region 1、组分包数据表
            for (int j = 0; j < selectedAreaCoefsList.Count; j++)
            {
                SelectedAreaCoefs selectedAreaCoefs = selectedAreaCoefsList[j];

                int selWidth = selectedAreaCoefs.SelectedRectInScanBd.Width;
                int selHeight = selectedAreaCoefs.SelectedRectInScanBd.Height;
                int selEndRow = selectedAreaCoefs.SelectedRectInScanBd.Y + selHeight;
                // Base address for the current layer, from the upload type and the strategy; it is
                // added after the pixel offset is scaled to bytes.
                int coefsBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _layerIndex);
                #region 合并写 或者 逐行写
                //一次写完
                if (selWidth.Equals(selectedAreaCoefs.ScanBdInfo.Width) && selHeight.Equals(selectedAreaCoefs.ScanBdInfo.Height))
                {
                    ushort[] subPart; //有些类型是字节数
                    // With a width rate of 1 the area's array is sent as it is; otherwise only
                    // width × height × rate values are copied into a new array.
                    if (_uploadTypeImp.GetWidthRate().Equals(1))
                        subPart = selectedAreaCoefs.SelectedRectCoefs;
                    else
                    {
                        subPart = new ushort[selWidth * selHeight * _uploadTypeImp.GetWidthRate()];
                        Array.Copy(selectedAreaCoefs.SelectedRectCoefs, 0, subPart, 0, subPart.Length);
                    }

                    // Pixel index of the area's top-left corner in row-major order over the whole
                    // board, e.g. X 4 and Y 2 on a board 128 wide give 260.
                    int addrRec = selectedAreaCoefs.SelectedRectInScanBd.Y * selectedAreaCoefs.ScanBdInfo.Width + selectedAreaCoefs.SelectedRectInScanBd.X;
                    // Scaled by the coefficient size and the extra rate, then offset by the base;
                    // with size 2 and rate 1, pixel 260 becomes 520 plus the base.
                    int addrForWrite = addrRec * _uploadTypeImp.GetCoefSize(_uploadStrategy, _layerIndex) * _uploadTypeImp.GetExtraRate() + coefsBaseAddr;

                    SubPartCoefsInfo subPartInfo = new SubPartCoefsInfo(selectedAreaCoefs.ScanBdInfo, addrForWrite, _uploadTypeImp.CoefTransformHandle(_uploadStrategy, subPart, _layerIndex));
                    _subPartCoefsList.Value.Add(subPartInfo);
                    _totalUploadBytes += subPartInfo.Coefs.Length;

                    // The whole area is one packet, so the board's last-packet index is the one
                    // just added; a later area on the same board overwrites it.
                    key = GetScanKey(selectedAreaCoefs.ScanBdInfo);
                    if (_scanCountDic.Value.ContainsKey(key))
                        _scanCountDic.Value[key] = _subPartCoefsList.Value.Count - 1;
                    else
                        _scanCountDic.Value.Add(key, _subPartCoefsList.Value.Count - 1);
                }
                else
                {
                    //逐行写
                    int addrRowStart = 0;
                    // One packet per row, because the address formula puts a partial area's rows
                    // apart in the board's row-major memory.
                    for (addrRowStart = selectedAreaCoefs.SelectedRectInScanBd.Y; addrRowStart < selEndRow; addrRowStart++)
                    {
                        ushort[] subPart = new ushort[selWidth * _uploadTypeImp.GetWidthRate()];
                        // The source offset is the row's position within the area, e.g. width 10,
                        // rate 1, area top 3 and row 5 start at element 20.
                        Array.Copy(selectedAreaCoefs.SelectedRectCoefs, (addrRowStart - selectedAreaCoefs.SelectedRectInScanBd.Y) * selWidth * _uploadTypeImp.GetWidthRate(), subPart, 0, subPart.Length);

                        int addrRec = addrRowStart * selectedAreaCoefs.ScanBdInfo.Width + selectedAreaCoefs.SelectedRectInScanBd.X;
                        int addrForWrite = addrRec*_uploadTypeImp.GetCoefSize(_uploadStrategy, _layerIndex) * _uploadTypeImp.GetExtraRate()+coefsBaseAddr;

                        SubPartCoefsInfo subPartInfo = new SubPartCoefsInfo(selectedAreaCoefs.ScanBdInfo, addrForWrite, _uploadTypeImp.CoefTransformHandle(_uploadStrategy, subPart, _layerIndex));
                        _subPartCoefsList.Value.Add(subPartInfo);
                        _totalUploadBytes += subPartInfo.Coefs.Length;
                    }

                    // Recorded after the row loop, so the board's last packet is the area's final
                    // row.
                    key = GetScanKey(selectedAreaCoefs.ScanBdInfo);
                    if (_scanCountDic.Value.ContainsKey(key))
                        _scanCountDic.Value[key] = _subPartCoefsList.Value.Count - 1;
                    else
                        _scanCountDic.Value.Add(key, _subPartCoefsList.Value.Count - 1);
                }
                #endregion
            }
            #endregion

            #region 2、上传第一包数据，异步 等待扫描板回复
            // With no packets there is nothing to send; the event is set with
            // UploadCoefIsNullReplyResult and the return flag stays false.
            if (_subPartCoefsList.Value.Count == 0)
            {
                _resultData = new ResultData() { ReplyPackageResult = UploadCoefIsNullReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefIsNull") + "！" };
                _uploadEvent.Set();
            }
            else
            {
                _currentWritePart = 0;
                int sentPart;
                // Each pass sends the current packet. RequestComplete advances _currentWritePart
                // only after a successful packet that is not the last, so an unchanged index ends
                // the loop on the last packet, a failure or a cancellation. Example with three
                // packets: 0, 1 and 2 are sent, then the loop stops.
                do
                {
                    sentPart = _currentWritePart;
                    WriteOneSubPart(_subPartCoefsList.Value[_currentWritePart]);
                } while (_currentWritePart != sentPart);
            }
            #endregion
        }

        /// <summary>
        /// 写一个分包
        /// </summary>
        /// <param name="subPartInfo"></param>
        private void WriteOneSubPart(SubPartCoefsInfo subPartInfo)
        {
            // Checked before every packet, so Stop takes effect between packets, not during one.
            if(_isStopped)
            {
                _resultData = new ResultData(){ReplyPackageResult = ReplyPackageResult.CorrectionCancelled, ResultMsg=Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled")+"！" };
                _uploadEvent.Set();
                return;
            }

            _curScanBdInfo = subPartInfo.ScanBdInfo;

            // The byte address is split into two 16-bit halves for the request, e.g. 0x00012345
            // gives 0x0001 and 0x2345.
            ushort addrHigh = (ushort)(subPartInfo.AddressOffset >> 16);
            ushort addrLow = (ushort)(subPartInfo.AddressOffset);

            int interval = CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 6;

            // A new event for each packet turns the asynchronous request into a blocking call; the
            // callback stores the completed request before it sets the event.
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            PackageBase package = null;
            PackageRequestWriteData request = new PackageRequestWriteData(_commPort, 0xFE, subPartInfo.ScanBdInfo.SenderIndex, 1,
                                    subPartInfo.ScanBdInfo.PortIndex, subPartInfo.ScanBdInfo.ConnectIndex, addrHigh, addrLow,
                                    0, interval, _uploadTypeImp.GetTag(), false, subPartInfo.Coefs, subPartInfo.Coefs.Length, 
                                    null, (object sender, CompletePackageRequestEventArgs e) =>
                                    {
                                        package = e.Request;
                                        autoResetEvent.Set();
                                    });
            bool exeRes = _serverProxy.SendRequestWriteData(request);
            // Blocks this worker thread until the completion callback fires; the event is then
            // disposed because each packet gets its own.
            autoResetEvent.WaitOne();
            autoResetEvent.Dispose();


            // With no completed package, RequestComplete is skipped, so neither the packet index
            // nor _uploadEvent changes.
            if (package != null)
            {
                RequestComplete(package.PackResult, package.CommResult, (AckResults)package.AckCode, package.Tag, package);
            }
        }
        #endregion


        #region 回调处理
        /// <summary>
        /// 回调处理
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A single non-ok value among the ack, communication and package results fails the
            // coefficient and ends sending.
            if (ackType != AckResults.ok || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {
                //失败
                _resultData = new ResultData() { ReplyPackageResult = FailedReplyResult, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" };
                _uploadEvent.Set();
                return;
            }

            string key = GetScanKey(_curScanBdInfo);
            // True only on the last packet recorded for this board, so the board's
            // receive-complete steps run once per board.
            if (_scanCountDic.Value.ContainsKey(key) && _scanCountDic.Value[key] == _currentWritePart)
            {
                _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _curScanBdInfo);

                _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo);
            }
            #region 4、根据扫描板回复结果，判断是否为最后一包数据；
            int totalbytsByCurrentSend = _subPartCoefsList.Value[_currentWritePart].Coefs.Length;
            _currentUploadBytes += totalbytsByCurrentSend;
            // Fraction of this coefficient's bytes sent so far, e.g. 300 of 1200 bytes gives 0.25.
            float prec = _currentUploadBytes * 1.0f / _totalUploadBytes;
            // Example: half the bytes of the 2nd of 4 coefficients gives (1+0.5)*0.25*100 = 37.
            // This is offset by the coefficients already finished.
            int percentCurrent = (int)((_currentCoefIndex + prec) * _currentPercentBase * 100);
            // On the last packet the scanner must report free again before the coefficient counts
            // as uploaded. No percent event is raised on this path, leaving 100% to Run or the
            // multi-layer owner.
            if (_currentWritePart >= _subPartCoefsList.Value.Count - 1)
            {
                //Sender查忙
                ResultData result = CorrectionGlobal.CheckScannerIsFree(_serverProxy, _commPort, _curScanBdInfo, 1000 * 60 * 10, 1000 * 2, 30 * 10);
                if (result.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    _resultData = result;
                    _uploadEvent.Set();
                    return;
                }

                //成功
                _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！" };
                _uploadReturnFlag = true;
                _uploadEvent.Set();
            }
            else
            {
                //百分比命令
                OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(percentCurrent));

                //上传下一包
                //结果OK->写下一个数据包
                _currentWritePart++;
                // The loop in WriteCoefs sends the next packet, so the stack depth does not grow
                // with the packet count.
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
