using System.Collections.Generic;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy
{
  #region CommonCorrectionStableSingleCommonCoefUploadStrategy

  /// <summary>
  /// 通用校正系数（稳定上传）策略
  /// </summary>
  internal class CommonCorrectionStableSingleCommonCoefUploadStrategy : ISingleCoefUploadStrategy
  {

    #region ISingleCoefUploadStrategy 成员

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
  }
  #endregion
}
