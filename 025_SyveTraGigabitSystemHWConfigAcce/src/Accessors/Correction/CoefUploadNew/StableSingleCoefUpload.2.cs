/*
 * Uploads one coefficient set to scan cards over the serial path, one addressed block at a time.
 * WriteCoefs turns each selected region into sub-parts: one block when the region covers the whole
 * card, otherwise one block per row. Each sub-part carries its target byte address and transformed
 * bytes, and the loop records the index of each card's last sub-part. WriteOneSubPartNew then
 * sends the sub-parts in order. When a card's last sub-part has gone out, it runs the per-card
 * after hooks; it also reports progress, and after the final part it checks that the card is free.
 * Every outcome ends in _resultData plus a set of _uploadEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.Attributes;
using Nova.Database.CoefsAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefData;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.DataHandle;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 用于下发单个系数数据
    /// </summary>
    internal sealed class StableSingleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// Running sum of the byte lengths of queued sub-parts, used as the progress denominator.
        /// </summary>
        private int _totalUploadBytes = 0;
        /// <summary>
        /// Bytes sent so far, added to after each sub-part is sent.
        /// </summary>
        private int _currentUploadBytes = 0;
        private Lazy<List<SubPartCoefsInfo>> _subPartCoefsList = new Lazy<List<SubPartCoefsInfo>>();
        private int _currentWritePart = 0;
        /// <summary>
        /// Maps a "sender-port-connect" key to the index in _subPartCoefsList of that card's last
        /// sub-part.
        /// </summary>
        private Lazy<Dictionary<string, int>> _scanCountDic = new Lazy<Dictionary<string, int>>();

        /// <summary>
        /// 构造函数
        /// </summary>
        internal StableSingleCoefUpload() : base(UploadMode.SerialPort)
        {
        }

        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
                // Preparation is delegated to the upload implementation, together with the screen
                // ports and every region in the coefficient set.
                _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        #region override

        /// <summary>
        /// The stable strategy type comes from the upload implementation; the factory for
        /// SerialPort then resolves the class by name.
        /// </summary>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            StableSingleCoefUploadStrategyType stableSingleCoefUploadStrategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory abstractSingleCoefUploadStrategyFactory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return abstractSingleCoefUploadStrategyFactory.GetStableUploadStrategy(_coefType, stableSingleCoefUploadStrategyType);
        }

        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType singleCoefCompressStrategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, singleCoefCompressStrategyType);
        }

        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Identifies one scan card. For example, sender 0, port 1, connect 3 gives "0-1-3".
            return scanBoardRegionInfo.SenderIndex.ToString() + "-" + scanBoardRegionInfo.PortIndex.ToString() + "-" + scanBoardRegionInfo.ConnectIndex.ToString();
        }

        protected override void WriteCoefs(in BaseCoef coef)
        {

            //该次可能会上传多个区域，同头模式下可能会有宽度不一致的区域，Grid模式可能会有宽高不一致的坏点区域，需要根据各种策略分别下发
            List<SelectedAreaCoefs> coefRegions = coef.Coefs;

            _currentWritePart = 0;

            _scanCountDic.Value.Clear();
            _subPartCoefsList.Value.Clear();
            for (int i = 0; i < coefRegions.Count; i++)
            {
                SelectedAreaCoefs coefRegion = coefRegions[i];
                int width = coefRegion.SelectedRectInScanBd.Width;
                int height = coefRegion.SelectedRectInScanBd.Height;
                int lastRow = coefRegion.SelectedRectInScanBd.Y + height;
                int coefsStorageBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite); //得到基地址
                try
                {
                    // A region the exact size of its card is sent as one contiguous block instead
                    // of row by row.
                    if (width.Equals((int)coefRegion.ScanBdInfo.Width) && height.Equals((int)coefRegion.ScanBdInfo.Height))
                    {
                        //设定一个数组，尾部填充0
                        ushort[] dataBufferForSingle = null;
                        // With a width rate of 1 the source array is used as it is. Otherwise only
                        // the first width*height*rate values are copied, so anything beyond that
                        // is left out.
                        if (_uploadTypeImp.GetWidthRate().Equals(1))
                        {
                            dataBufferForSingle = coefRegion.SelectedRectCoefs;
                        }
                        else
                        {
                            //设定一个数组，去尾部填充0
                            dataBufferForSingle = new ushort[width * height * _uploadTypeImp.GetWidthRate()];
                            Array.Copy(coefRegion.SelectedRectCoefs, 0, dataBufferForSingle, 0, dataBufferForSingle.Length);
                        }

                        // Pixel index of the region's top-left corner within the card, row-major.
                        // For example, with card width 128, X=4 and Y=2 the index is 260.
                        int myStartIndexInRow = coefRegion.SelectedRectInScanBd.Y * coefRegion.ScanBdInfo.Width + coefRegion.SelectedRectInScanBd.X;
                        // Scales the pixel index to a byte address and adds the base. With a
                        // coefficient size of 2 and an extra rate of 1, index 260 becomes
                        // base+520.
                        int myBytesIndexInRow = myStartIndexInRow * _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate() + coefsStorageBaseAddr;
                        //调用方法，得到每行数据的字节数组
                        byte[] rowDataByArray = _uploadTypeImp.CoefTransformHandle(_compressStrategy, dataBufferForSingle, _nowUploadIndexForCompsite);
                        CommonHelper.Print(rowDataByArray);

                        // Queued with its card, its target address and its bytes; nothing is sent
                        // until WriteOneSubPartNew runs.
                        SubPartCoefsInfo subPartCoefsInfo = new SubPartCoefsInfo(coefRegion.ScanBdInfo, myBytesIndexInRow, rowDataByArray);
                        _subPartCoefsList.Value.Add(subPartCoefsInfo);
                        _totalUploadBytes += rowDataByArray.Length;
                    }
                    else
                    {
                        // A partial region becomes one sub-part per row, because its rows are not
                        // contiguous in card memory.
                        for (int row = coefRegion.SelectedRectInScanBd.Y; row < lastRow; row++)
                        {
                            //此处要计算从源数组哪个位置开始复制
                            ushort[] dataBufferPerRow = new ushort[width * _uploadTypeImp.GetWidthRate()];

                            // Copies the values for this row. For example, with width 10, rate 1
                            // and Y=5, row 7 starts at source offset 20.
                            Array.Copy(coefRegion.SelectedRectCoefs, (row - coefRegion.SelectedRectInScanBd.Y) * width * _uploadTypeImp.GetWidthRate(), dataBufferPerRow, 0, dataBufferPerRow.Length);

                            //下发系数
                            //下发数据
                            int startIndexInRow = row * coefRegion.ScanBdInfo.Width + coefRegion.SelectedRectInScanBd.X;
                            // Same address rule as the whole-card case, but using this row's start
                            // index.
                            int bytesIndexInRow = startIndexInRow * _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate() + coefsStorageBaseAddr;
                            //调用方法，得到每行数据的字节数组
                            byte[] rowDataByArray = _uploadTypeImp.CoefTransformHandle(_compressStrategy, dataBufferPerRow, _nowUploadIndexForCompsite);
                            CommonHelper.Print(rowDataByArray);

                            SubPartCoefsInfo subPartCoefsInfo = new SubPartCoefsInfo(coefRegion.ScanBdInfo, bytesIndexInRow, rowDataByArray);
                            _subPartCoefsList.Value.Add(subPartCoefsInfo);
                            _totalUploadBytes += rowDataByArray.Length;
                        }
                    }

                    // The value stored per card is the index of its last sub-part in _subPartCoefsList,
                    // the sub-part just added.
                    _scanCountDic.Value[GetScanKey(coefRegion.ScanBdInfo)] = _subPartCoefsList.Value.Count - 1;
                }
                catch (Exception ex)
                {
                    // A failing region is logged and the upload ends with InvalidData.
                    Nova.Lct.Framework.Common.Log.Log.LogError(ex.StackTrace);
                    // The first region that throws ends the whole call; sub-parts already queued
                    // are not sent.
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.InvalidData
                    };
                    _uploadEvent.Set();
                    return;
                }
            }

            // With no sub-parts queued, the call ends with InvalidData; this also keeps
            // WriteOneSubPartNew from indexing an empty list.
            if (_subPartCoefsList.Value.Count == 0)
            {
                Nova.Lct.Framework.Common.Log.Log.LogError("上传系数为空！[系数类型 : " + _coefType.ToString() + "]");
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.InvalidData
                };
                _uploadEvent.Set();
                return;
            }

            // Sending always starts from the first queued sub-part.
            _currentWritePart = 0;
            WriteOneSubPartNew();
        }

        private void WriteOneSubPartNew()
        {
            while (true)
            {
                // Reads the current sub-part before the stop check, so _currentWritePart must be a
                // valid index on every pass.
                var subPart = _subPartCoefsList.Value[_currentWritePart];

                // A stop request is honoured before each send, so the sub-parts already sent stay
                // on the cards.
                if (_isStopped == true)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.UploadOperationAborted
                    };
                    _uploadEvent.Set();
                    break;
                }

                Log.LogDebug("正在上传.........." + "， " + subPart.ScanBdInfo.PortIndex.ToString() + _isStopped.ToString());

                //标记当前下发的接收卡
                _curScanBdInfo = subPart.ScanBdInfo;

                // The 32-bit address is split into two 16-bit words. For example, 0x12345 becomes
                // high 0x0001 and low 0x2345.
                ushort myByteOffsetInHighWord = (ushort)((subPart.AddressOffset) >> 16);
                ushort myByteOffsetInLowWord = (ushort)(subPart.AddressOffset);

                //调用系统设定，对接收卡发送数据                
                bool isSuccessful = CommonMarsTransportOperate.CommonSendCommandEx(
                    Nova.Lct.Framework.Common.DataType.Coefficient,
                    _serverProxy,
                    _commPort,
                    254,
                    subPart.ScanBdInfo.SenderIndex,
                    1,
                    subPart.ScanBdInfo.PortIndex,
                    subPart.ScanBdInfo.ConnectIndex,
                    myByteOffsetInHighWord,
                    myByteOffsetInLowWord,
                    0,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 6,//扩大时间，防止多次重传
                    _coefType.ToString() + "StableSingleCoefUpload",
                    false,
                    subPart.Coefs);

                // A failed send aborts the rest with WritePackageNoResponse; later sub-parts and
                // their after hooks are skipped.
                if (!isSuccessful)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.WritePackageNoResponse
                    };
                    _uploadEvent.Set();
                    break;
                }

                //当下发完成某个接收卡所有的单区域后，下发完成指令
                string myKey = GetScanKey(_curScanBdInfo);
                if (!_scanCountDic.Value.ContainsKey(myKey))
                    Nova.Lct.Framework.Common.Log.Log.LogDebug("下发完成指令: 当前接收卡: " + myKey + "_currentWritePart : " + _currentWritePart.ToString());
                else
                    Nova.Lct.Framework.Common.Log.Log.LogDebug("下发完成指令: 当前接收卡: " + myKey + ", _scanCountDic.Value" + _scanCountDic.Value[myKey].ToString() + ", _currentWritePart : " + _currentWritePart.ToString());
                // True only when this is the card's last sub-part. Only then do the strategy's
                // per-card hook and the implementation's AfterWriteCoefs run, once per card.
                if (_scanCountDic.Value.ContainsKey(myKey) && _scanCountDic.Value[myKey] == _currentWritePart)
                {
                    Nova.Lct.Framework.Common.Log.Log.LogDebug("下发完成指令: 当前接收卡: " + myKey);
                    if (_uploadStrategy != null)
                    {
                        _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _curScanBdInfo);
                    }

                    _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo);
                }

                int currentWriteBytesLegth = _subPartCoefsList.Value[_currentWritePart].Coefs.Length;
                _currentUploadBytes += currentWriteBytesLegth;
                // Progress is the fraction of bytes sent, scaled by
                // (_currentCoefIndex+1)*_currentPercentBase and by 100. For example, half the
                // bytes with that product at 1 gives 50.
                int progress = (int)((_currentUploadBytes * 1.0f / _totalUploadBytes) * ((_currentCoefIndex + 1) * _currentPercentBase) * 100);
                Log.LogDebug(progress.ToString() + "% [上传进度]");

                // After the final sub-part, only the card it went to (_curScanBdInfo) is checked
                // for being free, and success is reported only if that check returns Complete_OK.
                if (_currentWritePart >= _subPartCoefsList.Value.Count - 1)
                {
                    //检查接收卡是否下发完成
                    ResultData checkBoardIsBudiy = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, _curScanBdInfo);
                    if (checkBoardIsBudiy.ReplyPackageResult != ReplyPackageResult.Complete_OK)
                    {
                        _resultData = checkBoardIsBudiy;
                        _uploadEvent.Set();
                        break;
                    }

                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Complete_OK
                    };
                    _uploadReturnFlag = true;
                    _uploadEvent.Set();
                    break;
                }
                // Raised only for parts before the last, because the final part leaves the loop
                // before this line.
                OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(progress));
                _currentWritePart++;
            }
        }
        #endregion
    }
}
