/*
 * Uploads one group of correction coefficients in DVI mode by handing the whole write to a fast
 * upload strategy. The strategy comes from SingleCoefUploadStrategyFactoryCreator. Its kind
 * depends on whether the server proxy and the hardware on the current communication port are
 * asynchronous. The compression strategy is chosen by the upload type implementation. WriteCoefs
 * passes this instance, the coefficients, the implementation and the compression strategy to the
 * upload strategy, then records success and signals the upload event. The properties expose the
 * wait form, the current bitmap, the reset event and the scanner register accessor, which the
 * strategy can reach through the instance it receives.
 */
using System.Collections.Generic;
using System.Drawing;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.UI;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Global.TempLCT;
using Nova.Lct.Framework.Global.UI;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Hardware;
using SyveTra.GigabitSystem.Helpers;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Models.Lightness;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
  /// <summary>
  /// 单组快速校正系数上传
  /// </summary>
  internal sealed class FastSingleCoefUpload : BaseSingleCoefUpload
  {
    /// <summary>
    /// 写系数等待窗口
    /// </summary>
    private Frm_WriteCoefficient _writeCoefficientFrm = null;

    /// <summary>
    /// 当前区域的系数图片
    /// </summary>
    private Bitmap _currentBmp = null;

    /// <summary>
    /// 事件
    /// </summary>
    private System.Threading.AutoResetEvent _autoResetEvent = new System.Threading.AutoResetEvent(false);

    /// <summary>
    /// 扫描板寄存器访问器
    /// </summary>
    private PollingScannerRegisterAccessor _scannerRegisterAcc = null;
    #region 属性

    /// <summary>
    /// 获取或设置写系数等待窗口
    /// </summary>
    internal Frm_WriteCoefficient WriteCoefficientFrm
    {
      get { return _writeCoefficientFrm; }
      set { _writeCoefficientFrm = value; }
    }

    /// <summary>
    /// 获取或设置当前区域的系数图片
    /// </summary>
    internal Bitmap CurrentBmp
    {
      get { return _currentBmp; }
      set { _currentBmp = value; }
    }

    /// <summary>
    /// 获取或设置自动复位事件
    /// </summary>
    internal System.Threading.AutoResetEvent AutoResetEvent
    {
      get { return _autoResetEvent; }
      set { _autoResetEvent = value; }
    }

    /// <summary>
    /// 获取或设置扫描板寄存器访问器
    /// </summary>
    internal PollingScannerRegisterAccessor ScannerRegisterAcc
    {
      get { return _scannerRegisterAcc; }
      set { _scannerRegisterAcc = value; }
    }
    #endregion 属性

    /// <summary>
    /// 初始化 FastSingleCoefUpload 实例。
    /// </summary>
    internal FastSingleCoefUpload() : base(UploadMode.DVI)
    {
    }

    /// <summary>
    /// 设置发送卡端口以及接收卡端口地址值
    /// </summary>
    /// <param name="ledInfo">接口</param>
    /// <param name="screenPortInfos"></param>
    private void SetScreenPortAddrs(ILEDDisplayInfo ledInfo, out List<ScreenPortAddrInfo> screenPortInfos)
    {
      screenPortInfos = new List<ScreenPortAddrInfo>();
      // screenPortInfos ends up as whatever list GetScreenPortAddrInfo assigns to its out
      // parameter.
      ledInfo.GetScreenPortAddrInfo(out screenPortInfos);
    }

    /// <summary>
    /// 执行写入系数前的准备
    /// </summary>
    /// <param name="coef">单组待上传的系数</param>
    protected override void BeforeWriteCoefs(in BaseCoef coef)
    {
    }

    /// <summary>
    /// 执行写入系数后的扫尾
    /// </summary>
    protected override void AfterWriteCoefs(in BaseCoef coef)
    {
    }


    private bool IsAsyncDevice()
    {
      // True only when the proxy is non-null, is an LCTServerMessageProxyAsyncDevice and the
      // hardware check passes; the type test runs first, so IsAsynchronousHardware only casts a
      // proxy of that type.
      return !ReferenceEquals(_serverProxy, null) && (_serverProxy is LCTServerMessageProxyAsyncDevice) && IsAsynchronousHardware();
    }

    private bool IsAsynchronousHardware()
    {
      var table = ((LCTServerMessageProxyAsyncDevice)_serverProxy).EquipmentTable;
      // Requires a non-empty equipment table, a non-empty _commPort that is a key in it, and that
      // HardwareInfo.HardwareInfoList.IsAsynchronous accepts that entry's ModuleID; any missing
      // piece gives false.
      return table != null && table.Count > 0 && !string.IsNullOrEmpty(_commPort) && table.ContainsKey(_commPort) && HardwareInfo.HardwareInfoList.IsAsynchronous((int)table[_commPort].ModuleID);
    }

    /// <summary>
    /// 获取单组系数上传策略
    /// </summary>
    protected override ISingleCoefUploadStrategy GetSingleCoefUploadStrategy()
    {
      // An async device yields enum value 2, anything else 1; the factory turns the member's name
      // into the class name it instantiates.
      FastSingleCoefUploadStrategyType strategyType = (FastSingleCoefUploadStrategyType)(IsAsyncDevice() ? 2 : 1);
      // _uploadMode is DVI from the constructor, so the fast factory is used, and its
      // GetFastUploadStrategy returns null when no class matches the name.
      return SingleCoefUploadStrategyFactoryCreator.GetFactory(_uploadMode).GetFastUploadStrategy(_coefType, strategyType);
    }

    /// <summary>
    /// 获取单组系数压缩的策略
    /// </summary>
    protected override ISingleCoefCompressStrategy GetSingleCoefCompressStrategy()
    {
      // The implementation decides the compression type from this instance and the display; the
      // factory maps it, together with _coefType, to a strategy.
      SingleCoefCompressStrategyType strategyType = _uploadTypeImp.GetFastSingleCoefCompressStrategyType(this, _ledDisplay);
      return SingleCoefCompressStrategyFactory.GetSingleCoefCompressStrategy(_coefType, strategyType);
    }

    /// <summary>
    /// 快速上传系数文件
    /// </summary>
    /// <param name="coef">单组待上传的系数</param>
    protected override void WriteCoefs(in BaseCoef coef)
    {
      (GetSingleCoefUploadStrategy() as IFastSingleCoefUploadStrategy).WriteCoefs(this, coef, _uploadTypeImp, _compressStrategy);
      // These steps run only after the strategy's WriteCoefs returns without throwing; result and
      // flag are set before the event is signalled, so a thread woken by it reads them already
      // updated.
      _resultData = new ResultData() { ReplyPackageResult = ReplyPackageResult.Succeed };
      _uploadReturnFlag = true;
      _uploadEvent.Set();
    }

    /// <summary>
    /// 获取某一步点位的颜色数据
    /// </summary>
    internal void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp,
                                             ISingleCoefCompressStrategy singleCoefCompressStrategy,
                                             ushort[] coefficient,
                                             Point position,
                                             Size areaSize,
                                             out Color color,
                                             byte step = 0)
    {
      // Delegates to the implementation, which uses the compression strategy to read the colour at
      // position within an area of areaSize for the given step, 0 by default.
      singleCoefUploadImp.GetSpecifiedStepPointColor(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
    }

    /// <summary>
    /// 获取某一步点位的颜色数据
    /// </summary>
    internal void GetSpecifiedStepPointColorEx(ISingleCoefUploadImp singleCoefUploadImp,
                                             ISingleCoefCompressStrategy singleCoefCompressStrategy,
                                             ushort[] coefficient,
                                             Point position,
                                             Size areaSize,
                                             out ushort color,
                                             byte step = 0)
    {
      // Same lookup as GetSpecifiedStepPointColor, but the value comes back as a ushort instead of
      // a Color.
      singleCoefUploadImp.GetSpecifiedStepPointColorEx(singleCoefCompressStrategy, coefficient, position, areaSize, out color, step);
    }
  }
}
