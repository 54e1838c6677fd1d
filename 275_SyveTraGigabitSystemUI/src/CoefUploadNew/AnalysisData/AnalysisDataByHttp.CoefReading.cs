using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SyveTra.GigabitSystem.UI;
using Nova.Lct.Framework;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Config;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;


namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
    /// <summary>
    /// 所有套数箱体系数解析并发送(HTTP下载)
    /// </summary>
    internal partial class AnalysisDataByHttp
    {
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.cs holds fuller
        private ISingleCoefUploadImp _uploadTypeImp = null;
        private byte _nowUploadIndexForCompsite = 0;
        private string _commPort = string.Empty;
        private ISingleCoefCompressStrategy _compressStrategy = null;

        /// <summary>
        /// 为了报文压缩节约时间，将需要发送的数据分批发送
        /// </summary>
        private int everyLength = string.IsNullOrEmpty(Config.GetSetting("EveryScanBdCount")) ? 10 : int.Parse(Config.GetSetting("EveryScanBdCount"));
        private bool _result = false;
        private bool _resultPackage = true;
        private bool _resultEncapsulation = true;
        private bool _isDispose = false;
        private string _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";
        private bool _isStopped = false;

        private ThreadCoefDissectionAndAssemble _threadCoefDissectionAndAssemble = new ThreadCoefDissectionAndAssemble();
        private ThreadCoefStoreToFile _threadCoefStoreToFile = new ThreadCoefStoreToFile();
        private ThreadHttpRequest _threadHttpRequest = new ThreadHttpRequest();
#endif


        /// <summary>
        /// 构造映射流程解析并上传
        /// </summary>
        internal AnalysisDataByHttp()
        {
            return;
        }

        /// <summary>
        /// 构造数据解析并上传
        /// </summary>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.cs holds fuller
        internal AnalysisDataByHttp(ISingleCoefUploadImp uploadTypeImp, ISingleCoefCompressStrategy compressStrategy, string commPort, byte nowUploadIndexForCompsite)
        {
            _uploadTypeImp = uploadTypeImp;
            _compressStrategy = compressStrategy;
            _commPort = commPort;
            _nowUploadIndexForCompsite = nowUploadIndexForCompsite;

            ThreadInitialization();
        }


        // 事件声明
        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
#endif
        // 事件处理方法
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // 如果事件等于null则代表没有任何的绑定方法注册在事件里面
            if (CoefUploadPercentChanged != null)
            {
                // 调用所有注册在此事件中的方法
                CoefUploadPercentChanged(sender, e);
            }
        }


        #region 线程

        /// <summary>
        /// The stages are chained before each thread starts, so every stage already has its
        /// successor when work arrives. The order of the three starts follows the pipeline order.
        /// </summary>
        private void ThreadInitialization()
        {
            // 双绞线3.0系数解析过程
            // 1、ThreadCoefDissectionAndAssemble解析系数并组装，ThreadCoefDissectionAndAssemble赋值给ThreadCoefStoreToFile；触发FileStreamEvent 事件
            // 2、ThreadCoefStoreToFile获取系数流并压缩存储，ThreadCoefStoreToFile赋值给ThreadHttpRequest；触发ProtocolPackageResultChanged事件
            // 3、ThreadHttpRequest获取文件的路径，并发起http请求发送数据；触发HttpRequestResultChanged事件

            _threadCoefDissectionAndAssemble.CoefStoreToFile = _threadCoefStoreToFile;
            _threadCoefDissectionAndAssemble.ProtocolEncapsulationResultChanged += new ProtocolEncapsulationResultChangedEventHandler(ProtocolEncapsulationResult);
            _threadCoefDissectionAndAssemble.Start();

            _threadCoefStoreToFile.HttpRequest = _threadHttpRequest;
            _threadCoefStoreToFile.ProtocolPackageResultChanged += new ProtocolPackageResultChangedEventHandler(ProtocolPackageResult);
            _threadCoefStoreToFile.Start();

            _threadHttpRequest.HttpRequestResultChanged += new HttpRequestResultChangedEventHandler(HttpRequestResult);
            _threadHttpRequest.Start();
        }

        /// <summary>
        /// This only disposes the stage objects and marks the instance disposed. Handlers stay
        /// attached until ThreadStop runs.
        /// </summary>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.cs holds fuller
        private void Dispose()
        {
            _isDispose = true;
            if (_threadCoefDissectionAndAssemble != null)
            {
                _threadCoefDissectionAndAssemble.Dispose();
            }
            if (_threadCoefStoreToFile != null)
            {
                _threadCoefStoreToFile.Dispose();
            }
            if (_threadHttpRequest != null)
            {
                _threadHttpRequest.Dispose();
            }
        }

        /// <summary>
        /// The handlers are removed with new delegate instances. This still detaches them, because
        /// C# delegates compare equal by target and method. The fields are nulled so a second call
        /// skips all stages.
        /// </summary>
        private void ThreadStop()
        {
            if (!_isDispose)
            {
                Dispose();
            }
            if (_threadCoefDissectionAndAssemble != null)
            {
                _threadCoefDissectionAndAssemble.ProtocolEncapsulationResultChanged -= new ProtocolEncapsulationResultChangedEventHandler(ProtocolEncapsulationResult);
                _threadCoefDissectionAndAssemble.Stop();
                _threadCoefDissectionAndAssemble = null;
            }
            if (_threadCoefStoreToFile != null)
            {
                _threadCoefStoreToFile.ProtocolPackageResultChanged -= new ProtocolPackageResultChangedEventHandler(ProtocolPackageResult);
                _threadCoefStoreToFile.Stop();
                _threadCoefStoreToFile = null;
            }
            if (_threadHttpRequest != null)
            {
                _threadHttpRequest.HttpRequestResultChanged -= new HttpRequestResultChangedEventHandler(HttpRequestResult);
                _threadHttpRequest.Stop();
                _threadHttpRequest = null;
            }
        }

        /// <summary>
        /// Only the first failure is kept, so the message names the earliest failing stage. Later
        /// successes never clear the flag within one call.
        /// </summary>
        private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationResultChangedEventArgs args)
        {
            // 只取第一次返回的结果
            if ((!args.ResultData && _resultEncapsulation))
            {
                _resultEncapsulation = false;
                _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientCuttingFailed") + "》！";
            }
        }

        /// <summary>
        /// This works like the encapsulation handler: the first packaging failure sets the flag and
        /// overwrites the message.
        /// </summary>
        private void ProtocolPackageResult(object sender, ProtocolPackageResultChangedEventArgs args)
        {
            if (!args.ResultData && _resultPackage)
            {
                _resultPackage = false;
                _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientAssemblyFailed") + "》！";
            }
        }

        /// <summary>
        /// Every HTTP report overwrites _result, so the outcome reflects the last request reported
        /// before the result check.
        /// </summary>
        private void HttpRequestResult(object sender, HttpRequestResultChangedEventArgs args)
        {
            if (args.ResultData)
            {
                _result = true;
            }
            else
            {
                _result = false;
                _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("HttpRequestFailed") + "》！";
            }
        }
