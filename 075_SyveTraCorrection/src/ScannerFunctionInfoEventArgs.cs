/*
 * Declares the scanner function info handler and two bright/dark line fix handlers. Besides their
 * args, the fix handlers receive the incoming request's RecvRequestEventArgs and a Func callback
 * that takes a ReplyPackage and returns a bool.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region GetScannerFunctionInfos 事件
         
    public delegate void GetScannerFunctionInfosEventHandler(Object sender, GetScannerFunctionInfosEventArgs args);
    #endregion
    /// <summary>
    /// 发送亮暗线和局部闪烁使能信号事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SetBrightDarkLineFixStateEventHandler(Object sender, SetBrightDarkLineFixStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func);


    /// <summary>
    /// Shares the fix-state handler's extra parameters. The coefficient upload handler receives the
    /// same request args and ReplyPackage callback.
    /// </summary>
    public delegate void BrightDarkLineFixCoefUploadEventHandler(Object sender, BrightDarkLineFixCoefUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> func);
}
