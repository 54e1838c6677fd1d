/*
 * Declares handler signatures for uploading correction coefficients, uploading multi-layer
 * correction coefficients and solidifying coefficients to flash. Each one receives the incoming
 * request's RecvRequestEventArgs together with its own args.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region 设置光总矫正系数
  
    public delegate void CoefUploadEventHandler(Object sender, CoefUploadEventArgs args,RecvRequestEventArgs recvRequestEventArgs);
    #endregion 光总矫正系数事件结束

    #region NT光总矫正系数

    public delegate void MultiLayerCorrectionCoefUploadEventHandler(Object sender, MultiLayerCorrectionCoefUploadEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

         
    #endregion 光总矫正系数事件结束

    #region XYZ总矫正系数

    /// <summary>
    /// Handler for solidifying uploaded coefficients to flash.
    /// </summary>
    public delegate void CoefSolidToFlashEventHandler(Object sender, CoefSolidToFlashEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    #endregion
}
