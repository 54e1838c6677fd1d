/*
 * Uploads one group of correction coefficients in serial-port (stable) mode by cutting them into
 * address-tagged sub-parts and sending those one at a time. WriteCoefs turns each selected area
 * into one sub-part when it covers a whole scanner board, otherwise into one sub-part per row. It
 * sums their bytes and records, for each board, the index of its last sub-part. WriteOneSubPartNew
 * then sends the parts in order, runs the after-write hooks when a board's last part is sent,
 * reports progress, and at the end waits for the last board to become free. Every exit path stores
 * _resultData and signals _uploadEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
  /// <summary>
  /// 单组写系数类（稳定上传）
  /// </summary>
  internal sealed class StableSingleCoefUpload : BaseSingleCoefUpload
  {
    /// <summary>
    /// 总上传字节个数
    /// </summary>
    private int _totalUploadBytes = 0;

    /// <summary>
    /// 当前已经上传的字节的个数
    /// </summary>
    private int _currentUploadBytes = 0;

    /// <summary>
    /// 当前上传系数的分段的标识
    /// </summary>
    private int _currentWritePart = 0;

    /// <summary>
    /// 当前区域分段的系数信息集合
    /// </summary>
    private Lazy<List<SubPartCoefsInfo>> _subPartCoefsList = new Lazy<List<SubPartCoefsInfo>>();

    /// <summary>
    /// 扫描板上一次写帧检测的标识的记录
    /// </summary>
    private Lazy<Dictionary<string, int>> _scanCountDic = new Lazy<Dictionary<string, int>>();

    /// <summary>
    /// 初始化 StableSingleCoefUpload 实例。
    /// </summary>
    internal StableSingleCoefUpload() : base(UploadMode.SerialPort)
    {
    }

    /// <summary>
    /// 执行写入系数前的准备
    /// </summary>
    /// <param name="coef">单组待上传的系数</param>
    protected override void BeforeWriteCoefs(in BaseCoef coef)
    {
      // Pre-write work is delegated entirely to the upload type implementation, with the selected
      // ports and the areas' coefficients.
      _uploadTypeImp.BeforeWriteCoefs(this, ScreenPortInfos, coef.Coefs);
    }

    /// <summary>
    /// 执行写入系数后的扫尾
    /// </summary>
    protected override void AfterWriteCoefs(in BaseCoef coef)
    {
    }

    /// <summary>
    /// 获取单组系数上传策略
    /// </summary>
    protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
    {
      // The implementation picks the stable strategy type for this display; the SerialPort factory
      // turns it and _coefType into a class by name, or returns null.
      StableSingleCoefUploadStrategyType strategyType = _uploadTypeImp.GetStableSingleCoefUploadStrategyType(this, _ledDisplay);
      return SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode).GetStableUploadStrategy(_coefType, strategyType);
    }

    /// <summary>
    /// 获取单组系数压缩的策略
    /// </summary>
    protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
    {
      SingleCoefCompressStrategyType strategyType = _uploadTypeImp.GetStableSingleCoefCompressStrategyType(this, _ledDisplay);
      return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, strategyType);
    }

    /// <summary>
    /// 获取扫描板的唯一标识
    /// </summary>
    /// <param name="scanBoardRegionInfo"></param>
    /// <returns></returns>
    private string GetScanKey(ScanBoardRegionInfo scanBoardRegionInfo)
    {
      // Sender, port and connect indexes joined by dashes, so sender 0, port 1, connect 2 gives
      // "0-1-2", and areas on the same board share one key.
      return scanBoardRegionInfo.SenderIndex + "-" + scanBoardRegionInfo.PortIndex + "-" + scanBoardRegionInfo.ConnectIndex;
    }

    /// <summary>
    /// 稳定上传系数文件
    /// </summary>
    /// <param name="coef">单组待上传的系数</param>
    protected override void WriteCoefs(in BaseCoef coef)
    {
      List<SelectedAreaCoefs> coefs = coef.Coefs;
      // 反初始化
      _currentWritePart = 0;
      // The part cursor and both lists are cleared so sub-parts from an earlier group are not sent
      // again.
      _scanCountDic.Value.Clear();
      _subPartCoefsList.Value.Clear();

      //判断是否为复制的区域，对于复制的区域，单独处理
      for (int i = 0; i < coefs.Count; i++)
      {
        SelectedAreaCoefs areaCoefs = coefs[i];
        //暂时拿第一块扫描板的数据作处理，随后扩展需要根据接收卡的宽高调整
        //在前端已经对写系数的时候区域的坐标与大小作了比较以及处理，如果是发生了变化的区域的系数会重新控制器
        int width = areaCoefs.SelectedRectInScanBd.Width;
        int height = areaCoefs.SelectedRectInScanBd.Height;
        // endPos is exclusive: a rectangle at Y = 4 with height 3 covers rows 4, 5 and 6.
        int endPos = areaCoefs.SelectedRectInScanBd.Y + height;
        // The base address comes from the implementation for the current strategy and composite
        // index, and it is added to every sub-part address of this area.
        int coefsBaseAddr = _uploadTypeImp.GetCoefsBaseAddr(_uploadStrategy, _nowUploadIndexForCompsite);

        try
        {
          // An area the size of its board goes as one block; a smaller area goes row by row,
          // because its rows sit one board width apart in the address formula.
          if (width.Equals(areaCoefs.ScanBdInfo.Width) &&
              height.Equals(areaCoefs.ScanBdInfo.Height))
          {
            // C18不是16-bit，无需克隆数组
            ushort[] tempArray = null;
            // GetWidthRate multiplies the number of ushort values per row; at 1 the array is used
            // as it is, otherwise the first width × height × rate values are copied.
            if (_uploadTypeImp.GetWidthRate().Equals(1))
            {
              tempArray = areaCoefs.SelectedRectCoefs;
            }
            else
            {
              tempArray = new ushort[width * height * _uploadTypeImp.GetWidthRate()];
              Array.Copy(areaCoefs.SelectedRectCoefs, 0, tempArray, 0, tempArray.Length);
            }

            // 拆分区域
            // 计算起始位置
            int baseAddress = ((areaCoefs.SelectedRectInScanBd.Y * areaCoefs.ScanBdInfo.Width + areaCoefs.SelectedRectInScanBd.X) * _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate()) + coefsBaseAddr;

            // 转换
            byte[] iCoefData = _uploadTypeImp.CoefTransformHandle(_compressStrategy, tempArray, _nowUploadIndexForCompsite);

            // Address = ((Y × board width + X) × coef size × extra rate) + base; X 16, Y 2, board
            // width 128, coef size 6, extra rate 1 and base 0 give 272 × 6 = 1632.
            SubPartCoefsInfo subPartCoefs = new SubPartCoefsInfo(areaCoefs.ScanBdInfo, baseAddress, iCoefData);
            _subPartCoefsList.Value.Add(subPartCoefs);

            // Totals count transformed bytes, which is what progress is measured against.
            _totalUploadBytes += iCoefData.Length;
          }
          else
          {
            for (int posIndex = areaCoefs.SelectedRectInScanBd.Y; posIndex < endPos; posIndex++)
            {
              // 克隆数组
              ushort[] tempArray = new ushort[width * _uploadTypeImp.GetWidthRate()];
              // Rows are read in order from the packed selection: with width 10 and width rate 3,
              // row Y + 2 copies 30 values starting at index 60.
              Array.Copy(areaCoefs.SelectedRectCoefs, (posIndex - areaCoefs.SelectedRectInScanBd.Y) * width * _uploadTypeImp.GetWidthRate(), tempArray, 0, tempArray.Length);

              // 拆分区域
              // 计算起始位置
              int iBaseAddress = ((posIndex * areaCoefs.ScanBdInfo.Width + areaCoefs.SelectedRectInScanBd.X) * _uploadTypeImp.GetCoefSize(_compressStrategy, _nowUploadIndexForCompsite) * _uploadTypeImp.GetExtraRate()) + coefsBaseAddr;

              // 转换
              byte[] iCoefData = _uploadTypeImp.CoefTransformHandle(_compressStrategy, tempArray, _nowUploadIndexForCompsite);

              // The row address uses the absolute row: board width 128, X 16, row 5, coef size 6
              // and extra rate 1 give (5 × 128 + 16) × 6 = 3936 before the base is added.
              SubPartCoefsInfo subPartCoefs = new SubPartCoefsInfo(areaCoefs.ScanBdInfo, iBaseAddress, iCoefData);
              _subPartCoefsList.Value.Add(subPartCoefs);

              _totalUploadBytes += iCoefData.Length;
            }
          }

          // The value stored per board is the index of its last sub-part in _subPartCoefsList,
          // the part just added. Example: a first area of 4 rows fills parts 0..3 and stores 3. A
          // following whole board stores 4. A 2-row area after that adds parts 5 and 6 and stores 6.
          _scanCountDic.Value[GetScanKey(areaCoefs.ScanBdInfo)] = _subPartCoefsList.Value.Count - 1;
        }
        catch (Exception ex)
        {
          // A failing area is logged and the upload ends with CoordinateNotSet, as it does when
          // no area produced a sub-part.
          SystemLogCtrl.Error(ex.StackTrace);
          _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.CoordinateNotSet };
          _uploadEvent.Set();
          return;
        }
      }

      //在此处全部拆分成子分段，以分段为单位上传
      if (_subPartCoefsList.Value.Count == 0)
      {
        // An empty coefficient list ends here with CoordinateNotSet, so WriteOneSubPartNew never
        // indexes an empty list.
        _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.CoordinateNotSet };
        _uploadEvent.Set();
        return;
      }

      _currentWritePart = 0;
      // Sending runs on the calling thread, and WriteOneSubPartNew sets the final result itself.
      WriteOneSubPartNew();
      return;
    }

    /// <summary>
    /// 上传一个分段的系数
    /// </summary>
    /// <returns></returns>
    private void WriteOneSubPartNew()
    {
      // 发的同时检测正确性
      while (true)
      {
        // _currentWritePart stays below the count here, because the loop returns on the last part
        // before it would increment.
        SubPartCoefsInfo subPartCoefs = _subPartCoefsList.Value[_currentWritePart];

        // Stop is checked before each send; parts sent before the stop are not undone, and the
        // result is Stopped.
        if (_isStopped)
        {
          _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Stopped };
          _uploadEvent.Set();
          return;
        }

        _curScanBdInfo = subPartCoefs.ScanBdInfo;
        // The 32-bit address is split into high and low 16-bit halves: 0x00012345 gives bank
        // 0x0001 and offset 0x2345.
        ushort bankAddress = (ushort)(subPartCoefs.AddressOffset >> 16);
        ushort addressOffset = (ushort)subPartCoefs.AddressOffset;

        if (!CommonMarsTransportOperate.CommonSendCommandEx(DataType.WriteCoef, _serverProxy, _commPort,
          254, subPartCoefs.ScanBdInfo.SenderIndex, 1, subPartCoefs.ScanBdInfo.PortIndex,
          subPartCoefs.ScanBdInfo.ConnectIndex, bankAddress, addressOffset, 0, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 6,
          _coefType.ToString() + "StableSingleCoefUpload", false, subPartCoefs.Coefs))
        {
          // A failed send ends the upload with -1 cast to ReplyPackageResult, and no hook runs for
          // this board.
          _resultData = new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1) };
          _uploadEvent.Set();
          return;
        }

        // 在分段的末尾回调，通知业务层。
        string scanKey = GetScanKey(_curScanBdInfo);
        // Hooks run once per board, after its last recorded part; a board that appears in two
        // areas triggers them only after the later area's last part, because the dictionary keeps
        // the latest index.
        if (_scanCountDic.Value.ContainsKey(scanKey) && _scanCountDic.Value[scanKey] == _currentWritePart)
        {
          if (_uploadStrategy != null)
          {
            // The strategy is null when no class matched its name, so only the implementation's
            // hook runs in every case.
            _uploadStrategy.ExecuteAfterWriteCoefsStrategy(this, _uploadTypeImp, _curScanBdInfo);
          }
          _uploadTypeImp.AfterWriteCoefs(this, _curScanBdInfo);
        }

        int coefSize = _subPartCoefsList.Value[_currentWritePart].Coefs.Length;

        _currentUploadBytes += coefSize;

        // Progress = sent / total × ((_currentCoefIndex + 1) × _currentPercentBase) × 100; 500 of
        // 1000 bytes with index 0 and base 1 gives 50.
        int currentPercent = (int)(((float)(_currentUploadBytes) / _totalUploadBytes) * ((_currentCoefIndex + 1) * _currentPercentBase) * 100);

        if (_currentWritePart >= _subPartCoefsList.Value.Count - 1)
        {
          //检查扫描板是否是空闲的状态  
          ResultData result = CorrectionGlobal.CheckScannerIsFree(ServerProxy, _commPort, _curScanBdInfo, 60000, 100, 500);
          // Only the board of the last part is polled for being free; any result other than
          // Succeed becomes the upload result.
          if (result.ReplyPackageResult != ReplyPackageResult.Succeed)
          {
            _resultData = result;
            _uploadEvent.Set();
            return;
          }

          _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Succeed };
          // Only the success path sets _uploadReturnFlag.
          _uploadReturnFlag = true;
          _uploadEvent.Set();
          return;
        }
        else
        {
          // Progress is raised for every part except the last, whose completion is reported
          // through the result and the event instead.
          OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(currentPercent));
        }

        _currentWritePart++;
      }
    }
  }
}