#endif
        #endregion


        /// <summary>
        /// 数据解析 服务器-Http-装置
        /// </summary>
        internal bool AnalysisData(List<SelectedAreaCoefs> selectedAreaCoefsList, int baseAddr, int singlePointByteLength, CoefType2 coefType, ushort screenX, ushort screenY, out ResultData resultData)
        {
            resultData = null;
            try
            {
                // The flags are reset on every call. Failure flags start true and the HTTP result
                // starts false, so success needs at least one successful HTTP report.
                _isDispose = false;
                _result = false;
                _resultHttp = true;
                _resultPackage = true;
                _resultEncapsulation = true;                
                //三色系数下载时，要分批解析系数 否则数据太大，传输存在问题--- 分为MaxCount批，每批下载everyCount个箱体系数

                var MaxCount = selectedAreaCoefsList.Count % everyLength == 0 ? selectedAreaCoefsList.Count / everyLength : selectedAreaCoefsList.Count / everyLength + 1;
                // everyCount keeps the configured batch size. Each reader loop recomputes it for
                // the last batch only, so earlier batches always take everyLength areas.
                var everyCount = everyLength;
                // With a single batch, everyLength is set to the list size. The field keeps this
                // new value for any later call on the same instance.
                if (MaxCount == 1)
                {
                    everyLength = selectedAreaCoefsList.Count;
                }

                bool isOk = false;
                if (coefType == CoefType2.BrightDarkLineFix)
                {
                    isOk = GetCoefBrightDarkLineFile(selectedAreaCoefsList, baseAddr, singlePointByteLength, screenX, screenY, MaxCount, everyCount, out resultData);
                }
                else
                {
                    if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                    {
                        isOk = GetCoefOtherByDatabase(selectedAreaCoefsList, baseAddr, singlePointByteLength, coefType, screenX, screenY, MaxCount, everyCount, out resultData);
                    }
                    else
                    {
                        isOk = GetCoefOtherByFile(selectedAreaCoefsList, baseAddr, singlePointByteLength, coefType, screenX, screenY, MaxCount, everyCount, out resultData);
                    }
                }

                // A reader failure already fills resultData, for example for a cancel, empty
                // coefficients or a database exception, so it is returned unchanged.
                if (!isOk)
                {
                    ThreadStop();
                    return false;
                }
                // The worker threads are disposed before the result flags are read. ThreadStop
                // then only detaches the handlers and stops the threads, because _isDispose is
                // already true.
                Dispose();

                // Success requires the HTTP stage to have reported success last and neither
                // earlier stage to have reported a failure.
                if (_result && _resultPackage && _resultEncapsulation)
                {
                    ThreadStop();
                    return true;
                }
                else
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = _resultMsg,
                    };
                    ThreadStop();
                    return false;
                }
            }
            catch (Exception ex)
            {
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")",
                };
                SystemLogCtrl.Error(ex.Message);
                ThreadStop();
                return false;
            }
        }


        /// <summary>
        /// 现关闭 界面上面有停止按钮 临时处理方案
        /// </summary>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.cs holds fuller
        internal void Stop()
        {
            _isStopped = true;
        }
