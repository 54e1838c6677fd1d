using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region GetDisplayInfo事件

    #endregion
}
