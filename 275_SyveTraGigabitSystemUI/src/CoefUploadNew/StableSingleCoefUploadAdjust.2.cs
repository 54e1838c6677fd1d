/*
 * Uploads one coefficient set over a serial port by splitting it into write parts and sending them
 * one at a time. WriteCoefs turns an area that covers its whole scan board into one part and any
 * other area into one part per row. Each part holds the board, a device byte address and the
 * transformed bytes, and _scanCountDic records each board's last part index. WriteOneSubPartNew
 * sends the parts in order, blocking until each completion callback. It runs per-board after-write
 * steps, reports progress by bytes, then checks that the scanner is free and signals _uploadEvent
 * for the base class Upload.
 */
using Nova.IO.Port;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using Nova.Lct.Framework.Common.Config;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    internal sealed class StableSingleCoefUploadAdjust : BaseSingleCoefUpload
    {
        #region Fields
        /// <summary>
        /// Sum of the byte lengths of every part added; it is the denominator of the progress ratio
        /// in WriteOneSubPartNew.
        /// </summary>
        private int _totalUploadBytes = 0;

        /// <summary>
        /// Bytes of the parts confirmed so far, added one part at a time after each successful
        /// write.
        /// </summary>
        private int _currentUploadBytes = 0;

        /// <summary>
        /// Parts to send, in the order WriteCoefs built them; WriteOneSubPartNew indexes them from
        /// _currentWritePart.
        /// </summary>
        private readonly System.Lazy<List<SubPartCoefsInfo>> _subPartCoefsList = 
            new System.Lazy<List<SubPartCoefsInfo>>();

        private int _currentWritePart = 0;

        /// <summary>
        /// Maps a GetScanKey board key to the index of that board's last part in _subPartCoefsList.
        /// It is used to run the after-write steps once per board.
        /// </summary>
        private readonly System.Lazy<Dictionary<string,int>> _scanCountDic = 
            new System.Lazy<Dictionary<string, int>>();

        /// <summary>
        /// Kept so that its first element can be passed to the implementation's AfterWriteCoefs for
        /// each finished board.
        /// </summary>
        private List<SelectedAreaCoefs> _selectedAreaCoefsList = null;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        internal StableSingleCoefUploadAdjust() : base (UploadMode.SerialPort)
        {
        }

        /// <summary>
        /// Write the actual coefs content before switching coefficients.
        /// For example：If the upload protocol is the old point-by-point protocol and the coefficient is a 2D correction coefficient,
        /// the call </br>
        /// _uploadTypeImp.BeforeWriteCoefs(_uploadObject, _screenPortInfos, coef.Coefs);</br>
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            // Runs from the base class Upload before the strategy, the scanner check and
            // WriteCoefs, using the port info Upload has just read.
            _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        /// <summary>
        /// Open the point-by-point function of the manager after switching coefficients，
        ///  the 0x52 command is IsPBP = true and the 0x40 command is AfterWriteCoefs(in coef, true)
        /// </summary>
        /// <param name="coef"></param>
        /// <returns></returns>
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        /// <summary>
        /// Get single coef upload strategy.
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // The implementation chooses the strategy type for this display. The factory is chosen
            // by _uploadMode, which the constructor sets to SerialPort, and it then picks a stable
            // strategy by coefficient type.
            var strategyType =
                _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            var factory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return factory.GetStableUploadStrategy(_coefType, strategyType);
        }

        /// <summary>
        /// Get single coef compress strategy.
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            // The compression strategy is chosen the same way, from the implementation's type for
            // this display and from _coefType.
            var strategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType
          (this, _ledDisplay);
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(
                _coefType, strategyType);
        }

        /// <summary>
        /// Joins sender, port and connect index with dashes. For example, sender 0, port 1 and
        /// connect 3 give "0-1-3", one key per scan board.
        /// </summary>
        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return scanBoardRegionInfo.SenderIndex.ToString() + "-" + 
                scanBoardRegionInfo.PortIndex.ToString() +
                "-" + scanBoardRegionInfo.ConnectIndex.ToString();
        }

        /// <summary>
        /// Write the actual coefs content.
        /// </summary>
        protected override void WriteCoefs(in BaseCoef coef)
        {
            var selectedAreaCoefs = coef.Coefs;
            _selectedAreaCoefsList = selectedAreaCoefs;
            string scanKey = string.Empty;
            int count = 0;

            // Part list, board map and start index are cleared for every coefficient, so parts
            // from an earlier call are not resent.
            _currentWritePart = 0;
            _scanCountDic.Value.Clear();
            _subPartCoefsList.Value.Clear();
            #region
            for (int i = 0; i < selectedAreaCoefs.Count; ++i)
            {
                var selectedAreaCoef = selectedAreaCoefs[i];
                int width = selectedAreaCoef.SelectedRectInScanBd.Width;
                int height = selectedAreaCoef.SelectedRectInScanBd.Height;
                int yEnds = selectedAreaCoef.SelectedRectInScanBd.Y + height;
                // The base address depends on the strategy and the composite index, so the same
                // board memory layout can hold different coefficient kinds.
                int coefsBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy,
                    _nowUploadIndexForCompsite);

                try
                {

                    #region write
                    // An area that covers its whole board is sent as one part. Any other area
                    // takes the per-row path below, because its rows are not adjacent in the
                    // board's row-major layout.
                    if (width.Equals(selectedAreaCoef.ScanBdInfo.Width) &&
                        height.Equals(selectedAreaCoef.ScanBdInfo.Height))
                    {
                        ushort[] allRectCoefs = null;
                        // With a width rate above 1, only width*height*rate leading values are
                        // copied. For example, 128x64 at rate 2 copies 16384 values.
                        if (_uploadTypeImp.GetWidthRate().Equals(1))
                        {
                            allRectCoefs = selectedAreaCoef.SelectedRectCoefs;
                        }
                        else
                        {
                            allRectCoefs = new ushort[width * height *
                                _uploadTypeImp.GetWidthRate()];
                            Array.Copy(selectedAreaCoef.SelectedRectCoefs, 0,
                                allRectCoefs, 0, allRectCoefs.Length);
                        }
                        // Pixel index of the area's top-left corner in row-major board order: Y *
                        // board width + X.
                        int offset = selectedAreaCoef.SelectedRectInScanBd.Y *
                            selectedAreaCoef.ScanBdInfo.Width + selectedAreaCoef.SelectedRectInScanBd.X;
                        // Byte address = offset * coef size * extra rate + base. For example,
                        // offset 10, size 2, rate 1 and base 0x100 give 0x114.
                        int dataOffsetAddr = ((offset *
                            _uploadTypeImp.GetCoefSize(_compressStrategy,
                            _nowUploadIndexForCompsite)) * _uploadTypeImp.GetExtraRate()) + coefsBaseAddr;
                        byte[] allBytes = _uploadTypeImp.CoefTransformHandle(_compressStrategy,
                            allRectCoefs, _nowUploadIndexForCompsite);
                        var subPartCoef = new SubPartCoefsInfo(selectedAreaCoef.ScanBdInfo, dataOffsetAddr, allBytes);
                        _subPartCoefsList.Value.Add(subPartCoef);
                        _totalUploadBytes += allBytes.Length;
                        scanKey = GetScanKey(selectedAreaCoef.ScanBdInfo);
                        // The last part index for this board is the index of the part just added.
                        count = _subPartCoefsList.Value.Count - 1;
                        if (_scanCountDic.Value.ContainsKey(scanKey))
                        {
                            _scanCountDic.Value[scanKey] = count;
                        }
                        else
                        {
                            _scanCountDic.Value.Add(scanKey, count);
                        }
                        _selectedAreaCoefsList = selectedAreaCoefs;

                        continue;
                    }
                    int m = 0;
                    for (m = selectedAreaCoef.SelectedRectInScanBd.Y; m < yEnds; ++m)
                    {
                        //把每一行的系数提取出来
                        ushort[] tempCoefs = new ushort[width * _uploadTypeImp.GetWidthRate()];
                        // Row m starts at (m - Y) * width * rate in the area's own array. For
                        // example, Y=2, width 8 and rate 1 put row 3 at index 8.
                        Array.Copy(selectedAreaCoef.SelectedRectCoefs, (m -
                            selectedAreaCoef.SelectedRectInScanBd.Y) *
                            width * _uploadTypeImp.GetWidthRate(), tempCoefs, 0, tempCoefs.Length);
                        // The board offset uses the full board width. For example, X=4 and board
                        // width 32 give row 3 the offset 3*32+4 = 100.
                        int offset = m * selectedAreaCoef.ScanBdInfo.Width +
                            selectedAreaCoef.SelectedRectInScanBd.X;
                        int dataOffsetAddr = ((offset * _uploadTypeImp.GetCoefSize(_compressStrategy,
                            _nowUploadIndexForCompsite)) * _uploadTypeImp.GetExtraRate()) +
                            coefsBaseAddr;
                        byte[] tempBytes = _uploadTypeImp.CoefTransformHandle(_compressStrategy,
                            tempCoefs, _nowUploadIndexForCompsite);
                        var subPartCoef = new SubPartCoefsInfo(selectedAreaCoef.ScanBdInfo, dataOffsetAddr, tempBytes);
                        _subPartCoefsList.Value.Add(subPartCoef);
                        _totalUploadBytes += tempBytes.Length;
                    }
                    scanKey = GetScanKey(selectedAreaCoef.ScanBdInfo);
                    // The last row-part index for this board is the index of the last part added.
                    // For example 16 rows added after 6 earlier parts gives 21.
                    count = _subPartCoefsList.Value.Count - 1;
                    if (_scanCountDic.Value.ContainsKey(scanKey))
                    {
                        _scanCountDic.Value[scanKey] = count;
                    }
                    else
                    {
                        _scanCountDic.Value.Add(scanKey, count);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // A failed area is logged and the upload is reported as failed.
                    SystemLogCtrl.Error(ex.Message);
                    // Signalling ends the base class wait at once. Parts built for earlier areas
                    // are not sent.
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Fail,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                            Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！",
                    };
                    _uploadEvent.Set();
                    return;
                }
            }
            #endregion 
            
            // No parts means there was no area to convert, so the call is reported as a data
            // parsing failure for this coefficient type.
            if (0 == _subPartCoefsList.Value.Count)
            {
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.DataParsingFailure,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefIsNull") + "！[" +
                         Frm_CorrectionConfig.GetLanguageInfo("CoefficientType") + " : " +
                        _coefType.ToString() + "]",
                };
                _uploadEvent.Set();
                return;
            }

            // The first call sends every part in one pass on the upload thread and sets
            // _uploadEvent before WriteCoefs returns.
            _currentWritePart = 0;
            // 先写一个数据包
            WriteOneSubPartNew();
        }

        /// <summary>
        /// 写单个数据包
        /// </summary>
        private void WriteOneSubPartNew()
        {
            #region finished
            // Sends from _currentWritePart through the last part, one at a time.
            for (int i = _currentWritePart; i <= _subPartCoefsList.Value.Count - 1; ++i)
            {
                var subPart = _subPartCoefsList.Value[i];
                // Stopping is checked before each part, so a cancellation takes effect between
                // parts and leaves the rest unsent.
                if (_isStopped)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                    };
                    _uploadEvent.Set();
                    return;
                }
                // The last board written is kept for the final scanner check. For example, an
                // offset of 0x00012345 becomes addrH 0x0001 and addrL 0x2345 below.
                _curScanBdInfo = subPart.ScanBdInfo;
                // 转换数据偏移地址为发送地址格式，取高16位
                var addrH = (ushort)(subPart.AddressOffset >> 16);
                // 转换数据偏移地址为发送地址格式，取低16位
                var addrL = (ushort)(subPart.AddressOffset & 0x0000ffff);
                // A new event per part. The completion handler stores the finished request and
                // releases the wait below.
                AutoResetEvent writeEvent = new AutoResetEvent(false);
                PackageBase snedPack = null;
                var uploadPackageFinish = new CompletePackageRequestEventHandler(
                    (object sender, CompletePackageRequestEventArgs e) =>
                    {
                        snedPack = e.Request;
                        writeEvent.Set();
                    });

                // The part's board indices, address halves, bytes and length go into one write
                // request. Its timeout is six times SENDER_SIMPLYFILE_TIMEOUT, and the tag names
                // the coefficient type.
                var package = new PackageRequestWriteData(_commPort, 0xFE,
                    subPart.ScanBdInfo.SenderIndex, 1, subPart.ScanBdInfo.PortIndex,
                    subPart.ScanBdInfo.ConnectIndex, addrH, addrL, 0x00,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 6, _coefType.ToString() +
                    "StableSingleCoefUpload", false, subPart.Coefs, subPart.Coefs.Length
                    , null, uploadPackageFinish);
                ServerProxy.SendRequestWriteData(package);
                // Blocks until the completion handler runs, so parts never overlap on the port.
                writeEvent.WaitOne();
                // If no request came back, this part skips the checks, the per-board steps and the
                // progress update.
                if (null != snedPack)
                {
                    // A nonzero ack, a comm result other than Success or an invalid package fails
                    // the whole upload, and later parts are not sent.
                    if (0 != snedPack.AckCode || CommResults.Success != snedPack.CommResult ||
                       PackResult.Valid != snedPack.PackResult)
                    {
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.Fail,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") +
                                Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！",
                        };
                        _uploadEvent.Set();
                        return;

                    }
                    string scanKey = GetScanKey(_curScanBdInfo);
                    if (_scanCountDic.Value.ContainsKey(scanKey))
                    {
                        // Only the board's last part triggers the steps. For example, if a board's
                        // parts are 0–21, they run once, after part 21.
                        if(_scanCountDic.Value[scanKey] == i)
                        {
                            if (null != _uploadStrategy)
                            {
                                _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp,
                                    _curScanBdInfo);
                            }
                            _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo, _selectedAreaCoefsList[0]); 
                        }

                    }

                    //进度条总数是以字节为单位进行加减的
                    int currentBytes = _subPartCoefsList.Value[i].Coefs.Length;
                    _currentUploadBytes += currentBytes;
                    // Byte ratio times the share of coefficients reached. For example, 5000 of
                    // 10000 bytes on the second of four coefficients gives 0.5 * (2 * 0.25) * 100
                    // = 25.
                    int num = (int)(((float)_currentUploadBytes / _totalUploadBytes) *
                        ((_currentCoefIndex + 1) * _currentPercentBase) * 100);
                    OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(num));

                    continue;
                }
            }
            // After the last part, the code waits for the last part's scanner to be free, with the
            // same arguments as the check in Upload.
            ResultData checkDataRest = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort,
                    _curScanBdInfo, 60000, 100, 500);
            if (ReplyPackageResult.Success != checkDataRest.ReplyPackageResult)
            {
                _resultData = checkDataRest;
                _uploadEvent.Set();
                return;
            }
            _resultData = new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + 
                    Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！",
            };
            // The flag is set before signalling, because Upload returns it as soon as its wait
            // ends.
            _uploadReturnFlag = true;
            _uploadEvent.Set();

            #endregion
        }
    }
}
