/*
 * Declares handler signatures for reading correction upload layers, the gamma table, the
 * correction configuration and sub-pixel information. Three of them also receive the incoming
 * request's RecvRequestEventArgs, but the configuration handler does not.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region Get光总矫正系数
    public delegate void GetCorrectionUploadLayersEventHandler(Object sender, GetCorrectionUploadLayersEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
    #endregion 光总矫正系数事件结束

    #region XYZ总矫正系数
    public delegate void GetGammaTableEventHandler(Object sender, GetGammaTableEventArgs args, RecvRequestEventArgs recvRequestEventArgs);

    #endregion

    /// <summary>
    /// Unlike its neighbours, this handler has no RecvRequestEventArgs parameter, so it cannot
    /// reach the originating request.
    /// </summary>
    public delegate void GetCorrectionConfigEventHandler(Object sender, GetCorrectionConfigEventArgs e);

    public delegate void GetCorrectionST_SubPixInfoEventHandler(Object sender, ST_SubPixInfoEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
}
