/*
 * Declares the handler signature for notifying that the hardware display screen state has changed.
 */
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void NotifyHWDisplayScreenEventHandler(object sender, NotifyHWDisplayScreenEventArgs args);

    #region NotifyHWDisplayScreen事件

    #endregion
}
