using Nova.Correct.QuickViewCorrect;
using Nova.Lct.Framework.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Threading;
using Torlero.CSharp.Common.Helper;
using CorrectionCoefAnalysis = SyveTra.Correction.CorrectionCoefAnalysis;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
    /// <summary>
    /// 解析文件或数据库的数据并发送给MCU
    /// </summary>
    internal partial class AnalysisDataByMcu
    {
        /// <summary>
        /// 上传协议对象
        /// </summary>
        internal ISingleCoefUploadStrategy UploadStrategy { get; set; } = null;

        /// <summary>
        /// 上传协议对象基类
        /// </summary>
        internal BaseSingleCoefUpload BaseCoefUpload { get; set; } = null;

        /// <summary>
        /// 上传方式对象（网线、MARS）
        /// </summary>
        internal ISingleCoefUploadImp UploadTypeImp { get; set; } = null;

        /// <summary>
        /// 上传失败的数据字典
        /// </summary>
        internal Dictionary<string, QueueCorrectionCofeOriginal> FailDataDictionary = null;

        /// <summary>
        /// 上传成功的（最后发送包是成功的，所以当前包数据上传成功）数据
        /// </summary>
        internal List<string> SuccessData = null;

        /// <summary>
        /// 当异步区域上传时区分是否需要设置区域首地址[-1为不需要；0-29为多动画序号]
        /// </summary>
        byte _nowUploadIndexForCompsite = 0x00;

        /// <summary>
        /// 串口名称
        /// </summary>
        string _commPort = string.Empty;

        /// <summary>
        /// 组屏个数
        /// </summary>
        private int _scanBoardCount = 1;

        /// <summary>
        /// 上传压缩类
        /// </summary>
        private ISingleCoefCompressStrategy _compressStrategy = null;

        /// <summary>
        /// 通讯客户端代理对象
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 数据上传结果
        /// </summary>
        private bool _result = false;

        /// <summary>
        /// 是否已上传完成
        /// </summary>
        private bool _isDispose = false;

        /// <summary>
        /// 返回消息
        /// </summary>
        private string _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";
         
        /// <summary>
        /// 解析数据的等待事件
        /// </summary>
        private AutoResetEvent _analysisDataEvent = new AutoResetEvent(false);

        /// <summary>
        /// 是否已经停止分析数据，true代表停止
        /// </summary>
        private volatile bool _isStopped = false;

        /// <summary>
        /// 上传完整一包的线程
        /// </summary>
        private ThreadCoefSendByMars _threadCoefSendByMars = new ThreadCoefSendByMars();

        #region --构造函数相关
        /// <summary>
        /// Leaves the compress strategy null, the port empty and the scan board count at 1.
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.CoefReading.cs holds fuller
        internal AnalysisDataByMcu()
        { }

        /// <summary>
        /// compressStrategy and nowUploadIndexForCompsite are applied to every area through
        /// CoefTransformHandle.
        /// </summary>
        internal AnalysisDataByMcu(ISingleCoefCompressStrategy compressStrategy, string commPort, byte nowUploadIndexForCompsite, SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, int scanBoardCount)
        {
            this._compressStrategy = compressStrategy;
            this._commPort = commPort;
            this._nowUploadIndexForCompsite = nowUploadIndexForCompsite;
            this._serverProxy = serverProxy;
            //如果组数为0，则默认为1，防止除数为0的现象
            this._scanBoardCount = scanBoardCount == 0 ? 1 : scanBoardCount;
        }
#endif
        #endregion

        #region --事件

        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        /// <summary>
        /// Passes the send thread's progress on unchanged, with its original sender.
        /// </summary>
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }

        /// <summary>
        /// 初始化线程
        /// </summary>
        internal void ThreadInitialization()
        {
            // Handlers are attached before Start so no result or progress is missed.
            // UploadStrategy, UploadTypeImp and BaseCoefUpload must be set before this call, since
            // their values are copied here. This must run before AnalysisData, which queues onto
            // this thread.
            _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged += new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);

            _threadCoefSendByMars.CoefUploadPercentChanged += new CoefUploadPercentChangedEventHandler(OnCoefUploadPercentChanged);

            _threadCoefSendByMars.ServerProxy = _serverProxy;
            _threadCoefSendByMars.UploadStrategy = UploadStrategy;
            _threadCoefSendByMars.UploadTypeImp = UploadTypeImp;
            _threadCoefSendByMars.BaseCoefUpload = BaseCoefUpload;
            _threadCoefSendByMars.Index = 0;
            _threadCoefSendByMars.ScanBoardCount = _scanBoardCount;
            _threadCoefSendByMars.Start();
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.CoefReading.cs holds fuller
        private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationSendDataResultChangedEventArgs args)
        {
            // _result, the lists and the message are written before the event is set. The waiting
            // thread therefore reads them only after WaitOne returns.
            if (args.ResultData)
            {
                //代表发送成功（最后发送的这包数据设置成功）
                _result = true;
                // The failed and succeeded lists are taken only from a successful result.
                FailDataDictionary = args.FailData;
                SuccessData = args.SuccessData;
            }
            else
            {
                _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientSendFailed") + "》！";
            }

            //发送结果
            _analysisDataEvent.Set();
        }
