using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Runtime.InteropServices;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
    /// <summary>
    /// 系数解析
    /// </summary>
    partial class AnalysisDataByMcu
    {
        ///<summary>
        /// 选中区域的系数
        ///</summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        internal Dictionary<string, QueueCorrectionCofeOriginal> FailDataDictionary = null;

        ///<summary>
        /// 上传的系数
        ///</summary>
        internal List<string> SuccessData = null;
#endif

        #region 属性

        /// <summary>
        /// 单点系数上传策略
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        internal ISingleCoefUploadStrategy UploadStrategy { get; set; } = null;

        /// <summary>
        /// 底层系数上传
        /// </summary>
        internal BaseSingleCoefUpload BaseCoefUpload { get; set; } = null;

        /// <summary>
        /// 上传底层多态接口
        /// </summary>
        internal ISingleCoefUploadImp UploadTypeImp { get; set; } = null;
#endif

        #endregion
        #region 内部变量

        /// <summary>
        /// 当前上传索引
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        private byte _nowUploadIndexForCompsite = 0;

        /// <summary>
        /// 通讯端口
        /// </summary>
        private string _commPort = string.Empty;

        /// <summary>
        /// Divisor-like count passed to the sender thread; the constructor turns 0 into 1, so this
        /// is never zero after construction.
        /// </summary>
        private int _scanBoardCount = 1;

        ///<summary>
        /// 单卡系数压缩策略
        ///</summary>
        private ISingleCoefCompressStrategy _compressStrategy = null;

        /// <summary>
        /// 服务端代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 上传结果
        /// </summary>
        private bool _result = false;

        /// <summary>
        /// DLL是否已经销毁
        /// </summary>
        private bool _isDispose = false;

        /// <summary>
        /// 结果信息
        /// </summary>
        private string _resultMsg = string.Empty + Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";
#endif

        #endregion

        #region 多线程解析系数

        /// <summary>
        /// 数据解析线程信号
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        private AutoResetEvent _analysisDataEvent = new AutoResetEvent(false);

        /// <summary>
        /// 停止线程信号
        /// </summary>
        private volatile bool _isStopped = false;

        /// <summary>
        /// 线程将系数通过Mars协议发送出去
        /// </summary>
        private ThreadCoefSendByMars _threadCoefSendByMars = new ThreadCoefSendByMars();
#endif
        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves the compress strategy, port and proxy unset; only the parameterised constructor
        /// prepares an instance for AnalysisData.
        /// </summary>
        internal AnalysisDataByMcu()
        {
        }

        /// <param name="compressStrategy">系数压缩策略</param>
        /// <param name="commPort">通讯端口</param>
        /// <param name="nowUploadIndexForCompsite">当前上传索引</param>
        /// <param name="serverProxy">服务端代理</param>
        internal AnalysisDataByMcu(
            ISingleCoefCompressStrategy compressStrategy,           
            string commPort,
            byte nowUploadIndexForCompsite,
            ILCTServerBaseProxy serverProxy,
            int scanBoardCount)
        {         
            _compressStrategy = compressStrategy;
            _commPort = commPort;
            _nowUploadIndexForCompsite = nowUploadIndexForCompsite;
            _serverProxy = serverProxy;
            // A scan board count of 0 is replaced by 1 so the sender thread always gets at least
            // one board.
            _scanBoardCount = scanBoardCount == 0 ? 1 : scanBoardCount;
        }
        #endregion

        /// <summary>
        /// Raised from the sender thread, not the UI thread; handlers that touch controls must
        /// marshal back themselves.
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
#endif

        #region 初始化

        /// <summary>
        /// 线程初始化
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        internal void ThreadInitialization()
        {
            // Subscribe before Start so a result raised by the sender thread is never missed.
            _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged += new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);
            _threadCoefSendByMars.CoefUploadPercentChanged += OnCoefUploadPercentChanged;

            // The upload strategy properties must be assigned before this call, because they are
            // copied into the sender thread here and later changes are not passed on.
            _threadCoefSendByMars.ServerProxy = _serverProxy;
            _threadCoefSendByMars.UploadStrategy = UploadStrategy;
            _threadCoefSendByMars.UploadTypeImp = UploadTypeImp;
            _threadCoefSendByMars.BaseCoefUpload = BaseCoefUpload;
            _threadCoefSendByMars.Index = 0;
            _threadCoefSendByMars.ScanBoardCount = _scanBoardCount;
            // Must run before AnalysisData, since the enqueue step uses this sender thread and
            // ThreadStop later sets it to null.
            _threadCoefSendByMars.Start();
        }

        /// <summary>
        /// 销毁DLL
        /// </summary>
        private void Dispose()
        {
            // Set first so ThreadStop does not dispose a second time.
            _isDispose = true;

            if (_threadCoefSendByMars != null)
            {
                _threadCoefSendByMars.Dispose();
            }
        }
