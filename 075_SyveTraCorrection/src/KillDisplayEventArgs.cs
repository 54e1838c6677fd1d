using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region KillDisplay事件
    #region KillDisplay事件定义

    /// <summary>
    /// Handler for the kill display request.
    /// </summary>
    public delegate void KillDisplayEventHandler(Object sender, KillDisplayEventArgs e);
    #endregion

    #endregion
}
