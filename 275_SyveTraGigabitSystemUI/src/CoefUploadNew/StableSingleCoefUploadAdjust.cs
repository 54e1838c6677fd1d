/*
 * Uploads one coefficient type by writing whole byte blocks straight to each scanning card.
 * WriteCoefs resets the sub-part list, the card map and the write position, then GetAllCabinetCoef
 * turns each selected area into a sub-part holding the area's card, base address and transformed
 * bytes. Along the way it adds each byte count to the total and records the index of each card's
 * last sub-part. Only after every area has been converted does WriteOneSubPartNew send the
 * sub-parts in order. It runs the after-write steps once a card's last sub-part has gone and
 * reports progress from the bytes sent. Each outcome stores _resultData and sets _uploadEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using LCT.Config.ConfigInformation;
using LCT.DataManager;
using LCT.Utils.Models;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 新架构+只支持校正柜开窗
    /// 匹配校正2.0.2008.23.7.A版本及以上
    /// </summary>
    internal sealed class StableSingleCoefUploadAdjust : BaseSingleCoefUpload
    {
        /// <summary>
        /// 总上传字节数
        /// </summary>
        private int _totalUploadBytes = 0;

        /// <summary>
        /// 当前上传字节数
        /// </summary>
        private int _currentUploadBytes = 0;

        /// <summary>
        /// 子类型系数信息集
        /// </summary>
        private readonly Lazy<List<SubPartCoefsInfo>> _subPartCoefsList = new Lazy<List<SubPartCoefsInfo>>();

        /// <summary>
        /// 当前写入的子区域
        /// </summary>
        private int _currentWritePart = 0;

        /// <summary>
        /// 扫描板和主键的对应字典
        /// </summary>
        private readonly Lazy<Dictionary<string, int>> _scanCountDic = new Lazy<Dictionary<string, int>>();

        /// <summary>
        /// Wait limit passed to every block send: the configured value, default 300, times 1000, so
        /// the default gives 300000.
        /// </summary>
        private readonly int _oneMaxWaitTime = ConfigValue.GetValueByInt(ConfigKey.OneFileDownloadOverTime, 300) * 1000;

        /// <summary>
        /// 选中区域系数信息列表
        /// </summary>
        private List<SelectedAreaCoefs> _selectedAreaCoefsList = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal StableSingleCoefUploadAdjust() : base(UploadMode.SerialPort)
        {
        }

        /// <summary>
        /// 写入系数前
        /// </summary>
        /// <param name="coef"></param>
        protected override void BeforeWriteCoefs(in BaseCoef coef)
        {
            // Hands preparation to the upload type implementation, passing the screen port
            // information and every selected area.
            _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
        }

        /// <summary>
        /// 写入系数后
        /// </summary>
        /// <param name="coef"></param>
        protected override void AfterWriteCoefs(in BaseCoef coef)
        {
        }

        /// <summary>
        /// 获取上传策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
        {
            // The upload type implementation picks the strategy type from the display, _uploadMode
            // (fixed to SerialPort by the constructor) picks the factory, and the coefficient type
            // picks the strategy.
            StableSingleCoefUploadStrategyType stableSingleCoefUploadStrategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
            AbstractSingleCoefUploadStrategyFactory abstractSingleCoefUploadStrategyFactory = SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode);
            return abstractSingleCoefUploadStrategyFactory.GetStableUploadStrategy(_coefType, stableSingleCoefUploadStrategyType);
        }

        /// <summary>
        /// 获取压缩策略
        /// </summary>
        /// <returns></returns>
        protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
        {
            SingleCoefCompressStrategyType singleCoefCompressStrategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);
            // May return null, because the factory logs and swallows reflection failures.
            return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, singleCoefCompressStrategyType);
        }

        /// <summary>
        /// 获取扫描板的Key,用 - 分隔
        /// </summary>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Builds sender-port-connect; sender 1, port 2, connect 15 gives 1-2-15. The
            // last-sub-part map and the send loop both use this form to match cards.
            return scanBoardRegionInfo.SenderIndex + "-" + scanBoardRegionInfo.PortIndex + "-" + scanBoardRegionInfo.ConnectIndex;
        }

        /// <summary>
        /// 写入系数
        /// </summary>
        /// <param name="coef">系数实体</param>
        protected override void WriteCoefs(in BaseCoef coef)
        {
            List<SelectedAreaCoefs> listSelectedAreaCoefs = coef.Coefs;
            // Kept so that, outside cabinet mode, the after-write step can pass the first area.
            _selectedAreaCoefsList = listSelectedAreaCoefs;
            string errorWhat = string.Empty;
            // Clearing these makes each call start from an empty plan; the Lazy wrappers create
            // the list and dictionary on first access.
            _currentWritePart = 0;
            _scanCountDic.Value.Clear();
            _subPartCoefsList.Value.Clear();
            // Every area is converted before anything is sent, so a failing area stops the upload
            // before this call has written any block.
            for (int i = 0; i < listSelectedAreaCoefs.Count; i++)
            {
                SelectedAreaCoefs curSelectedAreaCoef = listSelectedAreaCoefs[i];
                int rectWidthInScanBd = curSelectedAreaCoef.SelectedRectInScanBd.Width;
                int rectHeightInScanBd = curSelectedAreaCoef.SelectedRectInScanBd.Height;
                // The base address comes from the upload type implementation for the current
                // composite index and is stored with each sub-part.
                int coefsBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);
                try
                {
                    // A failure in one area is logged and the upload is reported as failed.
                    GetAllCabinetCoef(curSelectedAreaCoef, coefsBaseAddr, i);
                }
                catch (Exception ex)
                {
                    //无损压缩,压缩报错
                    SystemLogCtrl.Error(ex.Message);
                    // The user sees a generic failure text, and the log holds the exception
                    // message.
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！"
                    };
                    _uploadEvent.Set();
                    return;
                }
            }

            // Reached when the list was empty or every area was null. Nothing is sent and the result
            // is DataRejected.
            if (_subPartCoefsList.Value.Count == 0)
            {
                //数据处理过后跳过校正，系数为空不应该在此弹窗，应该在之前弹出检测
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefIsNull") + "！[" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientType") + " : " + _coefType + "]"
                };
                // Nothing is sent on this path and _uploadReturnFlag is not set.
                _uploadEvent.Set();
            }
            else
            {
                _currentWritePart = 0;
                // Sending starts from the first sub-part.
                WriteOneSubPartNew();
            }
        }

        /// <summary>
        /// 获取所有校正柜系数
        /// </summary>
        /// <param name="info">对应区域信息</param>
        /// <param name="baseAddr">每一个扫描模组或校正柜的偏移地址</param>
        /// <param name="i">第几个选择区域</param>
        private void GetAllCabinetCoef(SelectedAreaCoefs info, int baseAddr, int i)
        {
            // A null area adds no sub-part, so a list with only null areas ends in the
            // empty-coefficient result.
            if (info is null)
            {
                return;
            }
            int rectWidthInScanBd = info.SelectedRectInScanBd.Width;
            int rectHeightInScanBd = info.SelectedRectInScanBd.Height;

            ushort[] coefs = null;
            // With a width rate of 1 the area's array is used as it is, without copying; otherwise
            // a buffer of width × height × rate values is filled, so a 4 by 2 area with rate 2
            // takes 16 values.
            if (_uploadTypeImp.GetWidthRate().Equals(1))
            {
                coefs = info.SelectedRectCoefs;
            }
            else
            {
                //修复寄存器
                //由于拖动选择区域打开属性框，然后修改了，再次打开二没修改的时候rectWidthInScanBd扩大了，补偿系数不够长
                //CreatFinalAppropriateView_old也有本异常，使用if不会导致错误关闭
                coefs = new ushort[rectWidthInScanBd * rectHeightInScanBd * _uploadTypeImp.GetWidthRate()];
                // Copies only the first coefs.Length values and drops any extra. A source shorter
                // than that makes Array.Copy throw, and WriteCoefs then logs the error and fails
                // the upload.
                Array.Copy(info.SelectedRectCoefs, 0, coefs, 0, coefs.Length);
            }

            

            // The compress strategy and the composite index decide how the values become bytes,
            // and this byte array is what gets sent.
            byte[] curCoefs = _uploadTypeImp.CoefTransformHandle(_compressStrategy, coefs, this._nowUploadIndexForCompsite);
            // The sub-part ties the bytes to the area's card and to the base address it is written
            // at.
            SubPartCoefsInfo tmp = new SubPartCoefsInfo(info.ScanBdInfo, baseAddr, curCoefs);
            _subPartCoefsList.Value.Add(tmp);
            // The running total is the progress denominator in WriteOneSubPartNew.
            _totalUploadBytes += curCoefs.Length;
            string scanBoardKey = GetScanKey(info.ScanBdInfo);
            // Records, per scanning card key, the index in _subPartCoefsList of that card's latest
            // sub-part, i.e. the index of the sub-part just added. For areas on cards A, A, B
            // the result is A=1, B=2.
            var curValue = _subPartCoefsList.Value.Count - 1;
            if (_scanCountDic.Value.ContainsKey(scanBoardKey))
            {
                _scanCountDic.Value[scanBoardKey] = curValue;
            }
            else
            {
                _scanCountDic.Value.Add(scanBoardKey, curValue);
            }
        }

        /// <summary>
        /// 上传单个系数子区域
        /// </summary>
        private void WriteOneSubPartNew()
        {
            // One position object is reused, and its indexes are overwritten for each sub-part.
            ScanBoardPositionNew position = new ScanBoardPositionNew();
            position.SelectedPortName = _commPort;

            // Sub-parts go out in the order the areas were listed, starting at _currentWritePart.
            for (int i = _currentWritePart; i <= _subPartCoefsList.Value.Count - 1; i++)
            {// 待上传的文件是按扫描板存储，确保每次上传均为同一扫描板

                // Stop is checked before every block, so blocks already sent stay written and the
                // result is CorrectionCancelled.
                if (_isStopped)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                    };
                    _uploadEvent.Set();
                    return;
                }

                SubPartCoefsInfo info = _subPartCoefsList.Value[i];

                // The inherited field is updated so the after-write hooks work on the card being
                // written.
                _curScanBdInfo = info.ScanBdInfo;
                // The stored int offset becomes the unsigned write address.
                uint address = (uint)info.AddressOffset;
                position.SenderIndex = info.ScanBdInfo.SenderIndex;
                position.PortIndex = info.ScanBdInfo.PortIndex;
                position.ScanBdIndex = info.ScanBdInfo.ConnectIndex;

                // Sends the whole byte array to the card at that address with _oneMaxWaitTime as
                // its wait limit; a false return stops the loop with a failure, and later
                // sub-parts are not sent.
                var flag = TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, position, address, "", info.Coefs, _oneMaxWaitTime, 1);

                if (!flag)
                {
                    _resultData = new ResultData
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！"
                    };
                    _uploadEvent.Set();
                    return;
                }
                string curKey = GetScanKey(_curScanBdInfo);
                // After-write steps run once per card, at its last sub-part; for cards A, A, B
                // they run for A after index 1 and for B after index 2.
                if (_scanCountDic.Value.ContainsKey(curKey) && _scanCountDic.Value[curKey] == i)
                {
                    if (_uploadStrategy != null)
                    {
                        _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _curScanBdInfo);
                    }
                    // Cabinet uploads call the two-argument overload; otherwise the first selected
                    // area is passed as well.
                    if (CorrectionGlobal.IsCorrectionCabinetUpload)
                    {
                        _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo);
                    }
                    else
                    {
                        _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo, _selectedAreaCoefsList[0]);
                    }
                }
                // Percent is sent bytes over total bytes, times (_currentCoefIndex + 1) times
                // _currentPercentBase times 100; 500 of 1000 bytes with index 0 and base 1 gives
                // 50.
                int count = _subPartCoefsList.Value[i].Coefs.Length;
                _currentUploadBytes += count;
                int curPercent = (int)(((_currentUploadBytes * 1.0f / _totalUploadBytes)) * ((_currentCoefIndex + 1) * _currentPercentBase) * 100);
                OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(curPercent));
            }
            // 所有系数文件写入成功
            _resultData = new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
            };
            // Reached only when every sub-part was sent without a stop or a send failure.
            _uploadReturnFlag = true;
            _uploadEvent.Set();

        }
    }
}