#endif
        //结束此次上传
        private void ThreadStop()
        {
            // Dispose may already have run after enqueueing; the flag keeps the sender from being
            // disposed twice.
            if (!_isDispose)
            {
                //执行Dispose
                Dispose();
            }
            if (_threadCoefSendByMars != null)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in ThreadInitialization.
                _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged -= new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);
                _threadCoefSendByMars.CoefUploadPercentChanged -= OnCoefUploadPercentChanged;
                _threadCoefSendByMars.Stop();
                // After this the instance cannot upload again; a new AnalysisDataByMcu is needed
                // for the next upload.
                _threadCoefSendByMars = null;
            }
        }

        /// <summary>
        /// 通过Mars协议封包解析成功返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs args)
        {
            // Runs on the sender thread. The fields are written before Set so the waiting thread
            // reads them after WaitOne returns.
            if (args.ResultData)
            {
                _result = true;
                // On success the failed packages are kept so they can be handed to CoefResume for
                // resending.
                FailDataDictionary = args.FailData;
                SuccessData = args.SuccessData;
                
            }
            else
            {
                _resultMsg = string.Empty
                    + Frm_CorrectionConfig.GetLanguageInfo("Upload")
                    + Frm_CorrectionConfig.GetLanguageInfo("Failure")
                    + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientSendFailed") + "》！";
            }

            // Signalled on both success and failure; a result that arrives after the wait has
            // timed out stays in the auto-reset event.
            _analysisDataEvent.Set();
        }
        #endregion

        /// <summary>
        /// 解析系数
        /// </summary>
        /// <returns>解析成功还是失败</returns>
        internal bool AnalysisData(
            List<SelectedAreaCoefs> selectedAreaCoefsList,         
            int baseAddr,
            int singlePointByteLength,
            CoefType2 coefType,
            ushort screenX,
            ushort screenY,
            out ResultData resultData)
        {

            // Stays null on success; callers must check the return value before using resultData.
            resultData = null;

            try
            {
                // Reset on every call so a result from an earlier run is not reported again.
                _isDispose = false;
                _result = false;

                bool isSuccess = false;

                // Bright/dark line fixes come from their own file format whatever the data source
                // is; every other type picks database or area file.
                if (coefType == CoefType2.BrightDarkLineFix)
                {
                    isSuccess = GetCoefBrightDarkLineFile(selectedAreaCoefsList, baseAddr, singlePointByteLength, screenX, screenY, out resultData);
                }
                else
                {
                    if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                    {
                        isSuccess = GetCoefOtherByDatabase(selectedAreaCoefsList, baseAddr, singlePointByteLength, coefType, screenX, screenY, out resultData);
                    }
                    else
                    {
                        isSuccess = GetCoefOtherByFile(selectedAreaCoefsList, baseAddr, singlePointByteLength, coefType, screenX, screenY, out resultData);
                    }
                }

                if (!isSuccess)
                {
                    // On a read or enqueue failure resultData is already filled in by the reader,
                    // and the sender is torn down without waiting.
                    ThreadStop();
                    return false;
                }
                //执行Dispose
                Dispose();

                // CoefUploadMaxWaitTime is in seconds; for example 60 gives a 60000 ms wait. A
                // missing or non-numeric setting throws and ends in the catch block.
                if (!_analysisDataEvent.WaitOne(Convert.ToInt32(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefUploadMaxWaitTime")) * 1000))
                {
                    // A timeout is reported as CorrectionCoefAlreadyExist, not as Error, so
                    // callers that tell the two apart see it under that code.
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCoefAlreadyExist,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！"
                    };
                    ThreadStop();
                    return false;
                }

                if (_result)
                {
                    ThreadStop();
                    return true;
                }
                else
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Failed,
                        ResultMsg = _resultMsg
                    };
                    ThreadStop();
                    return false;
                }
            }


            catch (Exception e)
            {
                // Only the message is logged; the stack trace is not kept.
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(e.Message);
                ThreadStop();
                return false;
            }
        }

        /// <summary>
        /// 调整中停止上传
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.cs holds fuller
        internal void Stop()
        {
            // Checked only between areas in the reader loops, so the area being read finishes
            // before the upload is cancelled.
            _isStopped = true;
        }
