/*
 * Declares the handler signature for the Enable2053IPCore event, which receives its own args type.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void Enable2053IPCoreEventHandler(Object sender, Enable2053IPCoreEventArgs e);

}
