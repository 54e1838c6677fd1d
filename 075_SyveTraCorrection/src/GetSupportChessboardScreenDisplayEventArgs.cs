using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    /// <summary>
    /// Handler for asking whether chessboard display is supported.
    /// </summary>
    public delegate void GetSupportChessboardScreenDisplayEventHandler(Object sender, GetSupportChessboardScreenDisplayEventArgs args);
}