#endif

        /// <summary>
        /// Reads each selected area at absolute screen coordinates: the rectangle inside the scan
        /// board, plus the board's position on the screen, plus the screen offset.
        /// </summary>
        private bool GetCoefBrightDarkLineFile(List<SelectedAreaCoefs> selectedAreaCoefsList,
            int baseAddr,
            int singlePointByteLength,
            ushort screenX,
            ushort screenY,
            out ResultData resultData)
        {
            resultData = null;
            BrightDarkLineFileOperate.CoefFileOperate brightDarkLineFileOperate = new BrightDarkLineFileOperate.CoefFileOperate();

            ushort[] ushortSelectedAreaCoefArray = null;

            // Always false here; only the last package of the whole list is marked.
            bool isGroupLstPackage = false;
            bool isLstPackage = false;
            bool result = true;
            for (int i = 0; i < selectedAreaCoefsList.Count; i++)
            {
                if (_isStopped)
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                    };
                    return false;
                }

                //读取文件中的系数文件
                SelectedAreaCoefs selectedAreaCoef = selectedAreaCoefsList[i];
                // A database source uses ReadCoefFromFile and a file source uses
                // ReadAreaCoefFromFile, both on the same FilePath.
                if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                {
                    brightDarkLineFileOperate.ReadCoefFromFile(CorrectionGlobal.FilePath,
                           selectedAreaCoef.SelectedRectInScanBd.X + selectedAreaCoef.SelectedSbPosInScreen.X + screenX,
                           selectedAreaCoef.SelectedRectInScanBd.Y + selectedAreaCoef.SelectedSbPosInScreen.Y + screenY,
                           selectedAreaCoef.SelectedRectInScanBd.Width,
                           selectedAreaCoef.SelectedRectInScanBd.Height,
                           out ushortSelectedAreaCoefArray);
                }
                else
                {
                    brightDarkLineFileOperate.ReadAreaCoefFromFile(CorrectionGlobal.FilePath,
                            selectedAreaCoef.SelectedRectInScanBd.X + selectedAreaCoef.SelectedSbPosInScreen.X + screenX,
                            selectedAreaCoef.SelectedRectInScanBd.Y + selectedAreaCoef.SelectedSbPosInScreen.Y + screenY,
                            selectedAreaCoef.SelectedRectInScanBd.Width,
                            selectedAreaCoef.SelectedRectInScanBd.Height,
                            out ushortSelectedAreaCoefArray);
                }

                // Only the final area is flagged as the last package, which tells the sender that
                // the batch is complete.
                isLstPackage = (i == selectedAreaCoefsList.Count - 1 ? true : false);

                // A null or empty array from the reader is turned into a CoefficientIsNull error
                // here, naming the sender, port and connect indices.
                result = rotocolEncapsulationEnqueueTask(
                    selectedAreaCoefsList[i],
                    baseAddr,
                    ushortSelectedAreaCoefArray,
                    singlePointByteLength,
                    isGroupLstPackage,
                    isLstPackage,
                    out resultData);
                if (!result)
                {
                    return false;
                }
            }

            // An empty list returns true with nothing queued, and the caller then waits for a
            // result until the timeout.
            return result;
        }

        /// <summary>
        /// Reads coefficients from the calibration database. dataBaseType 1 is addressed by screen
        /// coordinates; otherwise the read uses the cabinet and starts at 0,0.
        /// </summary>
        private bool GetCoefOtherByDatabase(List<SelectedAreaCoefs> selectedAreaCoefsList,
            int baseAddr,
            int singlePointByteLength,
            CoefType2 coefType,
            ushort screenX,
            ushort screenY,
            out ResultData resultData)
        {
            resultData = null;
            MultiLayerCorrectionFileOperate.CoefFileOperate multiLayerCorrectionFileOperate = new MultiLayerCorrectionFileOperate.CoefFileOperate();
            try
            {
                ushort[] ushortSelectedAreaCoefArray = null;
                short[] shortSelectedAreaCoefArray = null;
                bool isGroupLstPackage = false;
                bool isLstPackage = false;
                bool result = true;
                // The database is closed on every exit path below, cancellation included.
                multiLayerCorrectionFileOperate.OpenDataBase(CorrectionGlobal.FilePath);
                int screenId, cabinetId, dataBaseType, cabinetCoefType;
                multiLayerCorrectionFileOperate.ReadScreenInfo(out screenId, out cabinetId, out dataBaseType, out cabinetCoefType);

                // In regional upload, coordinates are taken relative to the first selected area.
                // For example, a first area at 100,50 makes an area at 164,50 read from 64,0.
                // Otherwise coordinates are screen-absolute, and screenX/screenY are not added.
                Point pt = CorrectionGlobal.IsRegionalUpload ? new Point(selectedAreaCoefsList[0].SelectedSbPosInScreen.X + selectedAreaCoefsList[0].SelectedRectInScanBd.X, selectedAreaCoefsList[0].SelectedSbPosInScreen.Y + selectedAreaCoefsList[0].SelectedRectInScanBd.Y) : new Point(0, 0);

                for (int i = 0; i < selectedAreaCoefsList.Count; i++)
                {
                    if (_isStopped)
                    {
                        resultData = new ResultData()
                        {
                            ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCancelled,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                        };
                        multiLayerCorrectionFileOperate.CloseDataBase();
                        return false;
                    }

                    SelectedAreaCoefs selectedAreaCoef = selectedAreaCoefsList[i];

                    long curProcessingCabinetRelativeX = selectedAreaCoef.SelectedRectInScanBd.X + selectedAreaCoef.SelectedSbPosInScreen.X - pt.X; //若为区域上传则以上传的第一个箱体为起始
                    long curProcessingCabinetRelativeY = selectedAreaCoef.SelectedRectInScanBd.Y + selectedAreaCoef.SelectedSbPosInScreen.Y - pt.Y;


                    long curProcessingCabinetWidth = selectedAreaCoef.SelectedRectInScanBd.Width;
                    long curProcessingCabinetHeight = selectedAreaCoef.SelectedRectInScanBd.Height;

                    // Any coefType without a branch here leaves the previous area's array in
                    // place, or null for the first area.
                    if (coefType == CoefType2.CommonCorrection) //通道校正
                    {
                        if (dataBaseType == 1)
                        {
                            multiLayerCorrectionFileOperate.ReadCommonCoefsFromFile_Screen(curProcessingCabinetRelativeX, curProcessingCabinetRelativeY, curProcessingCabinetWidth, curProcessingCabinetHeight, out shortSelectedAreaCoefArray);
                        }
                        else
                        {
                            // The last argument picks the coefficient kind inside the cabinet
                            // record: 0 here for common coefficients, 1 for low luminance below.
                            multiLayerCorrectionFileOperate.ReadCommonCoefsFromFile_Cabinet(0, 0, curProcessingCabinetWidth, curProcessingCabinetHeight, out shortSelectedAreaCoefArray, CorrectionGlobal.CabinetID, 0);
                        }

                        // A null result is kept as null so the enqueue step reports it as missing
                        // coefficients.
                        ushortSelectedAreaCoefArray = shortSelectedAreaCoefArray == null ? null : System.Array.ConvertAll(shortSelectedAreaCoefArray, new Converter<short, ushort>(CommonHelper.ShortSwitchToUshort));
                    }
                    else if (coefType == CoefType2.MultiLayerBrightCorrection) //多层亮度校正
                    {
                        int[] averageGrayArray = null;
                        byte[] grayScaleGroupArray = null, normalBufferArray = null;

                        multiLayerCorrectionFileOperate.ReadMultiLayerCoefsFromFile(curProcessingCabinetRelativeX, curProcessingCabinetRelativeY, curProcessingCabinetWidth, curProcessingCabinetHeight, out averageGrayArray, out grayScaleGroupArray, out normalBufferArray);

                        // Only the normal buffer is uploaded; the average gray and gray scale
                        // group outputs are read but not used here.
                        ushortSelectedAreaCoefArray = normalBufferArray == null ? null : Nova.Lct.Framework.Common.CommonHelper.ByteArrayToUshortArray(normalBufferArray);
                    }
                    else if (coefType == CoefType2.LowLumCorrection) //低亮度校正
                    {
                        if (dataBaseType == 1)
                        {
                            multiLayerCorrectionFileOperate.ReadLowGrayCoefsFromFile(curProcessingCabinetRelativeX, curProcessingCabinetRelativeY, curProcessingCabinetWidth, curProcessingCabinetHeight, out shortSelectedAreaCoefArray);
                        }
                        else
                        {
                            multiLayerCorrectionFileOperate.ReadCommonCoefsFromFile_Cabinet(0, 0, curProcessingCabinetWidth, curProcessingCabinetHeight, out shortSelectedAreaCoefArray, CorrectionGlobal.CabinetID, 1);
                        }

                        ushortSelectedAreaCoefArray = shortSelectedAreaCoefArray == null ? null : System.Array.ConvertAll(shortSelectedAreaCoefArray, new Converter<short, ushort>(CommonHelper.ShortSwitchToUshort));
                    }

                    isLstPackage = (i == selectedAreaCoefsList.Count - 1 ? true : false);

                    result = rotocolEncapsulationEnqueueTask(
                        selectedAreaCoefsList[i],
                        baseAddr,
                        ushortSelectedAreaCoefArray,
                        singlePointByteLength,
                        isGroupLstPackage,
                        isLstPackage,
                        out resultData);
                    if (!result)
                    {
                        multiLayerCorrectionFileOperate.CloseDataBase();
                        return false;
                    }
                }
                multiLayerCorrectionFileOperate.CloseDataBase();
                return result;
            }
            catch (Exception exception)
            {
                multiLayerCorrectionFileOperate.CloseDataBase();
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,

                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads from an area coefficient file whose header gives the pixel rectangle it covers.
        /// Coordinates must lie inside that rectangle, or the offsets turn negative.
        /// </summary>
        private bool GetCoefOtherByFile(List<SelectedAreaCoefs> selectedAreaCoefsList,
            int baseAddr,
            int singlePointByteLength,
            CoefType2 coefType,
            ushort screenX,
            ushort screenY,
            out ResultData resultData)
        {
            resultData = null;

            ushort[] ushortSelectedAreaCoefArray = null;
            bool isGroupLstPackage = false;
            bool isLstPackage = false;
            bool result = true;

            // The stream stays open across all areas and is closed by using on every return,
            // cancellation included.
            using (FileStream fileStream = File.Open(CorrectionGlobal.FilePath, FileMode.Open, FileAccess.Read))
            {
                if (coefType == CoefType2.MultiLayerBrightCorrection)
                {
                    var areaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
                    // The layer count sets the per-pixel size: layerCount * 32 / 8 bytes, so 3
                    // layers give 12 bytes per pixel.
                    var layerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(areaCoefFileHeader.GrayScaleList);

                    for (int i = 0; i < selectedAreaCoefsList.Count; i++)
                    {
                        if (_isStopped)
                        {
                            resultData = new ResultData()
                            {
                                ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCancelled,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                            };
                            return false;
                        }

                        Lazy<List<ushort>> coefList = new Lazy<List<ushort>>();

                        long lRelativeX = selectedAreaCoefsList[i].SelectedRectInScanBd.X + selectedAreaCoefsList[i].SelectedSbPosInScreen.X + screenX;
                        long lRelativeY = selectedAreaCoefsList[i].SelectedRectInScanBd.Y + selectedAreaCoefsList[i].SelectedSbPosInScreen.Y + screenY;
                        long lWidth = selectedAreaCoefsList[i].SelectedRectInScanBd.Width;
                        long lHeight = selectedAreaCoefsList[i].SelectedRectInScanBd.Height;

                        // Byte offset of the area's top-left pixel in row-major data. For example,
                        // a 200-column file with the area at row 10, column 5 and 12 bytes per
                        // pixel gives (200*10+5)*12 = 24060. The cast to int overflows on files
                        // larger than 2 GB.
                        int datOffset = (int)(((areaCoefFileHeader.PixelArea.EndPixelCol - areaCoefFileHeader.PixelArea.BegPixelCol + 1) * (lRelativeY - areaCoefFileHeader.PixelArea.BegPixelRow) + (lRelativeX - areaCoefFileHeader.PixelArea.BegPixelCol)) * (layerCount * 32 / 8));

                        // When the area is as wide as the file, its rows are contiguous and one
                        // read covers them all; otherwise each row is read separately using the
                        // file width as the stride.
                        if (lWidth == (areaCoefFileHeader.PixelArea.EndPixelCol - areaCoefFileHeader.PixelArea.BegPixelCol + 1))
                        {
                            CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), datOffset, lWidth, lWidth * lHeight, ref coefList, (layerCount * 32 / 8), true, 0);
                        }
                        else
                        {
                            for (int nextRow = 0; nextRow < lHeight; nextRow++)
                            {
                                CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), datOffset, (areaCoefFileHeader.PixelArea.EndPixelCol - areaCoefFileHeader.PixelArea.BegPixelCol + 1), lWidth, ref coefList, (layerCount * 32 / 8), true, nextRow);
                            }
                        }

                        ushortSelectedAreaCoefArray = coefList.Value.ToArray();

                        isLstPackage = (i == selectedAreaCoefsList.Count - 1 ? true : false);

                        result = rotocolEncapsulationEnqueueTask(
                         selectedAreaCoefsList[i],
                         baseAddr,
                         ushortSelectedAreaCoefArray,
                         singlePointByteLength,
                         isGroupLstPackage,
                         isLstPackage,
                         out resultData);
                        if (!result)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    PixelArea2 area2;
                    CorrectionGlobal.GetPixelArea(fileStream, out area2);
                    // Each pixel takes 18 bytes in the area file, or 8 for blue/white correction;
                    // the offset below uses the same sizes.
                    int singleCofeLength = 18;
                    if (coefType == CoefType2.BlueWhiteCorrection)
                    {
                        singleCofeLength = 8;
                    }

                    for (int i = 0; i < selectedAreaCoefsList.Count; i++)
                    {
                        if (_isStopped)
                        {
                            resultData = new ResultData()
                            {
                                ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.CorrectionCancelled,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                            };
                            return false;
                        }

                        Lazy<List<ushort>> coefList = new Lazy<List<ushort>>();

                        long lRelativeX = selectedAreaCoefsList[i].SelectedRectInScanBd.X + selectedAreaCoefsList[i].SelectedSbPosInScreen.X + screenX;
                        long lRelativeY = selectedAreaCoefsList[i].SelectedRectInScanBd.Y + selectedAreaCoefsList[i].SelectedSbPosInScreen.Y + screenY;
                        long lWidth = selectedAreaCoefsList[i].SelectedRectInScanBd.Width;
                        long lHeight = selectedAreaCoefsList[i].SelectedRectInScanBd.Height;

                        int datOffset = (int)(((area2.EndPixelCol - area2.BegPixelCol + 1) * (lRelativeY - area2.BegPixelRow) + (lRelativeX - area2.BegPixelCol)) * singleCofeLength);

                        if (lWidth == (area2.EndPixelCol - area2.BegPixelCol + 1))
                        {
                            // The header size passed here is AreaCoefFileHeader, not the
                            // multi-layer header used in the other branch.
                            CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), datOffset, lWidth, lWidth * lHeight, ref coefList, singleCofeLength, false, 0);
                        }
                        else
                        {
                            for (int nextRow = 0; nextRow < lHeight; nextRow++)
                            {
                                CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), datOffset, (area2.EndPixelCol - area2.BegPixelCol + 1), lWidth, ref coefList, singleCofeLength, false, nextRow);
                            }
                        }

                        ushortSelectedAreaCoefArray = coefList.Value.ToArray();
                        isLstPackage = (i == selectedAreaCoefsList.Count - 1 ? true : false);

                        result = rotocolEncapsulationEnqueueTask(
                        selectedAreaCoefsList[i],
                        baseAddr,
                        ushortSelectedAreaCoefArray,
                        singlePointByteLength,
                        isGroupLstPackage,
                        isLstPackage,
                        out resultData);
                        if (!result)
                        {
                            return false;
                        }
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// 上传系数入队
        /// </summary>
        /// <param name="selectedAreaCoef"></param>
        /// <param name="coefArray"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private bool rotocolEncapsulationEnqueueTask(   
            SelectedAreaCoefs selectedAreaCoef,
            int baseAddr,
            ushort[] coefArray,
            int singlePointByteLength,
            bool isGroupLstPackage,
            bool isLstPackage,
            out ResultData resultData)
        {
            // resultData is non-null even on success, which differs from the readers that start it
            // as null.
            resultData = new ResultData();
            if (null == coefArray || 0 == coefArray.Length)
            {
                ResultData resultDataTemp = new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" + "<<" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientIsNull") + ">>" + string.Format("({0}-{1}-{2})", selectedAreaCoef.ScanBdInfo.SenderIndex, selectedAreaCoef.ScanBdInfo.PortIndex, selectedAreaCoef.ScanBdInfo.ConnectIndex) };
                resultData = resultDataTemp;
                return false;
            }
            else
            {
                // The coefficients are transformed with the compress strategy and composite index
                // here on the caller thread, before queueing; UploadTypeImp must be set.
                _threadCoefSendByMars.EnqueueTask(new QueueCorrectionCofeOriginal(
                    _commPort,
                    selectedAreaCoef.ScanBdInfo.SenderIndex,
                    selectedAreaCoef.ScanBdInfo.PortIndex,
                    selectedAreaCoef.ScanBdInfo.ConnectIndex,
                    baseAddr,
                    this.UploadTypeImp.CoefTransformHandle(_compressStrategy, coefArray, _nowUploadIndexForCompsite),
                    selectedAreaCoef.ScanBdInfo.Width,
                    selectedAreaCoef.ScanBdInfo.Height,
                   selectedAreaCoef.SelectedRectInScanBd,
                   singlePointByteLength,
                    isGroupLstPackage,
                    isLstPackage
                    ));

                return true;
            }
        }
    }
}