#endif

        /// <summary>
        /// 资源释放
        /// </summary>
        private void Dispose()
        {
            // AnalysisData calls this once every area is queued and before it waits. ThreadStop
            // calls it again only if it has not run; the flag keeps the send thread from being
            // disposed twice. Handlers stay attached here so the result can still arrive.
            _isDispose = true;

            if (_threadCoefSendByMars != null)
            {
                _threadCoefSendByMars.Dispose();
            }
        }

        /// <summary>
        /// 线程停止
        /// </summary>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.CoefReading.cs holds fuller
        private void ThreadStop()
        {
            if (!_isDispose)
            {
                Dispose();
            }
            if (_threadCoefSendByMars != null)
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method.
                _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged -= new ProtocolEncapsulationSendDataResultChangedEventHandler(ProtocolEncapsulationResult);
                _threadCoefSendByMars.CoefUploadPercentChanged -= new CoefUploadPercentChangedEventHandler(OnCoefUploadPercentChanged);
                // After this the field is null and never recreated, so an instance serves one
                // upload. A second ThreadInitialization or enqueue would hit the null field.
                _threadCoefSendByMars.Stop();
                _threadCoefSendByMars = null;
            }
        }
#endif
        #endregion

        #region --数据分析与上传

        /// <summary>
        /// 解析数据并上传
        /// </summary>
        /// <param name="analysisParam">数据分析参数</param>
        /// <param name="resultData">结果数据</param>
        /// <returns>是否成功</returns>
        internal bool AnalysisData(AnalysisDataParam analysisParam, out ResultData resultData)
        {
            resultData = null;
            try
            {
                // These flags are reset per run but _isStopped is not. After Stop, every later run
                // ends at the first area with CABINET_FUNC_STOP.
                _isDispose = false;
                _result = false;
                bool analysisResult = false;
                //1.解析数据并发送协议数据到设备
                //如果是明暗线校正文件方式，用BrightDarkLineFileOperate
                if (analysisParam.CoefType == CoefType2.BrightDarkLineFix)
                {
                    // Bright-dark line fixing is chosen before the source type. The source type is
                    // then checked inside to pick the read method.
                    analysisResult = this.GetCoefBrightDarkLineFile(analysisParam, out resultData);
                }
                else
                {
                    if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                    {
                        analysisResult = CorrectionGlobal.IsV4DB ? GetCoefOtherByDatabaseNew(analysisParam, out resultData) : GetCoefOtherByDatabase(analysisParam, out resultData);
                    }
                    else
                    {
                        analysisResult = GetCoefOtherByFile(analysisParam, out resultData);
                    }
                }
                //出现错误跳出方法
                if (!analysisResult)
                {
                    // The reader has already filled resultData, so the thread is stopped without
                    // waiting for a device result.
                    ThreadStop();
                    return false;
                }
                //释放资源
                Dispose();
                //等待发送一屏数据的结果
                if (!_analysisDataEvent.WaitOne(System.Convert.ToInt32(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefUploadMaxWaitTime")) * 1000))
                {
                    // Reached when no result came within CoefUploadMaxWaitTime seconds; a setting
                    // of 30 waits 30000 ms. A null setting converts to 0, so the wait returns at
                    // once unless the result has already come. An AutoResetEvent set before the
                    // wait stays signalled, so an early result is not lost.
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Timeout,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！"//"上传系数发送数据包等待超时"
                    };
                    ThreadStop();
                    return false;
                }
                //3.判断上传校正数据结果
                if (_result)
                {
                    ThreadStop();
                    return true;//成功
                }
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = _resultMsg
                };
                ThreadStop();
                return false;
            }
            catch (Exception ex)
            {
                // Any exception from reading or queuing lands here, and ThreadStop still releases
                // the send thread.
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                //写日志
                SystemLogCtrl.Error(ex.Message);
                ThreadStop();
                return false;//出现异常
            }
        }



        /// <summary>
        /// 停止上传线程
        /// </summary>
        internal void Stop()
        {
            // This only sets a flag checked before each area. Areas already queued still go out,
            // and the result wait in AnalysisData is not cut short. The field is volatile because
            // another thread sets it.
            _isStopped = true;
        }
        #endregion

        #region --从文件或数据库分析出数据

        /// <summary>
        /// 从明暗线校正文件中获取分区系数并上传
        /// </summary>
        /// <param name="analysisParam">数据分析参数</param>
        /// <param name="resultData">结果数据</param>
        /// <returns>是否成功</returns>
        private bool GetCoefBrightDarkLineFile(AnalysisDataParam analysisParam, out ResultData resultData)
        {
            // No catch here either; read errors reach the catch in AnalysisData.
            resultData = null;
            //明暗线校正文件操作类
            BrightDarkLineFileOperate.CoefFileOperate brightDarkLineOperate = new BrightDarkLineFileOperate.CoefFileOperate();

            ushort[] coefBuf = null;//系数数组

            bool isLstGroupPackage = false;//是否为最后一组数据包
            bool isLstPackage = false;//是否为最后一个数据包
            bool sendResult = true;//发送结果
            for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
            {
                //中断判断
                if (_isStopped)
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                    };
                    return false;
                }
                SelectedAreaCoefs areaCoefsInfo = analysisParam.SelectedAreaCoefsList[i];
                //判断是坏点数据库还是其他
                if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
                {
                    // Coordinates are absolute on the screen: rectangle in the scan board, plus
                    // scan board position, plus screen offset. With 8, 128 and 0 the read starts
                    // at column 136.
                    brightDarkLineOperate.ReadCoefFromFile(CorrectionGlobal.FilePath,
                                                  areaCoefsInfo.SelectedRectInScanBd.X + areaCoefsInfo.SelectedSbPosInScreen.X + analysisParam.ScreenX,
                                                  areaCoefsInfo.SelectedRectInScanBd.Y + areaCoefsInfo.SelectedSbPosInScreen.Y + analysisParam.ScreenY,
                                                  areaCoefsInfo.SelectedRectInScanBd.Width,
                                                  areaCoefsInfo.SelectedRectInScanBd.Height,
                                                  out coefBuf);
                }
                else
                {
                    brightDarkLineOperate.ReadAreaCoefFromFile(CorrectionGlobal.FilePath,
                                                  areaCoefsInfo.SelectedRectInScanBd.X + areaCoefsInfo.SelectedSbPosInScreen.X + analysisParam.ScreenX,
                                                  areaCoefsInfo.SelectedRectInScanBd.Y + areaCoefsInfo.SelectedSbPosInScreen.Y + analysisParam.ScreenY,
                                                  areaCoefsInfo.SelectedRectInScanBd.Width,
                                                  areaCoefsInfo.SelectedRectInScanBd.Height,
                                                  out coefBuf);
                }
                // Only the last area is flagged as the last package. isLstGroupPackage stays false
                // for every area in all these loops.
                isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包
                //协议封装并发送一屏数据
                sendResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                if (!sendResult)
                {
                    return false;
                }
            }

            return sendResult;
        }

        /// <summary>
        /// 从V3数据库中获取数据并上传
        /// </summary>
        /// <param name="analysisParam">数据分析参数</param>
        /// <param name="resultData">结果数据</param>
        /// <returns>是否成功</returns>
        private bool GetCoefOtherByDatabase(AnalysisDataParam analysisParam, out ResultData resultData)
        {
            resultData = null;
            MultiLayerCorrectionFileOperate.CoefFileOperate multiLayerFileOperate = new MultiLayerCorrectionFileOperate.CoefFileOperate();
            try
            {
                ushort[] coefBuf = null;//系数数组
                short[] coefBufShort = null;//系数数组
                bool isLstGroupPackage = false;//是否为最后一组数据包
                bool isLstPackage = false;//是否为最后一个数据包
                bool sendDataResult = true;//发送结果

                //增加判断一次数据库是否可以连接
                multiLayerFileOperate.OpenDataBase(CorrectionGlobal.FilePath);

                //屏体信息表中读取列数和行数
                int colNum, rowNum, areaCount, cabineCount;
                // Only areaCount is used below, to choose screen or cabinet reads.
                multiLayerFileOperate.ReadScreenInfo(out colNum, out rowNum, out areaCount, out cabineCount);

                for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
                {
                    #region --for

                    //中断判断
                    if (_isStopped)
                    {
                        // Every exit closes the database: cancel, failed enqueue, normal end and
                        // the catch.
                        multiLayerFileOperate.CloseDataBase();
                        resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                        };
                        return false;
                    }

                    SelectedAreaCoefs areaCoefsInfo = analysisParam.SelectedAreaCoefsList[i];
                    long x = areaCoefsInfo.SelectedRectInScanBd.X + areaCoefsInfo.SelectedSbPosInScreen.X + analysisParam.ScreenX;
                    long y = areaCoefsInfo.SelectedRectInScanBd.Y + areaCoefsInfo.SelectedSbPosInScreen.Y + analysisParam.ScreenY;

                    // In regional upload the read starts at origin 0,0 whatever the area's screen
                    // position.
                    if (CorrectionGlobal.IsRegionalUpload)
                    {
                        x = 0;
                        y = 0;
                    }

                    long widthValue = areaCoefsInfo.SelectedRectInScanBd.Width;
                    long heightValue = areaCoefsInfo.SelectedRectInScanBd.Height;

                    if (analysisParam.CoefType == CoefType2.CommonCorrection)
                    {
                        // A database with one area is read by screen coordinates. With more areas,
                        // the read goes by cabinet from origin 0,0 of CorrectionGlobal.CabinetID.
                        if (areaCount == 1)
                        {
                            multiLayerFileOperate.ReadCommonCoefsFromFile_Screen(x,
                                                        y,
                                                        widthValue,
                                                        heightValue,
                                                        out coefBufShort);
                        }
                        else
                        {
                            multiLayerFileOperate.ReadCommonCoefsFromFile_Cabinet(0,
                                                        0,
                                                        widthValue,
                                                        heightValue,
                                                        out coefBufShort, CorrectionGlobal.CabinetID,
                                                        0);
                        }
                        // A null read leaves coefBuf null, which the enqueue step rejects as empty
                        // coefficients.
                        coefBuf = (coefBufShort == null ? null : Array.ConvertAll(coefBufShort, (s) => s.ShortSwitchToUshort()));
                    }
                    else if (analysisParam.CoefType == CoefType2.MultiLayerBrightCorrection)
                    {
                        int[] coefPtrBuf;
                        byte[] coefPtrMaxValBuf;
                        byte[] coefDataBuf;
                        multiLayerFileOperate.ReadMultiLayerCoefsFromFile(x,
                                                         y,
                                                         widthValue,
                                                         heightValue,
                                                         out coefPtrBuf, out coefPtrMaxValBuf, out coefDataBuf);
                        // Only the coefficient data bytes are queued, taken as ushort values. The
                        // pointer and max-value buffers are not sent.
                        coefBuf = (coefDataBuf == null ? null : CommonHelper.ByteArrayToUshortArray(coefDataBuf));
                    }
                    else if (analysisParam.CoefType == CoefType2.LowLumCorrection)
                    {
                        if (areaCount == 1)
                        {
                            multiLayerFileOperate.ReadLowGrayCoefsFromFile(x,
                                                         y,
                                                         widthValue,
                                                         heightValue,
                                                         out coefBufShort);

                        }
                        else
                        {
                            // Same cabinet read as common correction; only the last argument
                            // differs.
                            multiLayerFileOperate.ReadCommonCoefsFromFile_Cabinet(0,
                                                            0,
                                                            widthValue,
                                                            heightValue,
                                                            out coefBufShort, CorrectionGlobal.CabinetID, 1);
                        }
                        coefBuf = coefBufShort == null ? null : Array.ConvertAll(coefBufShort, (s) => s.ShortSwitchToUshort());
                    }

                    isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包

                    sendDataResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                    if (!sendDataResult)
                    {
                        multiLayerFileOperate.CloseDataBase();
                        return false;
                    }
                    #endregion
                }
                multiLayerFileOperate.CloseDataBase();

                return sendDataResult;
            }
            catch (Exception ex)
            {
                multiLayerFileOperate.CloseDataBase();
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                //记录日志
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从V4db文件中获取数据并上传（调用V4数据库读写方法）
        /// </summary>
        /// <param name="analysisParam">数据分析参数</param>
        /// <param name="resultData">结果数据</param>
        /// <returns>是否成功</returns>
        private bool GetCoefOtherByDatabaseNew(AnalysisDataParam analysisParam, out ResultData resultData)
        {
            resultData = null;
            try
            {
                ushort[] coefBuf = null;//系数数组
                bool isLstGroupPackage = false;//是否为最后一组数据包
                bool isLstPackage = false;//是否为最后一个数据包
                bool sendResult = true;//发送结果

                //增加判断一次数据库是否可以连接
                CorrectionCoefAnalysis.CorrectionV4DBOperation.OpenDB(CorrectionGlobal.FilePath);

                Boolean isSquare = CorrectionGlobal.DatabaseDBType == SyveTra.GigabitSystem.Common.DatabaseDBType.SQLite2;//根据数据库类型判断是否从原点读取

                for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
                {
                    #region --for
                    //中断判断
                    if (_isStopped)
                    {
                        resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                        };
                        return false;
                    }

                    SelectedAreaCoefs areaCoefsInfo = analysisParam.SelectedAreaCoefsList[i];
                    long x = areaCoefsInfo.SelectedRectInScanBd.X + areaCoefsInfo.SelectedSbPosInScreen.X + analysisParam.ScreenX;
                    long y = areaCoefsInfo.SelectedRectInScanBd.Y + areaCoefsInfo.SelectedSbPosInScreen.Y + analysisParam.ScreenY;

                    // SQLite2 databases and regional upload both read from origin 0,0. Only width
                    // and height come from the selected rectangle.
                    if (CorrectionGlobal.IsRegionalUpload || isSquare)
                    {
                        x = 0;
                        y = 0;
                    }

                    long widthValue = areaCoefsInfo.SelectedRectInScanBd.Width;
                    long heightValue = areaCoefsInfo.SelectedRectInScanBd.Height;

                    CorrectionCoefAnalysis.CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID, analysisParam.CoefType, x, y, widthValue, heightValue, out coefBuf);

                    isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包

                    sendResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                    if (!sendResult)
                    {
                        return false;
                    }
                    #endregion
                }
                return sendResult;
            }
            catch (Exception ex)
            {
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };
                //记录日志
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
            finally
            {
                // Runs on every return, including cancel and failure.
                CorrectionCoefAnalysis.CorrectionV4DBOperation.CloseDB();
            }
        }

        /// <summary>
        /// 从文件中获取数据并上传（从校正文件中直接读取）
        /// </summary>
        /// <param name="analysisParam">数据分析参数</param>
        /// <param name="resultData">结果数据</param>
        /// <returns>是否成功</returns>
        private bool GetCoefOtherByFile(AnalysisDataParam analysisParam, out ResultData resultData)
        {

            resultData = null;

            ushort[] coefBuf = null;//系数数组
            bool isLstGroupPackage = false;//是否为最后一组数据包
            bool isLstPackage = false;//是否为最后一个数据包
            bool sendResult = true;//发送结果
            // File.Open with only an access argument opens with FileShare.None, so no other handle
            // can open the file meanwhile. There is no catch here. A missing file or failed read
            // goes to the catch in AnalysisData and is reported as BUS_EXCEPTION.
            using (FileStream fileStream = File.Open(CorrectionGlobal.FilePath, FileMode.Open, FileAccess.Read))
            {
                #region --多层亮度
                //多层亮度校正
                if (analysisParam.CoefType == CoefType2.MultiLayerBrightCorrection)
                {
                    //获取文件头信息
                    MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));

                    //获取多层校正的层数
                    int layerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(multiLayerAreaCoefFileHeader.GrayScaleList);

                    // The per-point size used below is 4 bytes per layer; layerCount comes from
                    // the header's GrayScaleList.
                    for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
                    {
                        //中断判断
                        if (_isStopped)
                        {
                            resultData = new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                            };
                            return false;
                        }

                        //定义存取辅助数组的缓存集合
                        Lazy<List<ushort>> lzbuf = new Lazy<List<ushort>>();

                        //具体一包区域内系数
                        long x = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.X + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.X + analysisParam.ScreenX;
                        long y = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Y + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.Y + analysisParam.ScreenY;
                        long widthValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Width;
                        long heightValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Height;

                        // Byte offset of the area's first point in the coefficient data. It is the
                        // file row width times the rows above the area, plus the columns to its
                        // left, times layerCount * 32 / 8 bytes per point. Example: columns 0 to
                        // 99, BegPixelRow 0, x 5, y 2 and 3 layers give (100 * 2 + 5) * 12 = 2460.
                        int startPtr = (int)(
                                    (
                                        (
                                            multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol //最大列值
                                            - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol //最小列值
                                            + 1)
                                        * (y - multiLayerAreaCoefFileHeader.PixelArea.BegPixelRow)
                                    + x - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol //计算出的上面一种场景的文件索引
                                        )
                                    * (layerCount * 32 / 8)) ;

                        //读取文件数据到内存中
                        if (widthValue == multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1)
                        {
                            // When the area spans a full file row, its rows lie back to back. One
                            // read of widthValue * heightValue points then covers the whole area.
                            CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startPtr, widthValue, widthValue * heightValue, ref lzbuf, layerCount * 32 / 8, true);
                        }
                        else
                        {
                            // Otherwise the area's rows are apart in the file, so each of the
                            // heightValue rows is read on its own. Each read passes the file row
                            // width and the row number j.
                            for (int j = 0; j < heightValue; j++)
                            {
                                CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startPtr, multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1, widthValue, ref lzbuf, layerCount * 32 / 8, true, j);
                            }
                        }
                        // Value creates an empty list if no read added anything. That gives an
                        // empty array, which the enqueue step rejects.
                        coefBuf = lzbuf.Value.ToArray();

                        isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包

                        //协议封装并发送一屏数据
                        sendResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                        if (!sendResult)
                        {
                            return false;
                        }
                    }
                }
                #endregion
                else if (analysisParam.CoefType == CoefType2.DynamicCorrection)
                {
                    // Returns early only on failure. On success sendResult keeps its initial true.
                    if (!GetAndUploadDynamicCoef(fileStream, analysisParam, out resultData))
                    {
                        return false;
                    }
                }
                #region --普通亮度
                else
                {
                    PixelArea2 pixelArea;
                    CorrectionGlobal.GetPixelArea(fileStream, out pixelArea);
                    // This per-point size only locates the data in the file. The size queued with
                    // each area is still analysisParam.SinglePointByteLength.
                    int singlePointByteLength = 18;
                    if (analysisParam.CoefType == CoefType2.BlueWhiteCorrection)
                    {
                        singlePointByteLength = 8;
                    }
                    for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
                    {
                        //中断判断
                        if (_isStopped)
                        {
                            resultData = new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                                ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                            };
                            return false;
                        }

                        //定义存取辅助数组的缓存集合
                        Lazy<List<ushort>> lzbuf = new Lazy<List<ushort>>();

                        //具体一包区域内系数
                        long x = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.X + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.X + analysisParam.ScreenX;
                        long y = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Y + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.Y + analysisParam.ScreenY;
                        long widthValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Width;
                        long heightValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Height;

                        // Same offset rule as the multi-layer case, with a fixed size per point:
                        // 18 bytes, or 8 for blue-white correction. Example: columns 10 to 109,
                        // BegPixelRow 4, x 15 and y 6 give (100 * 2 + 5) * 18 = 3690.
                        int startPtr = (int)(
                        (
                            (pixelArea.EndPixelCol //最大列值
                            - pixelArea.BegPixelCol //最小列值
                            + 1)
                            * (y - pixelArea.BegPixelRow)
                        + x - pixelArea.BegPixelCol //计算出的上面一种场景的文件索引
                            )
                        * singlePointByteLength);

                        //读取文件数据到内存中
                        if (widthValue == pixelArea.EndPixelCol - pixelArea.BegPixelCol + 1)
                        {
                            CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startPtr, widthValue, widthValue * heightValue, ref lzbuf, singlePointByteLength, false);
                        }
                        else
                        {
                            for (int j = 0; j < heightValue; j++)
                            {
                                CorrectionGlobal.ReadAuxWrapper(fileStream, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startPtr, pixelArea.EndPixelCol - pixelArea.BegPixelCol + 1, widthValue, ref lzbuf, singlePointByteLength, false, j);
                            }
                        }

                        //协议封装并发送一屏数据
                        coefBuf = lzbuf.Value.ToArray();

                        isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包

                        sendResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                        if (!sendResult)
                        {
                            return false;
                        }
                    }
                }
                #endregion
            }
            // With no selected areas nothing is queued and true is returned.
            return sendResult;
        }

        //增加动态修正系数的上传逻辑
        private bool GetAndUploadDynamicCoef(FileStream fs, AnalysisDataParam analysisParam, out ResultData resultData)
        {
            resultData = null;

            ushort[] coefBuf = null;//系数数组
            bool isLstGroupPackage = false;//是否为最后一组数据包
            bool isLstPackage = false;//是否为最后一个数据包
            DynamicAreaCoefFileHeader dynamicAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<DynamicAreaCoefFileHeader>(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)));
            // Each point takes 6 bytes for every dynamic entry and every multi-layer entry.
            // Example: DynamicNumber 2 and MultiLayerNumber 3 give 6 * 5 = 30 bytes.
            int singlePointByteLength = 6 * (dynamicAreaCoefFileHeader.DynamicNumber + dynamicAreaCoefFileHeader.MultiLayerNumber);//每个点占用的字节数

            for (int i = 0; i < analysisParam.SelectedAreaCoefsList.Count; i++)
            {
                //中断判断
                if (_isStopped)
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"//上传中断
                    };
                    return false;
                }

                //定义存取辅助数组的缓存集合
                Lazy<List<ushort>> lzbuf = new Lazy<List<ushort>>();

                //具体一包区域内系数
                long x = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.X + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.X + analysisParam.ScreenX;
                long y = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Y + analysisParam.SelectedAreaCoefsList[i].SelectedSbPosInScreen.Y + analysisParam.ScreenY;
                long widthValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Width;
                long heightValue = analysisParam.SelectedAreaCoefsList[i].SelectedRectInScanBd.Height;

                // Same offset rule as the other file formats, using the dynamic header's pixel
                // area and its per-point size.
                int startPtr = (int)(
                            (
                                (
                                    dynamicAreaCoefFileHeader.PixelArea.EndPixelCol //最大列值
                                    - dynamicAreaCoefFileHeader.PixelArea.BegPixelCol //最小列值
                                    + 1)
                                * (y - dynamicAreaCoefFileHeader.PixelArea.BegPixelRow)
                            + x - dynamicAreaCoefFileHeader.PixelArea.BegPixelCol //计算出的上面一种场景的文件索引
                                )
                            * singlePointByteLength);

                //读取文件数据到内存中
                if (widthValue == dynamicAreaCoefFileHeader.PixelArea.EndPixelCol - dynamicAreaCoefFileHeader.PixelArea.BegPixelCol + 1)
                {
                    // The dynamic header's size is passed, so the read skips this format's own
                    // header and not the area header.
                    CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)), startPtr, widthValue, widthValue * heightValue, ref lzbuf, singlePointByteLength, false);
                }
                else
                {
                    for (int j = 0; j < heightValue; j++)
                    {
                        CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)), startPtr, dynamicAreaCoefFileHeader.PixelArea.EndPixelCol - dynamicAreaCoefFileHeader.PixelArea.BegPixelCol + 1, widthValue, ref lzbuf, singlePointByteLength, false, j);
                    }
                }

                coefBuf = lzbuf.Value.ToArray();

                isLstPackage = (i == analysisParam.SelectedAreaCoefsList.Count - 1);//是否为最后一个数据包

                //协议封装并发送一屏数据
                bool sendResult = rotocolEncapsulationEnqueueTask(analysisParam.SelectedAreaCoefsList[i], analysisParam.BaseAddr, coefBuf, analysisParam.SinglePointByteLength, isLstGroupPackage, isLstPackage, out resultData);
                if (!sendResult)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 协议封装去分包发送系数并获取设备返回结果
        /// </summary>
        /// <param name="selectedAreaCoef">选择的区域系数信息</param>
        /// <param name="baseAddr">上传的基地址</param>
        /// <param name="coefArray">系数值数组</param>
        /// <param name="singlePointByteLength">单位像素系数字数据占用的字节值（0x40为64个字，也就是128字节）</param>
        /// <param name="isGroupLstPackage">是否最后一组</param>
        /// <param name="isLstPackage">是否最后一包（需等待最后一包数据返回时，才可以进行下一屏数据的协议封装和发送）</param>
        /// <param name="resultData">返回的结果数据</param>
        /// <returns>是否发送成功</returns>
