/*
 * Declares the handler that reports whether module flash is supported. It passes the query args
 * together with the incoming request's RecvRequestEventArgs.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region GetIsModuleFlashSupport事件

    public delegate void GetIsModuleFlashSupportEventHandler(Object sender, GetIsModuleFlashSupportEventArgs args, RecvRequestEventArgs recvRequestEventArgs);

    #endregion

}
