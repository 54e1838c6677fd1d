/*
 * Declares the two display count handler signatures, an original one and a New variant. Each takes
 * its own args type.
 */
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
     #region GetDisplayCount事件
      
    public delegate void GetDisplayCountEventHandler(object sender, GetDisplayCountEventArgs e);

    public delegate void GetDisplayCountNewEventHandler(object sender, GetDisplayCountNewEventArgs e);
     #endregion
}