#if ANALYSISDATABYMCU_COPY // repeats members that AnalysisDataByMcu.CoefReading.cs holds fuller
        private bool rotocolEncapsulationEnqueueTask(SelectedAreaCoefs selectedAreaCoef, int baseAddr, ushort[] coefArray, int singlePointByteLength, bool isGroupLstPackage, bool isLstPackage, out ResultData resultData)
        {
            resultData = new ResultData();

            // A null or empty coefficient array ends the whole upload. The message names the
            // area's sender, port and connect indexes.
            if (coefArray == null || coefArray.Length == 0)
            {
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！<<" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientIsNull") + ">>" + string.Format("({0}-{1}-{2})", selectedAreaCoef.ScanBdInfo.SenderIndex, selectedAreaCoef.ScanBdInfo.PortIndex, selectedAreaCoef.ScanBdInfo.ConnectIndex)
                };
                return false;
            }
            // Queuing only hands the area to the send thread; the method returns true before the
            // device answers. The device result arrives later through ProtocolEncapsulationResult.
            // Each buffer passes through CoefTransformHandle with the compress strategy and
            // _nowUploadIndexForCompsite before it is queued.
            _threadCoefSendByMars.EnqueueTask(new QueueCorrectionCofeOriginal(_commPort,
                                                                              selectedAreaCoef.ScanBdInfo.SenderIndex,
                                                                              selectedAreaCoef.ScanBdInfo.PortIndex,
                                                                              selectedAreaCoef.ScanBdInfo.ConnectIndex,
                                                                              baseAddr,
                                                                              UploadTypeImp.CoefTransformHandle(_compressStrategy, coefArray, _nowUploadIndexForCompsite),
                                                                              selectedAreaCoef.ScanBdInfo.Width,
                                                                              selectedAreaCoef.ScanBdInfo.Height,
                                                                              selectedAreaCoef.SelectedRectInScanBd,
                                                                              singlePointByteLength,
                                                                              isGroupLstPackage,
                                                                              isLstPackage, 0, ""));
            //返回成功
            return true;
        }
#endif

        #endregion

    }
}
