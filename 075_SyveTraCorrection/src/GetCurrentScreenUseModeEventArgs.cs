/*
 * Declares the handler signature for reporting the screen's current use mode through
 * CurrentScreenUseModeEventArgs.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void GetCurrentScreenUseModeHandler(Object sender, CurrentScreenUseModeEventArgs e);

}
