using System;

using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    #region SyveTra.CorrectionProtocol.CorrectionEventArgs

    /// <summary>
    /// Specifies the args of correction events.
    /// </summary>
    public class CorrectionEventArgs : EventArgs
    {
    }

    #endregion

}
