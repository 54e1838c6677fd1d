using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
	 #region 间点图亮度显示
    /// <summary>
    /// Also passes the raw request args, so the handler can reply to that request.
    /// </summary>
    public delegate void IntervalPointDisplayScreenEventHandler(Object sender, IntervalPointDisplayScreenEventArgs e, RecvRequestEventArgs recvRequestEventArgs);
       #endregion
}
