/*
 * Declares the handler signature for enabling or disabling correction, which receives its own args
 * type.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void EnableCorrectionEventHandler(Object sender, EnableCorrectionEventArgs e);

}
