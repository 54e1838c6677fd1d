using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    #region 矩形平均系数
    
    #endregion
}
