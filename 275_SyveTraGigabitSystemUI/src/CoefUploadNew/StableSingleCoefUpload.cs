/*
 * Uploads one coefficient type through an MCU data parser and turns the parser's outcome into a
 * result for the waiting caller. WriteCoefs creates an AnalysisDataByMcu from the inherited
 * compress strategy, port, composite index and server proxy. It hands the parser the areas, base
 * address, per-point byte length and screen size, then reads back the keys that succeeded and the
 * failures keyed the same way. When there are failures, database sources go through the resume
 * handler and other sources fail with a list of reasons; without failures, the last successful
 * scan card is checked before success is reported. Each outcome ends by storing _resultData and
 * setting _uploadEvent, and Stop also stops the parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 新架构+MCU离线上传方式
    /// 上传策略合并试验和新4.7黑室测试暂时兼容
    /// 匹配校正2.0.2008.22.11.A版本及以上
    /// </summary>
    internal sealed class StableSingleCoefUpload : BaseSingleCoefUpload
    {
        /// <summary>
        /// MCU文件解析器
        /// </summary>
        private AnalysisDataByMcu _analysisDataByMcu;

        /// <summary>
        /// 失败系数
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> _failDataDictionary = null;

        /// <summary>
        /// 成功系数
        /// </summary>
        private List<string> _successData = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal StableSingleCoefUpload() : base(UploadMode.SerialPort)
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
        /// 传递参数，外部获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Re-raises the parser's percentage unchanged but with this upload as sender, so
            // listeners get the upload object rather than the parser.
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(e.CurPercent));
        }

        /// <summary>
        ///停止
        /// </summary>
        internal override void Stop()
        {
            base.Stop();
            // The parser exists only once WriteCoefs has started, so the null check covers a stop
            // before any write.
            _analysisDataByMcu?.Stop();
        }

        /// <summary>
        /// 写入系数
        /// </summary>
        /// <param name="coef">系数实体</param>
        protected override void WriteCoefs(in BaseCoef coef)
        {
            List<SelectedAreaCoefs> listSelectedAreaCoefs = coef.Coefs;
            // Screen size stays 0 by 0 when the screen information or its screen is missing.
            ushort screenWidth=0,screenHeight=0;
            if (coef.LedScreenInfo != null)
            {
                if (coef.LedScreenInfo.screen != null)
                {
                    screenWidth = coef.LedScreenInfo.screen.ScreenX;
                    screenHeight = coef.LedScreenInfo.screen.ScreenY;
                }
            }
            //获取适合解析的数据方式 解析代码 4GHTTP NPOI 
            //可配置化和扩展性，和4G网口上传一结合，分包策略策略的配置需要和新上传架构结合起来
            //优先策略，扫描屏数策略，系数大小，总体系数大小
            bool flag = false;
            try
            {
                // A new parser is built on every call and kept in the field so Stop can reach it
                // while it runs.
                _analysisDataByMcu = new AnalysisDataByMcu(_compressStrategy, _commPort, _nowUploadIndexForCompsite, _serverProxy, listSelectedAreaCoefs.Count);
                _analysisDataByMcu.UploadTypeImp = _uploadTypeImp;
                _analysisDataByMcu.UploadStrategy = _uploadStrategy;
                _analysisDataByMcu.BaseCoefUpload = this;
                _analysisDataByMcu.ThreadInitialization();
                // Progress from the parser is forwarded through OnCoefUploadPercentChangedNew.
                _analysisDataByMcu.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;

                //本次系数上传编号 第几种系数
                //获取基地址
                int baseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);
                //提前确定好
                int singlePointTotalByteLength = _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate();

                //解析系数并上传
                ResultData resultData = null;
                // The per-point byte length is the coefficient size times the extra rate; for
                // example, a size of 6 with a rate of 4 gives 24 bytes.
                AnalysisDataParam param = new AnalysisDataParam();
                param.SelectedAreaCoefsList = listSelectedAreaCoefs;
                param.BaseAddr = baseAddr;
                param.SinglePointByteLength = singlePointTotalByteLength;
                param.CoefType = coef.GetCoefType();
                param.ScreenX = screenWidth;
                param.ScreenY = screenHeight;
                // A false return means the parser itself failed; its own result is passed on
                // unchanged further down.
                flag = _analysisDataByMcu.AnalysisData(param,out resultData);
                //返回上传的值
                _failDataDictionary = _analysisDataByMcu.FailDataDictionary;
                _successData = _analysisDataByMcu.SuccessData;

                if (flag)
                {
                    // A single failed key sends the upload down the failure path, even if other
                    // keys succeeded.
                    if (_failDataDictionary!=null&&_failDataDictionary.Count>0)
                    {
                        //上传失败
                        List<string> keylist = new List<string>();
                        keylist.AddRange(_successData);
                        keylist.AddRange(_failDataDictionary.Keys.ToList());
                        //弹出继续上传还是退出
                        if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                        {
                            // The resume handler receives both sets and the objects it needs to
                            // retry, and its reply replaces the result.
                            _resultData = OnResumeChanged(this, new ResumeChangedEventArgs(_successData, _failDataDictionary, _serverProxy, this, _uploadTypeImp, _uploadStrategy));
                            if (_resultData.ReplyPackageResult == ReplyPackageResult.Success)
                            {
                                // After a successful resume, the scan card of the last failure key
                                // is checked; a failing check replaces the result and returns
                                // without setting _uploadReturnFlag.
                                ResultData tmp = CheckScannerIsFreeOne(_failDataDictionary.Keys.ToList()[_failDataDictionary.Keys.ToList().Count - 1]);
                                if (tmp.ReplyPackageResult != ReplyPackageResult.Success)
                                {
                                    _resultData = tmp;
                                    _uploadEvent.Set();
                                    return;
                                }
                            }
                            // Reached when the resume did not succeed or when the check passed;
                            // the flag is set in both cases.
                            _uploadReturnFlag = true;
                            _uploadEvent.Set();
                        }
                        else
                        {
                            // Without a database source there is no resume step, and the message
                            // lists every failed key with its note.
                            _resultData = new ResultData
                            {
                                ReplyPackageResult = ReplyPackageResult.Failed,
                                ResultMsg = GetFailedWhy()
                            };
                            _uploadReturnFlag = false;
                            _uploadEvent.Set();
                        }
                    }
                    else
                    {
                        // Progress is forced to 100 before the final check, and the last success
                        // key picks the card to check; an empty success list makes the index
                        // throw, which the catch turns into an ExceptionIn result.
                        OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
                        ResultData tmp= CheckScannerIsFreeOne(_successData[_successData.Count - 1]);
                        if (tmp.ReplyPackageResult!=ReplyPackageResult.Success)
                        {
                            _resultData = tmp;
                            _uploadEvent.Set();
                            return;
                        }
                        _resultData = new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.Success,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！"
                        };
                        _uploadReturnFlag = true;
                        _uploadEvent.Set();
                    }
                }
                else
                {
                    // The parser's own result is passed on and _uploadReturnFlag is left as it
                    // was.
                    _resultData = resultData;
                    _uploadEvent.Set();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a key the scanner check cannot parse, ends here; the
                // event is set before the error is logged.
                _resultData = new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                _uploadEvent.Set();
                SystemLogCtrl.Error(ex.Message);
            }
        }

        #region 后续二合一 现写为两个方法 智能寄存器一次增加方法
        /// <summary>
        /// 解析失败原因
        /// </summary>
        /// <returns>失败原因</returns>
        private string GetFailedWhy()
        {
            // Joins each failed key with its note and a full-width exclamation mark; keys k1 and
            // k2 with notes n1 and n2 give k1n1！k2n2！. It expects a non-null failure dictionary.
            string failedWhy = string.Empty;
            List<string> keys = _failDataDictionary.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                failedWhy += keys[i] + _failDataDictionary[keys[i]].Notes + "！";
            }
            return failedWhy;
        }

        /// <summary>
        /// 检查扫描板是否空闲
        /// </summary>
        /// <param name="scanBoardKey"></param>
        /// <returns>执行结果</returns>
        private ResultData CheckScannerIsFreeOne(string scanBoardKey)
        {
            // The key needs at least four dash-separated parts, and parts 1 to 3 become sender,
            // port and connect index; a key a-2-0-15 gives sender 2, port 0, connect 15.
            // Non-numeric parts or byte parts over 255 make the conversion throw.
            string[] key = scanBoardKey.Split(new char[] { '-' });
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            info.SenderIndex = System.Convert.ToByte(key[1]);
            info.PortIndex = System.Convert.ToByte(key[2]);
            info.ConnectIndex = System.Convert.ToUInt16(key[3]);
            ResultData resultData = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, info, 60000, 100, 500);
            // The half-second pause runs whatever the check returned.
            Thread.Sleep(500);
            return resultData;
        }

        #endregion
    }
}
