/*
 * Stable-upload strategy for bright and dark line fix coefficients whose before- and after-write
 * hooks are all empty, so the fixed base address is the only thing it supplies.
 */
using System.Collections.Generic;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
  #region BrightDarkLineFixStableSingleCommonCoefUploadStrategy
  /// <summary>
  /// 亮暗线修正（稳定上传）策略
  /// </summary>
  internal class BrightDarkLineFixStableSingleCommonCoefUploadStrategy : IBrightDarkLineFixStableSingleCoefUploadStrategy
  {
    #region IStabilizeSingleCoefUploadStrategy 成员

    /// <summary>
    /// 上传系数后的操作（包含坐标集合的扫描板，比如亮色度需要恢复扫描板的饱和度色度）
    /// </summary>
    /// <param name="baseCoefUpload"></param>
    /// <param name="uploadTypeImp"></param>
    /// <param name="ledDisplay"></param>
    /// <param name="screenPortInfos"></param>
    public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
    {
    }
    /// <summary>
    /// 上传系数后的操作（确定的扫描板，比如多层恢复10的系数）
    /// </summary>
    /// <param name="baseCoefUpload"></param>
    /// <param name="uploadTypeImp"></param>
    /// <param name="scanBoardRegionInfo"></param>
    public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
    {
    }

    /// <summary>
    /// 上传系数前的操作（修改端口加速、屏体自动增亮标志）
    /// </summary>
    /// <param name="baseCoefUpload"></param>
    public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
    {
    }
    #endregion

    #region 获取上传系数时的基址
    /// <summary>
    /// 获取亮暗线修正的上传基址
    /// </summary>
    /// <param name="nowUploadIndexForCompsite"></param>
    /// <returns></returns>
    public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
    {
      // 736 × 1024 × 1024 = 771,751,936 (0x2E000000), well inside int's range; the result is the
      // same for every nowUploadIndexForCompsite, which is not read.
      return 1024 * 1024 * 736;
    }
    #endregion
  }
  #endregion
}
