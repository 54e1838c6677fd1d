using System;

using SyveTra.CommunicationProtocol;
using SyveTra.CorrectionProtocol;
using SyveTra.Command;
using SyveTra.LanguageTools;
using SyveTra.GigabitSystem.ProtocolEnum;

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
