using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrightDarkLineFileOperate;
using LCT.Config.ConfigInformation;
using MatrixLibrary;
using MultiLayerCorrectionFileOperate;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.Model;
using Nova.Lct.Framework.Common;
using System.Linq;
using SyveTra.Correction.CorrectionCoefAnalysis;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData
{
  /// <summary>
  /// Reads the coefficients for each selected area and feeds them into the three-stage worker
  /// chain. The outcome is gathered from the workers' result events.
  /// </summary>
  internal partial class AnalysisDataByHttp
  {
    private ISingleCoefUploadImp _uploadTypeImp = null;
    private byte _nowUploadIndexForCompsite = 0;
    private string _commPort = string.Empty;
    private ISingleCoefCompressStrategy _compressStrategy = null;
    /// <summary>
    /// This is the number of areas per group, taken from the configuration with a default of 10.
    /// </summary>
    private int everyLength = ConfigValue.GetValueByInt(ConfigKey.ConfigHubItemNumber, 10);
    //接口请求结果
    private bool _result = false;
    private bool _resultPackage = true;
    private bool _resultEncapsulation = true;
    private bool _resultHttp = true;
    private bool _isDispose = false;
    /// <summary>
    /// This is the default failure text. It is shown when a run fails and no stage has reported a
    /// specific reason.
    /// </summary>
    private string _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！";

    //是否停止
    private bool _isStopped = false;
    private ThreadCoefDissectionAndAssemble _threadCoefDissectionAndAssemble = new ThreadCoefDissectionAndAssemble();//线程一
    private ThreadCoefStoreToFile _threadCoefStoreToFile = new ThreadCoefStoreToFile();                    //线程二
    private ThreadHttpRequest _threadHttpRequest = new ThreadHttpRequest();                                //线程三

    /// <summary>
    /// This constructor leaves the workers unwired and unstarted, and it leaves _uploadTypeImp and
    /// _compressStrategy null.
    /// </summary>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.CoefReading.cs holds fuller
    internal AnalysisDataByHttp() { }
#endif

    /// <summary>
    /// The workers start as soon as the object is constructed, before any data is queued.
    /// </summary>
    internal AnalysisDataByHttp(ISingleCoefUploadImp uploadTypeImp, ISingleCoefCompressStrategy compressStrategy, string commPort, byte nowUploadIndexForCompsite)
    {
      this._uploadTypeImp = uploadTypeImp;
      this._compressStrategy = compressStrategy;
      this._commPort = commPort;
      this._nowUploadIndexForCompsite = nowUploadIndexForCompsite;

      ThreadInitialization();
    }

    internal event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.CoefReading.cs holds fuller
    private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
    {
      if (CoefUploadPercentChanged != null)
      {
        this.CoefUploadPercentChanged(sender, e);
      }
    }
#endif

    #region 三层线程初始化、各线程事件处理函数
    /// <summary>
    /// 三层线程初始化
    /// </summary>
#if ANALYSISDATABYHTTP_COPY // repeats members that AnalysisDataByHttp.CoefReading.cs holds fuller
    private void ThreadInitialization()
    {
      // Each stage gets its downstream stage and its result handler before it is started. The
      // chain is cutting and assembly, then storing to file, then the HTTP request.
      _threadCoefDissectionAndAssemble.CoefStoreToFile = _threadCoefStoreToFile;
      _threadCoefDissectionAndAssemble.ProtocolEncapsulationResultChanged += new ProtocolEncapsulationResultChangedEventHandler(ProtocolEncapsulationResult);
      _threadCoefDissectionAndAssemble.Start();

      _threadCoefStoreToFile.HttpRequest = _threadHttpRequest;
      _threadCoefStoreToFile.ProtocolPackageResultChanged += new ProtocolPackageResultChangedEventHandler(ProtocolPackageResult);
      _threadCoefStoreToFile.Start();

      _threadHttpRequest.HttpRequestResultChanged += new HttpRequestResultChangedEventHandler(HttpRequestResult);
      _threadHttpRequest.Start();
    }
#endif

    /// <summary>
    /// 释放三层线程
    /// </summary>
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
    /// 三层线程停止
    /// </summary>
    private void ThreadStop()
    {
      // If AnalysisData has already disposed the workers, the _isDispose flag skips a second
      // Dispose.
      if (!_isDispose)
      {
        Dispose();
      }

      // Removal works because delegates compare equal by target and method, even though a new
      // delegate instance is built.
      if (_threadCoefDissectionAndAssemble != null)
      {
        _threadCoefDissectionAndAssemble.ProtocolEncapsulationResultChanged -= new ProtocolEncapsulationResultChangedEventHandler(ProtocolEncapsulationResult);
        _threadCoefDissectionAndAssemble.Stop();
        // Every exit of AnalysisData ends in ThreadStop, which nulls the worker fields. Workers
        // are created and wired only at construction, so one instance carries one upload.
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
    /// 协议组装结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void ProtocolEncapsulationResult(object sender, ProtocolEncapsulationResultChangedEventArgs args)
    {
      // Only the first cutting failure is recorded. A later HTTP failure still overwrites the
      // message.
      if (!args.ResultData && _resultEncapsulation)
      {
        _resultEncapsulation = false;
        _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientCuttingFailed") + "》！";
      }
    }

    /// <summary>
    /// 协议打包结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void ProtocolPackageResult(object sender, ProtocolPackageResultChangedEventArgs args)
    {
      // Only the first assembly failure is recorded. A later HTTP failure still overwrites the
      // message.
      if (!args.ResultData && _resultPackage)
      {
        _resultPackage = false;
        _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientAssemblyFailed") + "》！";
      }
    }

    /// <summary>
    /// 接口请求结果事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void HttpRequestResult(object sender, HttpRequestResultChangedEventArgs args)
    {
      // A success counts only if no earlier request of the run failed, so a failed group is not
      // hidden by the success of the last one. No HTTP result event during a run leaves _result
      // false, so the run fails with the generic message.
      if (args.ResultData)
      {
        _result = _resultHttp;
      }
      else
      {
        _result = false;
        _resultHttp = false;
        _resultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "《" + Frm_CorrectionConfig.GetLanguageInfo("HttpRequestFailed") + "》！";
      }
    }
    #endregion

    #region 数据解析，拼包，写文件
    /// <summary>
    /// 原始系数处理
    /// </summary>
    /// <param name="analysisDataParam">数据解析参数</param>
    /// <param name="resultData">上传结果</param>
    /// <returns>解析、转发成功标志</returns>
    internal bool AnalysisData(AnalysisDataParam analysisDataParam, out ResultData resultData)
    {
      resultData = null;
      try
      {
        // The per-run flags are reset, but _isStopped and _resultMsg are not.
        _isDispose = false;
        _result = false;
        _resultHttp = true;
        _resultPackage = true;
        _resultEncapsulation = true;
        // This is the number of groups, rounded up. For example, 25 areas with a group size of 10
        // give 3 groups, and 20 areas give 2. An empty area list gives 0 groups, so no reader loop
        // runs. A configured group size of 0 throws here, and the error is reported as
        // AnalysisFileException.
        int MaxCount = analysisDataParam.SelectedAreaCoefsList.Count % everyLength == 0 ? analysisDataParam.SelectedAreaCoefsList.Count / everyLength : analysisDataParam.SelectedAreaCoefsList.Count / everyLength + 1;
        // This keeps the configured group size before the field is overwritten. The readers
        // receive it as their starting group length.
        int _everyLength = everyLength;
        // With a single group, the field becomes the area count. The index i * everyLength + j
        // then stays within the list.
        if (MaxCount == 1)
        {
          everyLength = analysisDataParam.SelectedAreaCoefsList.Count;
        }
        bool bResult = false;
        // Bright/dark line fix always uses its own reader. The source type is checked inside that
        // reader.
        if (analysisDataParam.CoefType == CoefType2.BrightDarkLineFix)
        {
          bResult = GetCoefBrightDarkLineFile(analysisDataParam, MaxCount, _everyLength, out resultData);
        }
        else if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
        {
          if(CorrectionGlobal.IsV4DB)
          {
              bResult =  GetCoefOtherByDatabaseNew(analysisDataParam, MaxCount, _everyLength, out resultData);
          }
          else
          {
              bResult =  GetCoefOtherByDatabase(analysisDataParam, MaxCount, _everyLength, out resultData);
          }
        }
        else
        {
          bResult = GetCoefOtherByFile(analysisDataParam, MaxCount, _everyLength, out resultData);
        }
        // A false result means the reader has already filled resultData with a cancel,
        // null-coefficient or exception result.
        if (!bResult)
        {
          ThreadStop();
          return false;
        }
        // The three result flags are written by the worker event handlers. They are read only
        // after the workers have been disposed. A run counts as successful only if all three hold
        // when the flags are read.
        Dispose();
        if (_result && _resultPackage && _resultEncapsulation)
        {
          ThreadStop();
          return true;
        }
        resultData = new ResultData
        {
          ReplyPackageResult = ReplyPackageResult.ExceptionIn,
          ResultMsg = _resultMsg
        };
        ThreadStop();
        return false;
      }
      catch (Exception ex)
      {
        resultData = new ResultData
        {
          ReplyPackageResult = ReplyPackageResult.ExceptionIn,
          ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
        };
        SystemLogCtrl.Error(ex.Message);
        ThreadStop();
      }
      return false;
    }

    /// <summary>
    /// 停止原始系数上传
    /// </summary>
    internal void Stop()
    {
      // This only sets a flag. The readers check it before each area, and areas already queued are
      // not recalled. The flag is never cleared, so every later read loop cancels at its first
      // area.
      _isStopped = true;
    }

    /// <summary>
    /// 获取明暗线原始系数
    /// </summary>
    /// <param name="analysisDataParam">数据解析参数</param>
    /// <param name="resultData">上传结果</param>
    /// <returns>解析、转发成功标志</returns>
    private bool GetCoefBrightDarkLineFile(AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      BrightDarkLineFileOperate.CoefFileOperate brightDarkLineFileOperate = new BrightDarkLineFileOperate.CoefFileOperate();
      ushort[] usCoefArray = null;
      bool isGroupLstPackage = false;                                                                             //是否一组中最后一包数据
      bool isLstPackage = false;                                                                                  //是否全屏最后一包数据
      bool result = true;                                                                                         //协议组装结果
      for (int i = 0; i < MaxCount; i++)
      {
        if (i == (MaxCount - 1))
        {
          // The last group takes the remainder. For example, 25 areas with a group size of 10 end
          // with a group of 25 - 2 * 10 = 5. 7 areas form one group of 7 - 0 = 7.
          everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
        }
        for (int j = 0; j < everyCount; j++)
        {
          if (_isStopped)
          {
            resultData = new ResultData
            {
              ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
              ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
            };
            return false;
          }

          // Areas are taken in list order. The flat index of an area is its group number times the
          // group size plus its position in the group.
          SelectedAreaCoefs selectedAreaCoef = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j];
          if (CorrectionGlobal.SourcesType == DataSourcesType.Database)
          {
            // A database source reads with ReadCoefFromFile. Any other source reads with
            // ReadAreaCoefFromFile. Both take the file path and absolute screen coordinates.
            brightDarkLineFileOperate.ReadCoefFromFile(CorrectionGlobal.FilePath,
                              selectedAreaCoef.SelectedRectInScanBd.X +
                                      selectedAreaCoef.SelectedSbPosInScreen.X + analysisDataParam.ScreenX,
                              selectedAreaCoef.SelectedRectInScanBd.Y +
                                      selectedAreaCoef.SelectedSbPosInScreen.Y + analysisDataParam.ScreenY,
                              selectedAreaCoef.SelectedRectInScanBd.Width,
                              selectedAreaCoef.SelectedRectInScanBd.Height,
                              out usCoefArray);
          }
          else
          {
            brightDarkLineFileOperate.ReadAreaCoefFromFile(CorrectionGlobal.FilePath,
                                           selectedAreaCoef.SelectedRectInScanBd.X +
                                                   selectedAreaCoef.SelectedSbPosInScreen.X + analysisDataParam.ScreenX,
                                           selectedAreaCoef.SelectedRectInScanBd.Y +
                                                   selectedAreaCoef.SelectedSbPosInScreen.Y + analysisDataParam.ScreenY,
                                           selectedAreaCoef.SelectedRectInScanBd.Width,
                                           selectedAreaCoef.SelectedRectInScanBd.Height,
                                           out usCoefArray);
          }
          // The last area of a group and the last area of the whole run are flagged. The workers
          // receive these flags with the packet.
          isGroupLstPackage = ((j == (everyCount - 1)));
          isLstPackage = ((i == (MaxCount - 1)) && isGroupLstPackage);
          // Percent is computed before the area is queued, so it never reaches 100. For example,
          // the last of 25 areas reports 24 / 25 * 100 = 96.
          int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
          result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
          if (!result)
          {
            return false;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// 获取明暗线和明线暗线之外的原始系数(从数据库中获取)
    /// </summary>
    /// <param name="analysisDataParam">数据解析参数</param>
    /// <param name="resultData">上传结果</param>
    /// <returns>解析、转发成功标志</returns>
    private bool GetCoefOtherByDatabase(AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      MultiLayerCorrectionFileOperate.CoefFileOperate multiAryCopy = new MultiLayerCorrectionFileOperate.CoefFileOperate();
      try
      {
         return GetAndUploadCoef(multiAryCopy,analysisDataParam, MaxCount, everyCount, out resultData);
      }
      catch (Exception ex)
      {
        multiAryCopy.CloseDataBase();
        resultData = new ResultData
        {
          ReplyPackageResult = ReplyPackageResult.ExceptionIn,
          ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
        };
        SystemLogCtrl.Error(ex.Message);
        return false;
      }
    }

    /// <summary>
    /// 读取上传(数据库)
    /// </summary>
    /// <param name="correctionFileOperate"></param>
    /// <param name="analysisDataParam"></param>
    /// <param name="MaxCount"></param>
    /// <param name="everyCount"></param>
    /// <param name="resultData"></param>
    /// <returns></returns>
    private bool GetAndUploadCoef(MultiLayerCorrectionFileOperate.CoefFileOperate correctionFileOperate,AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      ushort[] usCoefArray = null;                                                                     //单点系数
      short[] sCoefArray = null;                                                                       //单点系数
      bool isGroupLstPackage = false;                                                                  //是否一组中最后一包数据
      bool isLstPackage = false;                                                                       //是否全屏最后一包数据
      bool result = true;                                                                              //协议组装结果
      // The database is opened here and closed when the loop completes, when queueing fails or
      // on a cancel.
      correctionFileOperate.OpenDataBase(CorrectionGlobal.FilePath);
      int screenInfo;
      int baseAddr;int steps;int oType;
      correctionFileOperate.ReadScreenInfo(out screenInfo, out baseAddr, out steps, out oType);
      // When steps is not 1, the coefficients are read per cabinet from 0,0 using CabinetID. The
      // final argument selects the data: 0 for common coefficients, 1 for low-gray coefficients.
      bool bSpecial = steps != 1;
      for (int i = 0; i < MaxCount; i++)
      {
        if (i == (MaxCount - 1))
        {
          everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
        }
        for (int j = 0; j < everyCount; j++)
        {
          if (_isStopped)
          {
            resultData = new ResultData
            {
              ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
              ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
            };
            correctionFileOperate.CloseDataBase();
            return false;
          }

          SelectedAreaCoefs selectedAreaCoef = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j];
          // This gives the absolute screen pixel: the area's offset in its scan board, plus the
          // scan board's position on the screen, plus the screen origin.
          long x = selectedAreaCoef.SelectedRectInScanBd.X +
                                              selectedAreaCoef.SelectedSbPosInScreen.X + analysisDataParam.ScreenX;
          long y = selectedAreaCoef.SelectedRectInScanBd.Y +
                                              selectedAreaCoef.SelectedSbPosInScreen.Y + analysisDataParam.ScreenY;
          // For regional upload, the read starts at 0,0 with the area's width and height, not at
          // its screen position.
          if (CorrectionGlobal.IsRegionalUpload)
          {
            x = 0;
            y = 0;
          }

          long width = selectedAreaCoef.SelectedRectInScanBd.Width;
          long height = selectedAreaCoef.SelectedRectInScanBd.Height;

          switch (analysisDataParam.CoefType)
          {
            case CoefType2.CommonCorrection:
              if(bSpecial)correctionFileOperate.ReadCommonCoefsFromFile_Cabinet(0, 0, width, height, out sCoefArray, CorrectionGlobal.CabinetID, 0);
              else  correctionFileOperate.ReadCommonCoefsFromFile_Screen(x, y, width, height, out sCoefArray);
              // Signed coefficients are converted element by element. A null array stays null, so
              // the enqueue step rejects it.
              usCoefArray = sCoefArray == null ? null : Array.ConvertAll(sCoefArray, CommonHelper.ShortSwitchToUshort);
              break;
            case CoefType2.MultiLayerBrightCorrection:
              int[] reserved1;
              byte[] reserved2;
              byte[] mlBright;
              correctionFileOperate.ReadMultiLayerCoefsFromFile(x, y, width, height,
                out reserved1, out reserved2, out mlBright);
              // Multi-layer data arrives as bytes and is regrouped into ushort values.
              usCoefArray = mlBright == null ? null : CommonHelper.ByteArrayToUshortArray(mlBright);
              break;
            case CoefType2.LowLumCorrection:
              if (bSpecial) correctionFileOperate.ReadCommonCoefsFromFile_Cabinet(0, 0, width, height, out sCoefArray, CorrectionGlobal.CabinetID, 1);
              else correctionFileOperate.ReadLowGrayCoefsFromFile(x, y, width, height, out sCoefArray);
              usCoefArray = sCoefArray == null ? null : Array.ConvertAll(sCoefArray, CommonHelper.ShortSwitchToUshort);
              break;
            default:
              break;
          }
          isGroupLstPackage = j == (everyCount - 1);
          isLstPackage = isGroupLstPackage && i == (MaxCount - 1);
          int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
          result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
          if (!result)
          {
            correctionFileOperate.CloseDataBase();
            return false;
          }
        }
      }
      correctionFileOperate.CloseDataBase();
      return true;
    }

    private bool GetCoefOtherByDatabaseNew(AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      try
      {
          CorrectionV4DBOperation.OpenDB(CorrectionGlobal.FilePath);
          return ReadAndUploadCoef(analysisDataParam, MaxCount, everyCount, out resultData);
      }
      catch (Exception ex)
      {
        resultData = new ResultData
        {
          ReplyPackageResult = ReplyPackageResult.ExceptionIn,
          ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCoefException") + "！(" + Frm_CorrectionConfig.GetLanguageInfo("ViewSystemLog") + ")"
        };
        SystemLogCtrl.Error(ex.Message);
        return false;
      }
      finally
      {
          // The database is closed on every path, including when OpenDB throws.
          CorrectionV4DBOperation.CloseDB();
      }
    }

    private bool ReadAndUploadCoef(AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      ushort[] usCoefArray = null;                                                                     //单点系数
      bool isGroupLstPackage = false;                                                                  //是否一组中最后一包数据
      bool isLstPackage = false;                                                                       //是否全屏最后一包数据
      bool result = true;                                                                              //协议组装结果
      bool IsNoCutRow = (CorrectionGlobal.DatabaseDBType == DatabaseDBType.DCS_DB );//DCSDB专属 不裁行
      for (int i = 0; i < MaxCount; i++)
      {
        if (i == (MaxCount - 1))
        {
          everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
        }
        for (int j = 0; j < everyCount; j++)
        {
          if (_isStopped)
          {
            resultData = new ResultData
            {
              ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
              ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
            };
            return false;
          }

          SelectedAreaCoefs selectedAreaCoef = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j];
          long x = selectedAreaCoef.SelectedRectInScanBd.X +
                                              selectedAreaCoef.SelectedSbPosInScreen.X + analysisDataParam.ScreenX;
          long y = selectedAreaCoef.SelectedRectInScanBd.Y +
                                              selectedAreaCoef.SelectedSbPosInScreen.Y + analysisDataParam.ScreenY;
          // A DCS database is read from 0,0, the same as a regional upload.
          if (CorrectionGlobal.IsRegionalUpload||IsNoCutRow)
          {
            x = 0;
            y = 0;
          }

          long width = selectedAreaCoef.SelectedRectInScanBd.Width;
          long height = selectedAreaCoef.SelectedRectInScanBd.Height;
          // The coefficients are read for the current screen or cabinet ID, selected by
          // coefficient type.
          CorrectionV4DBOperation.ReadCoefs(CorrectionGlobal.CurrentScreenOrCabID,analysisDataParam.CoefType,x,y,width,height,out usCoefArray);
          isGroupLstPackage = j == (everyCount - 1);
          isLstPackage = isGroupLstPackage && i == (MaxCount - 1);
          int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
          result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
          if (!result)
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// 获取明暗线和明线暗线之外的原始系数(从文件中获取)
    /// </summary>
    /// <param name="analysisDataParam">数据解析参数</param>
    /// <param name="resultData">上传结果</param>
    /// <returns>解析、转发成功标志</returns>
    private bool GetCoefOtherByFile(AnalysisDataParam analysisDataParam, int maxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      ushort[] usCoefArray = null;                                                                     //单点系数

      bool isGroupLstPackage = false; 
      bool isLstPackage = false;                                                                       //是否全屏最后一包数据
      bool result = true;                                                                              //协议组装结果
      using (FileStream fs = File.Open(CorrectionGlobal.FilePath, FileMode.Open, FileAccess.Read))
      {
        if (analysisDataParam.CoefType == CoefType2.MultiLayerBrightCorrection)
        {
          // The header is read from the start of the stream, with its marshalled size. The pixel
          // data follows it.
          MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
          int layerCount =
            CorrectionGlobal.GetMultiLayerCorrectionLayerCount(multiLayerAreaCoefFileHeader.GrayScaleList);
          for (int i = 0; i < maxCount; i++)
          {
            if (i == (maxCount - 1))
            {
              everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
            }
            for (int j = 0; j < everyCount; j++)
            {
              if (_isStopped)
              {
                resultData = new ResultData
                {
                  ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                  ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                };
                return false;
              }

              // A fresh list is used for each area, so coefficients never carry over between
              // areas.
              Lazy<List<ushort>> coefList = new Lazy<List<ushort>>();
              long x = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.X + analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.X + analysisDataParam.ScreenX;
              long y = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Y + analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.Y + analysisDataParam.ScreenY;
              long width = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Width;
              long height = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Height;
              // This is the byte offset of the area's top-left pixel, counted from the first pixel
              // after the header. Each pixel takes layerCount * 4 bytes. For example, with columns
              // 0..99, first row 0, x = 10, y = 2 and 3 layers, the offset is (100 * 2 + 10) * 12
              // = 2520.
              int startOffset = (((multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1) * ((int)y - multiLayerAreaCoefFileHeader.PixelArea.BegPixelRow)) + ((int)x - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol)) * (layerCount * 32 / 8);
              // When the area spans the full row width of the file, its rows are contiguous. One
              // call then covers width * height pixels. Otherwise one call is made per row,
              // passing the file's row width and the row index.
              if (width == multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol - multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1)
              {
                CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset,
                                width, width * height, ref coefList, (layerCount * 32 / 8), true, 0);
              }
              else
              {
                for (int index = 0; index < height; index++)
                {
                  CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset,
                                  multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol -
                                  multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol + 1, width, ref coefList,
                                  (layerCount * 32 / 8), true, index);
                }
              }
              // Reading Value creates the list even if nothing was added. An area that yields no
              // data becomes an empty array, which the enqueue step rejects.
              usCoefArray = coefList.Value.ToArray();

              isGroupLstPackage = ((j == (everyCount - 1)));
              isLstPackage = ((i == (maxCount - 1)) && isGroupLstPackage);
              int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
              result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
              if (!result)
              {
                return false;
              }
            }
          }
        }
        else if (analysisDataParam.CoefType == CoefType2.DynamicCorrection)
        {
          // Dynamic files have their own header and per-pixel size.
          if (!GetAndUploadDynamicFile(fs, analysisDataParam, maxCount, everyCount, out resultData))
          {
            return false;
          }
        }
        else
        {
          PixelArea2 pixelArea;
          CorrectionGlobal.GetPixelArea(fs, out pixelArea);
          // Pixel size in the area file: 18 bytes for most coefficient types, 8 bytes for
          // blue-white correction.
          int perPixelLength = 18;
          if (analysisDataParam.CoefType == CoefType2.BlueWhiteCorrection)
          {
            perPixelLength = 8;
          }
          for (int i = 0; i < maxCount; i++)
          {
            if (i == (maxCount - 1))
            {
              everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
            }
            for (int j = 0; j < everyCount; j++)
            {
              if (_isStopped)
              {
                resultData = new ResultData
                {
                  ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
                  ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
                };
                return false;
              }

              Lazy<List<ushort>> coefList = new Lazy<List<ushort>>();
              long x = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.X + analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.X + analysisDataParam.ScreenX;
              long y = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Y + analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.Y + analysisDataParam.ScreenY;
              long width = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Width;
              long height = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Height;

              // This is the same offset, with 18 or 8 bytes per pixel. For example, with columns
              // 0..99, first row 0, x = 10, y = 2 and 18 bytes, the offset is (100 * 2 + 10) * 18
              // = 3780.
              int startOffset = (((pixelArea.EndPixelCol - pixelArea.BegPixelCol + 1) * ((int)y - pixelArea.BegPixelRow)) + ((int)x - pixelArea.BegPixelCol)) * perPixelLength;
              if (width == pixelArea.EndPixelCol - pixelArea.BegPixelCol + 1)
              {
                CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startOffset, width, width * height, ref coefList, perPixelLength, false, 0);
              }
              else
              {
                for (int index = 0; index < height; index++)
                {
                  CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startOffset, pixelArea.EndPixelCol - pixelArea.BegPixelCol + 1, width, ref coefList, perPixelLength, false, index);
                }
              }

              usCoefArray = coefList.Value.ToArray();

              isGroupLstPackage = ((j == (everyCount - 1)));
              isLstPackage = ((i == (maxCount - 1)) && isGroupLstPackage);
              int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
              result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
              if (!result)
              {
                return false;
              }
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// 读取并上传动态校正系数
    /// </summary>
    /// <param name="fs"></param>
    /// <param name="analysisDataParam"></param>
    /// <param name="MaxCount"></param>
    /// <param name="everyCount"></param>
    /// <param name="resultData"></param>
    /// <returns></returns>
    private bool GetAndUploadDynamicFile(FileStream fs, AnalysisDataParam analysisDataParam, int MaxCount, int everyCount, out ResultData resultData)
    {
      resultData = null;
      ushort[] usCoefArray = null;                                                                     //单点系数
      bool isGroupLstPackage;                                                                          //是否一组中最后一包数据
      bool isLstPackage;                                                                               //是否全屏最后一包数据
      bool result;                                                                                     //协议组装结果
      DynamicAreaCoefFileHeader areaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<DynamicAreaCoefFileHeader>(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)));
      
      // Bytes per pixel in a dynamic file. For example, 2 dynamic layers and 1 multi-layer give 6
      // * 3 = 18.
      int layerCount = 6 * (areaCoefFileHeader.DynamicNumber + areaCoefFileHeader.MultiLayerNumber);
      for (int i = 0; i < MaxCount; i++)
      {
        if (i == (MaxCount - 1))
        {
          everyCount = analysisDataParam.SelectedAreaCoefsList.Count - (i * everyLength);
        }
        for (int j = 0; j < everyCount; j++)
        {
          if (_isStopped)
          {
            resultData = new ResultData
            {
              ReplyPackageResult = ReplyPackageResult.CorrectionCancelled,
              ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("UploadCancelled") + "！"
            };
            return false;
          }

          Lazy<List<ushort>> coefList = new Lazy<List<ushort>>();
          long x = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.X +
                   analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.X +
                   analysisDataParam.ScreenX;
          long y = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Y +
                   analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedSbPosInScreen.Y +
                   analysisDataParam.ScreenY;
          long width = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Width;
          long height = analysisDataParam.SelectedAreaCoefsList[i * everyLength + j].SelectedRectInScanBd.Height;
          // This is the byte offset of the area's top-left pixel. It uses layerCount as the
          // per-pixel size.
          int startOffset = (((areaCoefFileHeader.PixelArea.EndPixelCol - areaCoefFileHeader.PixelArea.BegPixelCol + 1) * ((int)y - areaCoefFileHeader.PixelArea.BegPixelRow)) + ((int)x - areaCoefFileHeader.PixelArea.BegPixelCol)) * layerCount;
          
          // The same Lazy instance comes back, filled by the reads.
          coefList = ReadDynamicCoef(fs, areaCoefFileHeader, layerCount, coefList, width, height, startOffset);

          usCoefArray = coefList.Value.ToArray();

          isGroupLstPackage = (j == (everyCount - 1));
          isLstPackage = ((i == (MaxCount - 1)) && isGroupLstPackage);
          int percent = (int)(((i * everyLength + j) * 1.0f / analysisDataParam.SelectedAreaCoefsList.Count) * 100.0f);
          result = rotocolEncapsulationEnqueueTask(analysisDataParam.SelectedAreaCoefsList[i * everyLength + j], analysisDataParam.BaseAddr, usCoefArray, analysisDataParam.SinglePointByteLength, percent, isGroupLstPackage, isLstPackage, out resultData);
          if (!result)
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// 获取指定区域的Dynamic数据（用于全行和全矩形数据读取）
    /// </summary>
    /// <param name="fs"></param>
    /// <param name="header"></param>
    /// <param name="singlePointByte"></param>
    /// <param name="coefList"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="startOffset"></param>
    /// <returns></returns>
    private Lazy<List<ushort>> ReadDynamicCoef(FileStream fs, DynamicAreaCoefFileHeader header, int singlePointByte, Lazy<List<ushort>> coefList, long width, long height, int startOffset)
    {
      if (width == header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1)
      {
        CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)), startOffset,
                  width, width * height, ref coefList, singlePointByte, false, 0);
      }
      else
      {
        for (int index = 0; index < height; index++)
        {
          CorrectionGlobal.ReadAuxWrapper(fs, Marshal.SizeOf(typeof(DynamicAreaCoefFileHeader)), startOffset,
                    header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1, width, ref coefList,
                    singlePointByte, false, index);
        }
      }
      return coefList;
    }

    /// <summary>
    /// 协议组装入队
    /// </summary>
    /// <param name="selectedAreaCoef"></param>
    /// <param name="baseAddr"></param>
    /// <param name="coefArray"></param>
    /// <param name="singlePointByteLength"></param>
    /// <param name="percent"></param>
    /// <param name="isGroupLstPackage"></param>
    /// <param name="isLstPackage"></param>
    /// <param name="resultData"></param>
    /// <returns></returns>
    private bool rotocolEncapsulationEnqueueTask(SelectedAreaCoefs selectedAreaCoef, int baseAddr, ushort[] coefArray, int singlePointByteLength, int percent, bool isGroupLstPackage, bool isLstPackage, out ResultData resultData)
    {
      resultData = new ResultData();
      // A null or empty coefficient array stops the whole upload. The message names the area by
      // sender, port and connect index.
      if (coefArray == null || coefArray.Length == 0)
      {
        resultData = new ResultData
        {
          ReplyPackageResult = ReplyPackageResult.ExceptionIn,
          ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！<<" + Frm_CorrectionConfig.GetLanguageInfo("CoefficientIsNull") + ">>" + string.Format("({0}-{1}-{2})", selectedAreaCoef.ScanBdInfo.SenderIndex, selectedAreaCoef.ScanBdInfo.PortIndex, selectedAreaCoef.ScanBdInfo.ConnectIndex)
        };
        return false;
      }
      // Coefficients pass through the upload implementation and the compression strategy before
      // they are queued. A true return means the area is queued, not sent. The send result arrives
      // later through HttpRequestResult.
      _threadCoefDissectionAndAssemble.EnqueueTask(new QueueCorrectionCofeOriginal(_commPort,
                                                                              selectedAreaCoef.ScanBdInfo.SenderIndex,
                                                                              selectedAreaCoef.ScanBdInfo.PortIndex,
                                                                              selectedAreaCoef.ScanBdInfo.ConnectIndex,
                                                                              baseAddr,
                                                                              _uploadTypeImp.CoefTransformHandle(_compressStrategy, coefArray, _nowUploadIndexForCompsite),
                                                                              selectedAreaCoef.ScanBdInfo.Width,
                                                                              selectedAreaCoef.ScanBdInfo.Height,
                                                                              selectedAreaCoef.SelectedRectInScanBd,
                                                                              singlePointByteLength, isGroupLstPackage, isLstPackage, 0, ""));
      // Progress is raised on the reading thread, after the area has been queued.
      OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(percent));
      return true;
    }
    #endregion
  }
}
