using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region GetDeviceTime 事件

   
    #endregion
}
