/*
 * Declares the handler for fetching module topology information. It passes the topology args
 * together with the incoming request's RecvRequestEventArgs.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region GetModuleTopologyInfo事件

    public delegate void GetModuleTopologyInfoEventHandler(Object sender, GetModuleTopologyInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs);

    #endregion
   
}