#endif


        #region 读取系数并发送

        /// <summary>
        /// 明暗线读取文件并发送
        /// </summary>
        /// <param name="selectedAreaCoefsList"></param>
        /// <param name="baseAddr"></param>
        /// <param name="singlePointByteLength"></param>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <param name="MaxCount"></param>
        /// <param name="everyCount"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private bool GetCoefBrightDarkLineFile(List<SelectedAreaCoefs> selectedAreaCoefsList, int baseAddr, int singlePointByteLength, ushort screenX, ushort screenY, int MaxCount, int everyCount, out ResultData resultData)
        {
            resultData = null;
            BrightDarkLineFileOperate.CoefFileOperate coefBrightDarkLineFile = new BrightDarkLineFileOperate.CoefFileOperate();

            ushort[] coefArray = null;

            bool IsGroupLstPackage = false;
            bool IsLstPackage = false;

            bool result = true;

            // Areas are processed in batch order. The absolute index is i * everyLength + j, which
            // relies on every batch except the last being exactly everyLength long.
            for (int i = 0; i < MaxCount; i++)
            {
                if (i == MaxCount - 1)
                {
                    everyCount = selectedAreaCoefsList.Count - i * everyLength;
                }

                for (int j = 0; j < everyCount; j++)
                {
                    if (_isStopped)
                    {
                        resultData = new ResultData()
                         {
                             ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                             ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                         };
                        return false;
                    }


                    SelectedAreaCoefs selectedAreaCoefs = selectedAreaCoefsList[i * everyLength + j];
                    // A database source and a file source read the same absolute rectangle through
                    // different readers. The position adds the rectangle, the cabinet position and
                    // the screen origin.
                    if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                    {
                        coefBrightDarkLineFile.ReadCoefFromFile(CorrectionGlobal.FilePath, (selectedAreaCoefs.SelectedRectInScanBd.X + selectedAreaCoefs.SelectedSbPosInScreen.X + screenX), (selectedAreaCoefs.SelectedRectInScanBd.Y + selectedAreaCoefs.SelectedSbPosInScreen.Y + screenY), selectedAreaCoefs.SelectedRectInScanBd.Width, selectedAreaCoefs.SelectedRectInScanBd.Height, out coefArray);
                    }
                    else
                    {
                        coefBrightDarkLineFile.ReadAreaCoefFromFile(CorrectionGlobal.FilePath, (selectedAreaCoefs.SelectedRectInScanBd.X + selectedAreaCoefs.SelectedSbPosInScreen.X + screenX), (selectedAreaCoefs.SelectedRectInScanBd.Y + selectedAreaCoefs.SelectedSbPosInScreen.Y + screenY), selectedAreaCoefs.SelectedRectInScanBd.Width, selectedAreaCoefs.SelectedRectInScanBd.Height, out coefArray);
                    }

                    // The group-last flag marks the end of each batch, and the last flag is set
                    // only on the final area of the final batch.
                    IsGroupLstPackage = (j == everyCount - 1);
                    IsLstPackage = (i == MaxCount - 1) && IsGroupLstPackage;
                    // Progress is the share of areas already done, taken before this one. For
                    // example, index 12 of 25 gives 48, so 100 is never reported here.
                    int percent = (int)(((i * everyLength + j) * 1f) / selectedAreaCoefsList.Count * 100f);
                    result = rotocolEncapsulationEnqueueTask(selectedAreaCoefsList[i * everyLength + j], baseAddr, coefArray, singlePointByteLength, percent, IsGroupLstPackage, IsLstPackage, out resultData);
                    if (!result)
                    {
                        return false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 双绞线下载文件并发送
        /// </summary>
        /// <param name="selectedAreaCoefsList"></param>
        /// <param name="baseAddr"></param>
        /// <param name="singlePointByteLength"></param>
        /// <param name="coefType"></param>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <param name="MaxCount"></param>
        /// <param name="everyCount"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private bool GetCoefOtherByDatabase(List<SelectedAreaCoefs> selectedAreaCoefsList, int baseAddr, int singlePointByteLength, CoefType2 coefType, ushort screenX, ushort screenY, int MaxCount, int everyCount, out ResultData resultData)
        {
            resultData = null;
            MultiLayerCorrectionFileOperate.CoefFileOperate multiCoefFile = new MultiLayerCorrectionFileOperate.CoefFileOperate();

            try
            {
                ushort[] coefArray = null;
                short[] shortCoefArray = null;


                bool IsGroupLstPackage = false;
                bool IsLstPackage = false;

                bool result = true;

                // The database is closed on every exit path below, including a failed enqueue, an
                // exception and a cancel.
                multiCoefFile.OpenDataBase(CorrectionGlobal.FilePath);

                int curScreenWidth = 0; // 当前屏宽度
                int curScreenHeight = 0; // 当前屏高度
                int version = 0; // 当前屏版本号
                int cupOrCabinet = 0; // 当前屏系数类型
                multiCoefFile.ReadScreenInfo(out curScreenWidth, out curScreenHeight, out version, out cupOrCabinet);

                //选择的矩形区域是否跨箱体了。记录第一个点的位置
                Point point1 = CorrectionGlobal.IsRegionalUpload
                    ? new Point(selectedAreaCoefsList[0].SelectedSbPosInScreen.X + selectedAreaCoefsList[0].SelectedRectInScanBd.X, selectedAreaCoefsList[0].SelectedSbPosInScreen.Y + selectedAreaCoefsList[0].SelectedRectInScanBd.Y)
                    : new Point(0, 0);

                for (int i = 0; i < MaxCount; i++)
                {
                    if (i == MaxCount - 1)
                    {
                        everyCount = selectedAreaCoefsList.Count - i * everyLength;
                    }

                    for (int j = 0; j < everyCount; j++)
                    {
                        if (_isStopped)
                        {
                            resultData = new ResultData()
                             {
                                 ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                                 ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                             };
                            multiCoefFile.CloseDataBase();
                            return false;
                        }

                        SelectedAreaCoefs selectedAreaCoefs = selectedAreaCoefsList[i * everyLength + j];
                        long pixelXPosInScreen = selectedAreaCoefs.SelectedRectInScanBd.X + selectedAreaCoefs.SelectedSbPosInScreen.X - point1.X;
                        long pixelYPosInScreen = selectedAreaCoefs.SelectedRectInScanBd.Y + selectedAreaCoefs.SelectedSbPosInScreen.Y - point1.Y;
                        long width = selectedAreaCoefs.SelectedRectInScanBd.Width;
                        long height = selectedAreaCoefs.SelectedRectInScanBd.Height;

                        if (coefType == CoefType2.CommonCorrection)
                        {
                            // Version 1 reads by screen position. Other versions read the whole
                            // cabinet from 0,0 by CabinetID, where the last argument 0 selects
                            // common coefficients and 1 selects low-gray coefficients.
                            if (version == 1)
                            {
                                multiCoefFile.ReadCommonCoefsFromFile_Screen(pixelXPosInScreen, pixelYPosInScreen, width, height, out shortCoefArray);
                            }
                            else
                            {
                                multiCoefFile.ReadCommonCoefsFromFile_Cabinet(0, 0, width, height, out shortCoefArray, CorrectionGlobal.CabinetID, 0);
                            }
                            // short 转ushort
                            coefArray = shortCoefArray == null ? null : Array.ConvertAll(shortCoefArray, CommonHelper.ShortSwitchToUshort);
                        }
                        else if (coefType == CoefType2.MultiLayerBrightCorrection)
                        {
                            int[] widths;
                            byte[] grays;
                            byte[] coefs;
                            // Only the coefficient bytes are used. The widths and grays outputs
                            // are read but ignored.
                            multiCoefFile.ReadMultiLayerCoefsFromFile(pixelXPosInScreen, pixelYPosInScreen, width, height, out widths, out grays, out coefs);
                            coefArray = coefs != null ? CommonHelper.ByteArrayToUshortArray(coefs) : null;
                        }
                        else if (coefType == CoefType2.LowLumCorrection)
                        {
                            if (version == 1)
                            {
                                multiCoefFile.ReadLowGrayCoefsFromFile(pixelXPosInScreen, pixelYPosInScreen, width, height, out shortCoefArray);
                            }
                            else
                            {
                                multiCoefFile.ReadCommonCoefsFromFile_Cabinet(0, 0, width, height, out shortCoefArray, CorrectionGlobal.CabinetID, 1);
                            }
                            //short 转ushort
                            coefArray = shortCoefArray == null ? null : Array.ConvertAll(shortCoefArray, CommonHelper.ShortSwitchToUshort);
                        }

                        IsGroupLstPackage = (j == everyCount - 1);
                        IsLstPackage = (i == MaxCount - 1) && IsGroupLstPackage;
                        int percent = (int)(((i * everyLength + j) * 1f) / selectedAreaCoefsList.Count * 100f);
                        result = rotocolEncapsulationEnqueueTask(selectedAreaCoefsList[i * everyLength + j], baseAddr, coefArray, singlePointByteLength, percent, IsGroupLstPackage, IsLstPackage, out resultData);
                        if (!result)
                        {
                            multiCoefFile.CloseDataBase();
                            return false;
                        }
                    }
                }
                multiCoefFile.CloseDataBase();
                return result;
            }
            catch (Exception ex)
            {
                multiCoefFile.CloseDataBase();
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")",
                };
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 双绞线下载文件并发送
        /// </summary>
        /// <param name="selectedAreaCoefsList"></param>
        /// <param name="baseAddr"></param>
        /// <param name="singlePointByteLength"></param>
        /// <param name="coefType"></param>
        /// <param name="screenX"></param>
        /// <param name="screenY"></param>
        /// <param name="MaxCount"></param>
        /// <param name="everyCount"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private bool GetCoefOtherByFile(List<SelectedAreaCoefs> selectedAreaCoefsList, int baseAddr, int singlePointByteLength, CoefType2 coefType, ushort screenX, ushort screenY, int MaxCount, int everyCount, out ResultData resultData)
        {
            resultData = null;
            ushort[] coefArray = null;
            bool IsGroupLstPackage = false;
            bool IsLstPackage = false;
            bool result = true;

            // The file stays open across all batches and is released by the using block on every
            // return, including a cancel.
            using (FileStream loadStream = File.Open(CorrectionGlobal.FilePath, FileMode.Open, FileAccess.Read))
            {
                if (coefType == CoefType2.MultiLayerBrightCorrection)
                {
                    // 读取多层亮色度头文件
                    MultiLayerAreaCoefFileHeader mulLayerAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(loadStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
                    // The layer count from the header sets the bytes per pixel as layers * 32 / 8.
                    // For example, 3 layers give 12 bytes per pixel.
                    int correctionLayerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(mulLayerAreaCoefFileHeader.GrayScaleList);

                    for (int i = 0; i < MaxCount; i++)
                    {
                        if (i == MaxCount - 1)
                        {
                            everyCount = selectedAreaCoefsList.Count - i * everyLength;
                        }

                        for (int j = 0; j < everyCount; j++)
                        {
                            if (_isStopped)
                            {
                                resultData = new ResultData()
                                 {
                                     ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                                     ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                                 };
                                return false;
                            }

                            // A new buffer is used per area, so coefficients never carry over
                            // between areas. Row reads append into it in row order.
                            Lazy<List<ushort>> buffer = new Lazy<List<ushort>>();
                            long pixelXPosInScreen = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.X + selectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.X + screenX;
                            long pixelYPosInScreen = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Y + selectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.Y + screenY;
                            long width = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Width;
                            long height = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Height;
                            // offset = (pixelCol宽 * (从屏起始坐标到当前行前一行的每列固定格式系数的宽度) + (从屏起始坐标到当前坐标的总列数)) * 每个通道的字节数
                            int offset = (int)(((mulLayerAreaCoefFileHeader.PixelArea.EndPixelCol - mulLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1) * (pixelYPosInScreen - mulLayerAreaCoefFileHeader.PixelArea.BegPixelRow) + (pixelXPosInScreen - mulLayerAreaCoefFileHeader.PixelArea.BegPixelCol))) * (correctionLayerCount * 32 / 8);

                            // When the area spans the full file width, its rows are contiguous and
                            // one read covers width * height pixels. Otherwise each row is read
                            // separately with k as the row index.
                            if (width == mulLayerAreaCoefFileHeader.PixelArea.EndPixelCol - mulLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1)
                            {
                                CorrectionGlobal.ReadAuxWrapper(loadStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), offset, width, width * height, ref buffer, correctionLayerCount * 32 / 8, true, 0);
                            }
                            else
                            {
                                for (int k = 0; k < height; k++)
                                {
                                    CorrectionGlobal.ReadAuxWrapper(loadStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), offset, (mulLayerAreaCoefFileHeader.PixelArea.EndPixelCol - mulLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1), width, ref buffer, correctionLayerCount * 32 / 8, true, k);
                                }
                            }

                            coefArray = buffer.Value.ToArray();
                            IsGroupLstPackage = (j == everyCount - 1);
                            IsLstPackage = (i == MaxCount - 1) && IsGroupLstPackage;
                            int percent = (int)(((i * everyLength + j) * 1f) / selectedAreaCoefsList.Count * 100f);
                            result = rotocolEncapsulationEnqueueTask(selectedAreaCoefsList[i * everyLength + j], baseAddr, coefArray, singlePointByteLength, percent, IsGroupLstPackage, IsLstPackage, out resultData);
                            if (!result)
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    PixelArea2 pixelArea2;
                    // 读取头文件和整体区域的信息
                    CorrectionGlobal.GetPixelArea(loadStream, out pixelArea2);

                    // The non-multi-layer file uses 18 bytes per pixel, or 8 for
                    // BlueWhiteCorrection.
                    int ddd = 18;
                    //归零系数区分
                    if (coefType == CoefType2.BlueWhiteCorrection)
                    {
                        ddd = 8;
                    }

                    for (int i = 0; i < MaxCount; i++)
                    {
                        if (i == MaxCount - 1)
                        {
                            everyCount = selectedAreaCoefsList.Count - i * everyLength;
                        }

                        for (int j = 0; j < everyCount; j++)
                        {
                            if (_isStopped)
                            {
                                resultData = new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                                };
                                return false;
                            }

                            Lazy<List<ushort>> buffer = new Lazy<List<ushort>>();
                            long pixelXPosInScreen = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.X + selectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.X + screenX;
                            long pixelYPosInScreen = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Y + selectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.Y + screenY;
                            long width = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Width;
                            long height = selectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Height;
                            // For example, with a pixel area of columns 0 to 99, row 2, column 4
                            // and 18 bytes per pixel, the offset is (100 * 2 + 4) * 18 = 3672.
                            int offset = (int)((pixelArea2.EndPixelCol - pixelArea2.BegPixelCol + 1) * (pixelYPosInScreen - pixelArea2.BegPixelRow) + (pixelXPosInScreen - pixelArea2.BegPixelCol)) * ddd;

                            // A full-width area is read in one block, and any narrower area is
                            // read one row at a time with the full row stride.
                            if (width == pixelArea2.EndPixelCol - pixelArea2.BegPixelCol + 1)
                            {
                                CorrectionGlobal.ReadAuxWrapper(loadStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), offset, width, width * height, ref buffer, ddd, false, 0);
                            }
                            else
                            {
                                for (int k = 0; k < height; k++)
                                {
                                    CorrectionGlobal.ReadAuxWrapper(loadStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), offset, (pixelArea2.EndPixelCol - pixelArea2.BegPixelCol + 1), width, ref buffer, ddd, false, k);
                                }
                            }

                            coefArray = buffer.Value.ToArray();
                            IsGroupLstPackage = (j == everyCount - 1);
                            IsLstPackage = (i == MaxCount - 1) && IsGroupLstPackage;
                            int percent = (int)(((i * everyLength + j) * 1f) / selectedAreaCoefsList.Count * 100f);
                            result = rotocolEncapsulationEnqueueTask(selectedAreaCoefsList[i * everyLength + j], baseAddr, coefArray, singlePointByteLength, percent, IsGroupLstPackage, IsLstPackage, out resultData);
                            if (!result)
                            {
                                return false;
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// 线程对象入队步骤1
        /// </summary>
        /// <param name="selectedAreaCoef"></param>
        /// <param name="coefArray"></param>
        /// <param name="singlePointByteLength"></param>
        /// <param name="percent"></param>
        /// <param name="isLstPackage"></param>
        /// <returns></returns>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.cs holds fuller
        private bool rotocolEncapsulationEnqueueTask(SelectedAreaCoefs selectedAreaCoef, int baseAddr, ushort[] coefArray, int singlePointByteLength, int percent, bool isGroupLstPackage, bool isLstPackage, out ResultData resultData)
        {
            // resultData is never null on return from here. On success it is an empty ResultData
            // that callers overwrite or ignore.
            resultData = new ResultData();
            // Step1：系数不处理
            if (coefArray == null || coefArray.Length == 0)
            {
                ResultData data = new ResultData();
                data.ReplyPackageResult = ReplyPackageResult.Failed;
                data.ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！<<" +
                    Frm_CorrectionConfig.GetLanguageInfo("CoefficientIsNull") + ">>" + 
                    String.Format("({0}-{1}-{2})",selectedAreaCoef.ScanBdInfo.SenderIndex,selectedAreaCoef.ScanBdInfo.PortIndex,selectedAreaCoef.ScanBdInfo.ConnectIndex);
                resultData = data;
                return false;
            }

            // Step2：单箱体系数入队步骤1解析系数及组装幀
            _threadCoefDissectionAndAssemble.EnqueueTask(new QueueCorrectionCofeOriginal(_commPort, selectedAreaCoef.ScanBdInfo.SenderIndex, selectedAreaCoef.ScanBdInfo.PortIndex, selectedAreaCoef.ScanBdInfo.ConnectIndex, baseAddr, _uploadTypeImp.CoefTransformHandle(_compressStrategy, coefArray, _nowUploadIndexForCompsite), selectedAreaCoef.ScanBdInfo.Width, selectedAreaCoef.ScanBdInfo.Height, selectedAreaCoef.SelectedRectInScanBd, singlePointByteLength, isGroupLstPackage, isLstPackage));

            // 消息处理
            OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(percent));
            return true;
        }
#endif

        #endregion

    }
}
