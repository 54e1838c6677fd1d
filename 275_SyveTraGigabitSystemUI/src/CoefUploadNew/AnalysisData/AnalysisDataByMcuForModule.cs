/*
 * Uploads correction coefficients for selected modules, one scan-board area at a time. For each
 * area it reads every module's coefficients from that module's database file. It then either
 * splices them into one array covering the whole area or queues each module separately on a
 * background sender of type ThreadCoefSendByMarsForModule. The parameterized constructor starts
 * the sender, which reports progress through CoefUploadPercentChanged and its final outcome
 * through an event that sets an AutoResetEvent; AnalysisDataForModule waits on that event with a
 * configured timeout. Every exit path of AnalysisDataForModule calls ThreadStop, which detaches,
 * stops and drops the sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using Nova.Lct.Framework.Common.Log;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.Service;
using SyveTra.Message.Client;
using SyveTra.Correction.CorrectionCoefAnalysis;
using Nova.Lct.Framework.Common.Config;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
    /// <summary>
    /// Only the five-argument constructor starts the sender and attaches its handlers; after the
    /// parameterless constructor, _threadCoefSendByMars exists but is not started.
    /// </summary>
    internal class AnalysisDataByMcuForModule
    {
        #region 字段而已
        /// <summary>
        /// Replaced wholesale by the sender's list when a successful result arrives, or read from
        /// the sender directly when nothing was queued and no wait happened.
        /// </summary>
        internal List<ModuleIDDisplayInfo> FailModuleList = new List<ModuleIDDisplayInfo>();
        /// <summary>
        /// Replaced only when the sender reports a successful result; otherwise it keeps its
        /// earlier contents.
        /// </summary>
        internal List<ModuleIDDisplayInfo> SuccessModuleList = new List<ModuleIDDisplayInfo>();
        /// <summary>
        /// Reset to false at the start of each upload; set true by a successful result event, or
        /// directly when no packet was queued.
        /// </summary>
        private bool _result { get; set; } = false;
        /// <summary>
        /// Lets ThreadStop skip calling IDispose a second time when AnalysisDataForModule already
        /// called it after queuing.
        /// </summary>
        private bool _isDispose = false;
        //线程是否需要等待结果
        private bool _isNeedWait = false;
        //记录每个线程发送的结果信息
        private string _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";

        /// <summary>
        /// Supplies the per-pixel coefficient count (GetWidthRate) used to check and splice array
        /// lengths, and transforms each coefficient array just before it is queued.
        /// </summary>
        private readonly ISingleCoefUploadImp _uploadTypeImp = null;
        //等待信号量，标识线程执行结果
        private readonly AutoResetEvent _analysisDataEvent = new AutoResetEvent(false);
        /// <summary>
        /// Volatile so a Stop call from another thread is seen by the upload loop, which checks it
        /// before each enqueue.
        /// </summary>
        private volatile bool _isStopped = false;

        /// <summary>
        /// Passed unchanged to CoefTransformHandle for every queued packet.
        /// </summary>
        private readonly byte _nowUploadIndexForCompsite = 0;

        /// <summary>
        /// Becomes part of every queued packet and of the key under which a module failure is
        /// recorded.
        /// </summary>
        private readonly string _commPort = string.Empty;
        private readonly ISingleCoefCompressStrategy _compressStrategy = null;

        //解析发送线程：实时起动，取数据解析，邮寄发送，生成结果集，等待发送完成
        private ThreadCoefSendByMarsForModule _threadCoefSendByMars = new ThreadCoefSendByMarsForModule();
        
        /// <summary>
        /// Running count of modules handled across all areas of the upload; compared with the
        /// overall total to detect the last packet.
        /// </summary>
        private int _sendModuleCount = 0;

        /// <summary>
        /// Handed to the sender thread during initialization; not used otherwise here.
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        internal AnalysisDataByMcuForModule()
        {
        }

        /// <summary>
        /// Stores the collaborators and starts the sender at once, so the thread is running before
        /// any data is queued.
        /// </summary>
        internal AnalysisDataByMcuForModule(ISingleCoefUploadImp uploadTypeImp, ISingleCoefCompressStrategy compressStrategy,
            string commPort, byte nowUploadIndexForCompsite, ILCTServerBaseProxy serverProxy)
        {
            this._uploadTypeImp = uploadTypeImp;
            this._compressStrategy = compressStrategy;
            this._commPort = commPort;
            this._nowUploadIndexForCompsite = nowUploadIndexForCompsite;
            this._serverProxy = serverProxy;
            ThreadInitialization();
        }
        #endregion

        #region 进度通知处理
        /// <summary>
        /// Re-raises the sender's progress notifications to whoever subscribes here.
        /// </summary>
        internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
        /// <summary>
        /// Uses the sender's sender object and arguments unchanged, so listeners see the original
        /// source.
        /// </summary>
        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            if (CoefUploadPercentChanged != null)
            {
                CoefUploadPercentChanged(sender, e);
            }
        }
        #endregion

        #region 线程相关操作
        /// <summary>
        /// 线程初始化，发送任务由线程_threadCoefSendByMars统一调度
        /// </summary>
        private void ThreadInitialization()
        {
            // Handlers are attached before Start so events raised as soon as the thread runs reach
            // this object.
            _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged += ProtocolEncapsulationResult;
            _threadCoefSendByMars.CoefUploadPercentChanged += this.OnCoefUploadPercentChanged;
            _threadCoefSendByMars.ServerProxy = this._serverProxy;
            _threadCoefSendByMars.Start();
        }

        /// <summary>
        /// AnalysisDataForModule calls this once all packets are queued and before waiting for the
        /// result; ThreadStop calls it only if that has not happened.
        /// </summary>
        private void IDispose()
        {
            _isDispose = true;
            if (_threadCoefSendByMars != null) _threadCoefSendByMars.IDispose();
        }

        /// <summary>
        /// Detaches both handlers before stopping, so no late result or progress event reaches this
        /// object after teardown.
        /// </summary>
        private void ThreadStop()
        {
            if (!_isDispose)
            {
                IDispose();
            }
            if (_threadCoefSendByMars != null)
            {
                _threadCoefSendByMars.ProtocolEncapsulationSendDataResultChanged -=
                    ProtocolEncapsulationResult;
                _threadCoefSendByMars.CoefUploadPercentChanged -= this.OnCoefUploadPercentChanged;
                
                _threadCoefSendByMars.Stop();
                // After this, Stop finds no sender and only sets the local flag; a later upload on
                // the same instance has no sender to use.
                _threadCoefSendByMars = null;
            }
        }
        
        /// <summary>
        /// Runs on whatever thread raises the event. Success stores the result lists; failure only
        /// replaces the message with the "send failed" variant.
        /// </summary>
        private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationSendDataResultChangedForModuleEventArgs args)
        {
            if (args.ResultData)
            {
                _result = true;
                SuccessModuleList = args.SuccessModuleList;
                FailModuleList = args.FailModuleList;
            }
            else
            {
                _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" +
                             Frm_CorrectionConfig.GetLanguageInfo("CoefficientSendFailed") + "》！";
            }
            // Signalled in both branches, so a waiting upload wakes up on failure too instead of
            // running into the timeout.
            _analysisDataEvent.Set();
        }
        #endregion

        #region 停止发送
        /// <summary>
        /// Requests cancellation: the local flag stops further enqueueing, and IsStop is passed on
        /// to the sender.
        /// </summary>
        internal void Stop()
        {
            _isStopped = true;
            // Copied to a local so a ThreadStop that nulls the field between the check and the
            // assignment cannot cause a null dereference.
            var sendThread = _threadCoefSendByMars;
            if (sendThread != null)
                sendThread.IsStop = true;
        }

        #endregion

        #region 发送模组校正系数
        /// <summary>
        /// Main entry point. It queues all areas, waits for the sender's outcome if anything was
        /// queued, and returns true only when the result is successful. On failure, resultData
        /// explains why: timeout, send failure, cancellation, a bad area or an exception.
        /// </summary>
        internal bool AnalysisDataForModule(List<SelectedAreaCoefs> selectedAreaCoefsList,
            int baseAddr, int singlePointByteLength, CoefType2 coefType, out ResultData resultData)
        {
            resultData = null;
            try
            {
                //容器1：解析线程实起，只要对象构造了就开启线程，没有从容器6取来取去。
                _isDispose = false;
                //需要选取的每个灯板ID的系数均参与计算，目前更新结果里未区分"灯板ID"和"单个灯板"。

                //容器6：用于存储不同的扫描板的模组灯板系数
                _result = false;

                #region 计算模组总数量并设置当前对象的相应属性
                // Total across all areas, for example areas holding 4 and 6 modules give 10; the
                // sender needs this to know how many modules to expect.
                int selectedAreaAllModuleCount = 0;
                foreach (SelectedAreaCoefs item in selectedAreaCoefsList)
                {
                    selectedAreaAllModuleCount += item.ModuleInfoCoefs.Count;
                }
                _threadCoefSendByMars.ModuleCount = selectedAreaAllModuleCount;
                #endregion

                bool bRet = false;
                //每个扫描板对应选择之后的灯板区域，然后拼接成一个大的灯板进行发送
                bRet = GetModuleCoefOtherByDatabase(selectedAreaCoefsList, baseAddr, singlePointByteLength, coefType, out resultData);
                if (!bRet)
                {
                    //解析与发送数据出错
                    ThreadStop();
                    return false;
                }

                // All packets are queued at this point, so the sender is told so before waiting
                // begins.
                IDispose();

                //以下情况下，正确发送数据：不需要容器6结果；容器5中有数据且递归
                //否则发送失败
                if (_isNeedWait)
                {
                    // The setting is read as seconds and converted to milliseconds, e.g. 30
                    // becomes 30000 ms; a conversion error ends up in the catch below.
                    bool b = _analysisDataEvent.WaitOne(Convert.ToInt32(Config.GetSetting("CoefUploadMaxWaitTime")) * 1000);
                    // A timeout is reported as Failed, separately from the Fail result used when
                    // the sender itself reports failure.
                    if (!b)
                    {
                        resultData = new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Failed,
                            ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefWaitTimeout") + "！",// "发送超时！"
                        };
                        ThreadStop();
                        return false;
                    }
                }
                else
                {
                    // Reached only when no packet was queued, for example when every module failed
                    // to parse; the failures recorded by the sender become the failure list.
                    FailModuleList = _threadCoefSendByMars.GetFailModuleList();
                    _result = true;
                }

                //解析成功：全部发送成功
                if (_result)
                {
                    ThreadStop();
                    return true;
                }
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Fail,
                    ResultMsg = _resultMsg,
                };
                ThreadStop();
                return false;
            }
            catch (Exception e)
            {
                // Any exception, including one raised while waiting or reading the setting, is
                // logged and turned into an ExceptionIn result.
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") +
                                "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
                };

                SystemLogCtrl.Error(e.Message);
                CorrectionLog.LogInfo("Exception >> AnalysisDataByMcu >> AnalysisData " + e.Message);
                CorrectionLog.LogException(e);

                ThreadStop();
                return false;
            }
        }

        #region 获取模组的结果
        /// <summary>
        /// Runs OperatrationCoef for each area, passing the area index and the area count so the
        /// last area can be flagged.
        /// </summary>
        private bool GetModuleCoefOtherByDatabase(List<SelectedAreaCoefs> selectedAreaCoefsList,
            int baseAddr, int singlePointByteLength, CoefType2 coefType, out ResultData resultData)
        {
            resultData = null;
            var coefFileOperate = new MultiLayerCorrectionFileOperate.CoefFileOperate();
            try
            {
                var bRet = true;

                // Same total as computed in AnalysisDataForModule; it is used to detect when the
                // running _sendModuleCount reaches the final module.
                int selectModuleCount = GetSelectAreaAllModuleCount(selectedAreaCoefsList);
                //异步——拆包——发送
                //主线程：创建对象，1.取数拆包2.收集(解压帧一期尾包不考虑，即不拆第二层)3.入队4.控制线程完成情况
                //如果选区里灯板系数元数据个数不一致，处理也会有问题(这种可能不到万分之一)
                for (var index = 0; index < selectedAreaCoefsList.Count; index++)
                {
                    #region 监控的线程内发包--拆分--发送的方式取代(每次发送时，把所有发包的模组解析方式写入，在线程内发包、拆分、发送
                    var sca = selectedAreaCoefsList[index];
                    // Each call gets a fresh ModuleCoefUploadInfo, so the CoefArray set for one
                    // area never carries over to the next.
                    var tuple = OperatrationCoef(
                        new ModuleCoefUploadInfo()
                        {
                            BaseAddr = baseAddr,
                            SinglePointByteLength = singlePointByteLength,
                        },
                        sca,
                        coefType, //公共校正
                        selectModuleCount, index, selectedAreaCoefsList.Count, out resultData);
                    if (!tuple)
                    {
                        return false;
                    }
      
                    #endregion
                }
                return bRet;
            }
            catch (Exception e)
            {
                coefFileOperate.CloseDataBase();
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionIn,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") +
                                "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")",
                };

                SystemLogCtrl.Error(e.Message);
                CorrectionLog.LogInfo("Exception >> AnalysisDataByMcu >> GetCoefOtherByDatabase " + e.Message);
                CorrectionLog.LogException(e);

                return false;
            }
        }
        /// <summary>
        /// Loads every module of one area, then takes one of two paths. If all modules parsed,
        /// their areas fill the selected rectangle and splicing succeeds, the area is sent as one
        /// packet with moduleIndex int.MaxValue. Otherwise each parsed module is sent on its own.
        /// </summary>
        private bool OperatrationCoef(ModuleCoefUploadInfo moduleCoefUploadInfo,
            SelectedAreaCoefs selectedAreaCoefs, CoefType2 coefType, int allSelectModuleCount, int currScan, int scanCount, out ResultData resultData)
        {
            resultData = null;

            //解析数据库，基于扫描板拼大块，然后按照分辨率拼成不同的包，最终的结果选入队
            bool isAllModuleSuccess;
            //将每个灯板数据库里的数据放到对应选择灯板区域里，并把解析结果缓存在容器里
            SetModuleCoefToSelectedAreaCoefs(ref selectedAreaCoefs, coefType,
                moduleCoefUploadInfo.SinglePointByteLength, out isAllModuleSuccess);//通道选择区域的模组系数已经从数据库中解析到matrx
            ushort[] modulesCoef;
            //判断是否需要拼接区域(某些灯板需要拼接，某些则需要解析)
            if (isAllModuleSuccess && ModuleCoefInScanIsSelectionAll(selectedAreaCoefs) && ModuleCoefficientSplicing(selectedAreaCoefs, coefType, out modulesCoef))
            {
                // The whole area counts at once toward the running total, since its modules go out
                // as one packet.
                _sendModuleCount += selectedAreaCoefs.ModuleInfoCoefs.Count;
                // Joins module IDs with "|" and no trailing separator, e.g. IDs A, B, C give
                // "A|B|C".
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < selectedAreaCoefs.ModuleInfoCoefs.Count; i++)
                {
                    if(i == selectedAreaCoefs.ModuleInfoCoefs.Count-1)
                    {
                        sb.Append(selectedAreaCoefs.ModuleInfoCoefs[i].ModuleId);
                    }
                    else
                    {
                        sb.Append(selectedAreaCoefs.ModuleInfoCoefs[i].ModuleId + "|");
                    }
                }
                // Cancellation is checked after parsing but before enqueueing, so a stopped upload
                // queues nothing more.
                if (_isStopped)
                {
                    resultData = new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                        ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！",
                    };
                    return false;
                }
                // Marks the last area of the list, e.g. with scanCount 3 only currScan 2 gives
                // true.
                bool isGroupLstPackage = (currScan == scanCount - 1);
                moduleCoefUploadInfo.CoefArray = modulesCoef;
                // false goes into the callee's isGroupLstPackage parameter and this area-last flag
                // into its isLstPackage parameter.
                var bRet1 = rotocolEncapsulationEnqueueTaskFroModule(moduleCoefUploadInfo,
                      selectedAreaCoefs, false, isGroupLstPackage, int.MaxValue, sb.ToString(), out resultData);
                if (!bRet1)
                {
                    return false;
                }
            }
            else
            {
                // Per-module path, used when any module failed to parse or the modules could not
                // be spliced into one rectangle.
                var j = 0;
                while (j < selectedAreaCoefs.ModuleInfoCoefs.Count)
                {
                    // Counted before the parse check, so failed modules still advance the running
                    // total toward allSelectModuleCount.
                    _sendModuleCount++;
                    ModuleInfoCoef moduleInfoCoefTemp = selectedAreaCoefs.ModuleInfoCoefs[j];

                    if (!moduleInfoCoefTemp.IsParseSuccess)
                    {
                        // A failed module sends nothing; if it was the last one overall, the
                        // sender is told the final packet has been reached.
                        SetFinalSign(allSelectModuleCount);
                    }
                    else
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
                        // Switches the rectangle so the packet built from selectedAreaCoefs
                        // describes this module's position rather than the whole area.
                        selectedAreaCoefs.SelectedRectInScanBd = selectedAreaCoefs.ModuleInfoCoefs[j].SelectedModuleInScanBd;
                        // True only for the module that brings the running count to the total,
                        // e.g. the 10th of 10.
                        var isGroupLstPackage = (_sendModuleCount == allSelectModuleCount);
                        moduleCoefUploadInfo.CoefArray = selectedAreaCoefs.ModuleInfoCoefs[j].SelectedModuleCoefs;

                        var bRet = rotocolEncapsulationEnqueueTaskFroModule(moduleCoefUploadInfo,
                            selectedAreaCoefs, false, isGroupLstPackage,
                            selectedAreaCoefs.ModuleInfoCoefs[j].ModuleIndex, selectedAreaCoefs.ModuleInfoCoefs[j].ModuleId, out resultData);
                        if (!bRet)
                        {
                            return false;
                        }
                    }
                    j++;
                }
            }

            return true;
        }
        

        /// <summary>
        /// Used only for modules that fail parsing, so the sender still learns the sequence ended
        /// when the last module produced no packet.
        /// </summary>
        private void SetFinalSign(int allSelectModuleCount)
        {
            if (_sendModuleCount == allSelectModuleCount)
            {
                _threadCoefSendByMars.SetFinalSign();
            }
        }
        #endregion

        /// <summary>
        /// Rejects a missing or empty coefficient array with a Fail result naming
        /// sender-port-connect-module. Otherwise it marks that a result must be awaited and queues
        /// one packet built from the area's scan-board data and the transformed coefficients.
        /// </summary>
        private bool rotocolEncapsulationEnqueueTaskFroModule(ModuleCoefUploadInfo moduleCoefUploadInfo,
            SelectedAreaCoefs selectedAreaCoef, bool isGroupLstPackage, bool isLstPackage,
            int moduleIndex, string moduleId, out ResultData resultData)
        {
            resultData = new ResultData();
            // The error message reads selectedAreaCoef.ScanBdInfo, so the area object must be
            // non-null even when the coefficients are missing.
            if (moduleCoefUploadInfo == null || moduleCoefUploadInfo.CoefArray == null || moduleCoefUploadInfo.CoefArray.Length == 0)
            {
                resultData = new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Fail,
                    ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！<<" +
                                Frm_CorrectionConfig.GetLanguageInfo("CoefficientIsNull") + ">>" +
                                $"({selectedAreaCoef.ScanBdInfo.SenderIndex}-{selectedAreaCoef.ScanBdInfo.PortIndex}" +
                                $"-{selectedAreaCoef.ScanBdInfo.ConnectIndex}-{moduleId})",
                };
                return false;
            }
            // Set before enqueueing; once any packet is queued, AnalysisDataForModule waits for
            // the sender's result event instead of assuming success.
            _isNeedWait = true;
            //队列：(相同扫描板，拼接划分后的每一个模组的系数)
            _threadCoefSendByMars.EnqueueTask
            (
                new QueueCorrectionCofeOriginal
                (
                    //单台，所有小程序中发送
                    _commPort, selectedAreaCoef.ScanBdInfo.SenderIndex, selectedAreaCoef.ScanBdInfo.PortIndex, selectedAreaCoef.ScanBdInfo.ConnectIndex,
                    moduleCoefUploadInfo.BaseAddr,
                    //每个扫描板一个，归一，彩平，低亮，常规） //对处于选区内的扫描板设置
                    _uploadTypeImp.CoefTransformHandle(_compressStrategy, moduleCoefUploadInfo.CoefArray, this._nowUploadIndexForCompsite),
                    selectedAreaCoef.ScanBdInfo.Width, selectedAreaCoef.ScanBdInfo.Height,
                    selectedAreaCoef.SelectedRectInScanBd,
                    moduleCoefUploadInfo.SinglePointByteLength,
                    isGroupLstPackage, isLstPackage, moduleIndex, moduleId
                )
            );

            return true;
        }

        #region 获取已经选择的灯板数量
        /// <summary>
        /// Sums module counts over all areas; an empty list gives 0.
        /// </summary>
        private int GetSelectAreaAllModuleCount(List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            var result = 0;

            foreach (var value in selectedAreaCoefsList)
                result += value.ModuleInfoCoefs.Count;
            return result;
        }
        #endregion

        #region 设置灯板系数到选择的区域
        /// <summary>
        /// Loads each module's coefficients from its database and records per-module success. The
        /// returned array is stored even on failure, where it may be null or of the wrong size;
        /// only IsParseSuccess tells whether it is usable.
        /// </summary>
        private void SetModuleCoefToSelectedAreaCoefs(ref SelectedAreaCoefs selectedAreaCoefs,
            CoefType2 coefType, int singlePointByteLength, out bool isAllModuleSuccess)
        {
            //每次发送的灯板是基于扫描板来选择的，理论上存在无数灯板，每个灯板都有全局ID，从A出发，一直到I（记录终止的扫描卡及灯板60个），最终需要缓存60个灯板的系数，因此此处需要使用字典
            isAllModuleSuccess = true;
            for (var i = 0; i < selectedAreaCoefs.ModuleInfoCoefs.Count; i++)
            {
                bool isSuccess = false;
                var modulesCoef = GetModuleCoefFromDB(coefType, selectedAreaCoefs.ModuleInfoCoefs[i],
                    selectedAreaCoefs, singlePointByteLength, out isSuccess);
                if (isSuccess == false)
                {
                    selectedAreaCoefs.ModuleInfoCoefs[i].IsParseSuccess = false;
                    isAllModuleSuccess = false;
                }
                else
                {
                    selectedAreaCoefs.ModuleInfoCoefs[i].IsParseSuccess = true;
                }
                // Stored regardless of success; the per-module send path skips modules whose
                // IsParseSuccess is false.
                selectedAreaCoefs.ModuleInfoCoefs[i].SelectedModuleCoefs = modulesCoef;
            }

        }

        /// <summary>
        /// Checks in order that the module ID is known, has a non-empty database path, reads
        /// without error, yields a non-empty array and matches the module's rectangle. Each failure
        /// is recorded through SetErrorInfo and returns with isSuccess false.
        /// </summary>
        private ushort[] GetModuleCoefFromDB(CoefType2 coefType, ModuleInfoCoef moduleInfoCoef,
            SelectedAreaCoefs selectedAreaCoefs, int singlePointByteLength, out bool isSuccess)
        {
            isSuccess = false;
            ushort[] resultCoef = null;

            // Find returns the matching ID string or null, so a null here means the ID is not in
            // the global list.
            var moduleId = CorrectionGlobal.AllModuleIDList.Find(a => a == moduleInfoCoef.ModuleId);
            if (moduleId == null)
            {
                this.SetErrorInfo(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, "数据库文件中无当前灯板ID!", "DBInfoNotContainsThisModuleID");
                return resultCoef;
            }
            string moduleIdPath;
            // An ID listed in AllModuleIDList but missing from AllModuleIDInfos, or mapped to an
            // empty path, is reported the same way as an unknown ID.
            if(CorrectionGlobal.AllModuleIDInfos.TryGetValue(moduleId, out moduleIdPath) && !string.IsNullOrEmpty(moduleIdPath))
            {
                if (!this.CoefAnalysisDB(coefType, moduleId,
                moduleIdPath,
                out resultCoef))
                {
                    this.SetErrorInfo(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, "解析数据库失败!", "AnalysisDBCoefFail");
                    return resultCoef;
                }
            }
            else
            {
                this.SetErrorInfo(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, "数据库文件中无当前灯板ID!", "DBInfoNotContainsThisModuleID");
                return resultCoef;
            }

            if (resultCoef == null || resultCoef.Length == 0)
            {
                this.SetErrorInfo(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, "解析数据库失败!", "AnalysisDBCoefFail");
                return resultCoef;
            }

            // Values per pixel times pixel count must match, e.g. width rate 3 and a 64x32 module
            // expect 6144 values, since 6144/3 = 2048 = 64*32.
            if (resultCoef.Length / this._uploadTypeImp.GetWidthRate() != moduleInfoCoef.SelectedModuleInScanBd.Width *
                moduleInfoCoef.SelectedModuleInScanBd.Height)
            {
                this.SetErrorInfo(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, "解析数据与选择区域大小不匹配!", "AnalysisDBLenIsNotSelectArea");
                return resultCoef;
            }
            isSuccess = true;
            return resultCoef;
        }

        /// <summary>
        /// Opens the module's database, reads with the reader matching the coefficient type, then
        /// closes it. An unopenable database or an unhandled type returns false with coefs null; an
        /// exception is logged and returns false.
        /// </summary>
        private bool CoefAnalysisDB(CoefType2 coefType, string moduleID, string path, out ushort[] coefs)
        {
            var coefAnalysis = new CoefAnalysis();
            var bRet = false;
            coefs = null;
            try
            {
                if (coefAnalysis.OpenDataBase(path))
                {
                    if (coefType == CoefType2.CommonCorrection)
                    {
                        bRet = coefAnalysis.GetCoefsByCommonAll(moduleID, out coefs);
                    }
                    else if (coefType == CoefType2.MultiLayerBrightCorrection)
                    {
                        ushort[] darkCoefs;//需要亮线亮度系数
                        // Only the second output is returned; the first array is read and
                        // discarded.
                        bRet = coefAnalysis.GetCoefsByMultiLayerAll(moduleID, out darkCoefs, out coefs);
                    }
                    else if (coefType == CoefType2.LowLumCorrection)
                    {
                        bRet = coefAnalysis.GetCoefsByLowLumAll(moduleID, out coefs);
                    }
                    coefAnalysis.CloseDataBase();
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
                coefAnalysis.CloseDataBase();
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// The text looked up by key replaces the built-in default only when the lookup returns a
        /// non-empty string.
        /// </summary>
        private void SetErrorInfo(ModuleInfoCoef moduleInfoCoef, SelectedAreaCoefs selectedAreaCoefs, int singlePointByteLength, string failReasion, string key)
        {
            var failReasionTemp = Frm_CorrectionConfig.GetLanguageInfo(key);
            if (!string.IsNullOrEmpty(failReasionTemp))
            {
                failReasion = failReasionTemp;
            }
            SetAnalysisDataFail(moduleInfoCoef, selectedAreaCoefs, singlePointByteLength, failReasion);
        }

        /// <summary>
        /// Records a module failure with the sender under the module key built from port, sender,
        /// port index, connection and module ID. The placeholder packet has base address -1 and no
        /// coefficients, and carries the reason in Notes and UploadRes.
        /// </summary>
        private void SetAnalysisDataFail(ModuleInfoCoef moduleInfoCoef, SelectedAreaCoefs selectedAreaCoefs, int singlePointByteLength, string failReasion)
        {
            string moduleKey = CorrectionGlobal.GetModuleKey(_commPort, selectedAreaCoefs.ScanBdInfo.SenderIndex, selectedAreaCoefs.ScanBdInfo.PortIndex,
                selectedAreaCoefs.ScanBdInfo.ConnectIndex, moduleInfoCoef.ModuleId);
            QueueCorrectionCofeOriginal queueCorrectionCofeOriginal = new QueueCorrectionCofeOriginal(
            _commPort, selectedAreaCoefs.ScanBdInfo.SenderIndex, selectedAreaCoefs.ScanBdInfo.PortIndex,
            selectedAreaCoefs.ScanBdInfo.ConnectIndex, -1, null,
            (ushort)moduleInfoCoef.SelectedModuleInScanBd.Width, (ushort)moduleInfoCoef.SelectedModuleInScanBd.Height,
            moduleInfoCoef.SelectedModuleInScanBd,
            singlePointByteLength,
            false, false, moduleInfoCoef.ModuleIndex, moduleInfoCoef.ModuleId);

            queueCorrectionCofeOriginal.Notes = failReasion;

            _threadCoefSendByMars.SetAnalysisDataFail(moduleKey, queueCorrectionCofeOriginal, new ModuleIDDisplayInfo
            {
                IsDefault = false,
                Sender = selectedAreaCoefs.ScanBdInfo.SenderIndex,
                Port = selectedAreaCoefs.ScanBdInfo.PortIndex,
                ScanBd = selectedAreaCoefs.ScanBdInfo.ConnectIndex,
                ModuleIndex = moduleInfoCoef.ModuleIndex,
                ModuleId = moduleInfoCoef.ModuleId,
                UploadRes = failReasion
            });
        }
        #endregion

        #region 模组拼接
        /// <summary>
        /// Orders the area's modules row by row into a position-keyed dictionary, then splices
        /// their coefficients. For example, a 128x64 rectangle of four 64x32 modules gives order
        /// (0,0), (64,0), (0,32), (64,32), col 2 and row 2.
        /// </summary>
        private bool ModuleCoefficientSplicing(SelectedAreaCoefs selectedAreaCoefs, CoefType2 coefType, out ushort[] allModuleCoef)
        {
            allModuleCoef = null;
            Dictionary<int, ModuleInfoCoef> moduleCoefsDic = new Dictionary<int, ModuleInfoCoef>();
            int modulePos = 0;
            Rectangle previousModuleInScanBd = new Rectangle(0, 0, 0, 0);
            int selectedAreaAllModuleCount = selectedAreaCoefs.SelectedRectInScanBd.Width * selectedAreaCoefs.SelectedRectInScanBd.Height;
            int selectedAreaAllModuleCount1 = 0;//已拼接灯板的面积总和
            // Each pass adds one module: the first at (0,0), then the neighbour to the right in
            // the same row, or failing that the first-column module of the next row.
            while (moduleCoefsDic.Count != selectedAreaCoefs.ModuleInfoCoefs.Count)
            {
                // Bails out once more passes have run than there are modules while the covered
                // area still differs from the rectangle.
                if (modulePos > selectedAreaCoefs.ModuleInfoCoefs.Count && selectedAreaAllModuleCount!= selectedAreaAllModuleCount1)
                {
                    return false;
                }
                // Adds the previously placed module's area, so the sum lags one module behind the
                // dictionary contents.
                selectedAreaAllModuleCount1 += previousModuleInScanBd.Width * previousModuleInScanBd.Height;//前一个灯板的面积
                // Stops early once the covered area reaches the rectangle's area, even if modules
                // remain unplaced.
                if (selectedAreaAllModuleCount <= selectedAreaAllModuleCount1)
                {
                    break;
                }

                if (modulePos == 0)
                {
                    //找到x=0,y=0的，作为起始的第一个
                    ModuleInfoCoef firstModule = selectedAreaCoefs.ModuleInfoCoefs.Find(a => a.SelectedModuleInScanBd.X == 0 && a.SelectedModuleInScanBd.Y == 0);
                    if (firstModule == null)
                    {
                        return false;
                    }
                    moduleCoefsDic.Add((modulePos++),firstModule);
                    previousModuleInScanBd = firstModule.SelectedModuleInScanBd;
                    continue;
                }

                moduleCoefsDic.TryGetValue(modulePos - 1, out ModuleInfoCoef previousModule);
                if (previousModule == null)
                {
                    return false;
                }
                //找到和前一个灯板紧挨着的，位于横向最近或下一行首列的灯板
                ModuleInfoCoef nextModule = selectedAreaCoefs.ModuleInfoCoefs.Find(a => a.SelectedModuleInScanBd.X == previousModuleInScanBd.X + previousModuleInScanBd.Width && a.SelectedModuleInScanBd.Y == previousModuleInScanBd.Y);
                if (nextModule == null)
                {
                    nextModule = selectedAreaCoefs.ModuleInfoCoefs.Find(a => a.SelectedModuleInScanBd.Y == (previousModuleInScanBd.Y + previousModuleInScanBd.Height) && a.SelectedModuleInScanBd.X == 0);
                }
                if (nextModule == null)
                {
                    return false;
                }
                moduleCoefsDic.Add((modulePos++),nextModule);
                previousModuleInScanBd = nextModule.SelectedModuleInScanBd;
            }

            int singleCoefLen = _uploadTypeImp.GetWidthRate();//单个像素点系数的长度
            // Column and row counts come from the first module in the list and assume every module
            // has the same size; e.g. 128/64 gives 2 columns.
            int col = selectedAreaCoefs.SelectedRectInScanBd.Width / selectedAreaCoefs.ModuleInfoCoefs[0].SelectedModuleInScanBd.Width;//列数
            int row = selectedAreaCoefs.SelectedRectInScanBd.Height / selectedAreaCoefs.ModuleInfoCoefs[0].SelectedModuleInScanBd.Height;//行数(所有全部对齐)
            if (coefType == CoefType2.CommonCorrection)
            {
                allModuleCoef = ModuleCommonCoefficientSplicing(moduleCoefsDic, singleCoefLen, col, row, selectedAreaAllModuleCount);
            }
            else if (coefType == CoefType2.MultiLayerBrightCorrection)
            {
                allModuleCoef = ModuleMultiCoefficientSplicing(moduleCoefsDic, singleCoefLen, col, row, selectedAreaAllModuleCount);
            }
            else if (coefType == CoefType2.LowLumCorrection)
            {
                allModuleCoef = ModuleLowCoefficientSplicing(moduleCoefsDic, singleCoefLen, col, row, selectedAreaAllModuleCount);
            }
            else
            {
                return false;
            }

            if (allModuleCoef == null || allModuleCoef.Length == 0)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// All three type-specific wrappers delegate to the same splice with identical arguments;
        /// the coefficient type does not change the layout.
        /// </summary>
        private ushort[] ModuleLowCoefficientSplicing(Dictionary<int, ModuleInfoCoef> moduleCoefsDic, int singleCoefLen, int col, int row, int allCoefPoint)
        {
            //查看所有像素点数据结构==通道选择区域像素点位置总和
            return this.ModuleCoefSplicing(moduleCoefsDic, singleCoefLen, col, row, allCoefPoint);
        }

        private ushort[] ModuleCommonCoefficientSplicing(Dictionary<int, ModuleInfoCoef> moduleCoefsDic, int singleCoefLen, int col, int row, int allCoefPoint)
        {
            //查看所有像素点数据结构==通道选择区域像素点位置总和
            return this.ModuleCoefSplicing(moduleCoefsDic, singleCoefLen, col, row, allCoefPoint);
        }

        private ushort[] ModuleMultiCoefficientSplicing(Dictionary<int, ModuleInfoCoef> moduleCoefsDic, int singleCoefLen, int col, int row, int allCoefPoint)
        {
            //查看所有像素点数据结构==通道选择区域像素点位置总和
            return this.ModuleCoefSplicing(moduleCoefsDic, singleCoefLen, col, row, allCoefPoint);
        }

        //通道选择区域的灯板系数拼接
        private ushort[] ModuleCoefSplicing(Dictionary<int, ModuleInfoCoef> moduleCoefsDic, int singleCoefLen, int col, int row, int allCoefPoint)
        {
            // Builds one array of allCoefPoint times singleCoefLen values. For each module row,
            // pixel row k takes row k of each module in order; two 64-wide modules at 3 values per
            // pixel give two 192-value slices, 384 values per output row.
            if (moduleCoefsDic == null || moduleCoefsDic.Count == 0)
            {
                return null;
            }

            ushort[] result = new ushort[allCoefPoint * singleCoefLen];
            ModuleInfoCoef moduleInfoCoef;
            int moduleHeight = 0;//每个灯板系数的高度
            int moduleWidth = 0;//每个灯板系数的宽度(列数)

            int ResultPos = 0;//拼接后的数组的写入位置

            List<ushort[]> modulesTempCoef = new List<ushort[]>();
            for (var i = 0; i < row; i++)
            {
                modulesTempCoef.Clear();
                for (var j = 0; j < col; j++)
                {
                    moduleCoefsDic.TryGetValue(i * col + j, out moduleInfoCoef);//通过(i, j)确定Index.
                    // A missing position or empty module array returns null, which makes splicing
                    // fail and sends the area module by module instead.
                    if (moduleInfoCoef == null || moduleInfoCoef.SelectedModuleCoefs == null || moduleInfoCoef.SelectedModuleCoefs.Length == 0)
                    {
                        return null;
                    }
                    moduleHeight = moduleInfoCoef.SelectedModuleInScanBd.Height;
                    moduleWidth = moduleInfoCoef.SelectedModuleInScanBd.Width;
                    modulesTempCoef.Add(moduleInfoCoef.SelectedModuleCoefs);
                }

                #region 从上到下，一行行的遍历
                // Height and width come from the last module read in the row and are used for
                // every module of that row.
                for (int k = 0; k < moduleHeight; k++)
                {
                    foreach (var moduleCoef in modulesTempCoef)//取出集合里的每一个灯板系数——从前到后，按顺序1-2-3
                    {
                        // Copies pixel row k of one module; an array shorter than expected makes
                        // Array.Copy throw, and the exception is caught in
                        // GetModuleCoefOtherByDatabase.
                        Array.Copy(moduleCoef, k * singleCoefLen * moduleWidth, result, ResultPos, singleCoefLen * moduleWidth);//k:第k行
                        ResultPos = ResultPos + singleCoefLen * moduleWidth;//更新起始位置，准备插入下一个对应的灯板数据
                    }
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// True when the modules' summed areas equal the selected rectangle's area, e.g. 128x64 =
        /// 8192 against four 64x32 modules; only the totals are compared, not the positions.
        /// </summary>
        private bool ModuleCoefInScanIsSelectionAll(SelectedAreaCoefs selectedAreaCoefs)
        {
            int selectedAreaAllModuleCount = selectedAreaCoefs.SelectedRectInScanBd.Width * selectedAreaCoefs.SelectedRectInScanBd.Height;
            int selectedAreaAllModuleCount1 = 0;
            foreach (var item in selectedAreaCoefs.ModuleInfoCoefs)
            {
                selectedAreaAllModuleCount1 += item.SelectedModuleInScanBd.Width * item.SelectedModuleInScanBd.Height;
            }
            return (selectedAreaAllModuleCount == selectedAreaAllModuleCount1);
        }
        #endregion
        #endregion
    }
}
