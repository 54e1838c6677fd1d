/*
 * Declares the handler signature for checking screen information, which receives its own args
 * type.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void CheckScreenInfoEventHandler(Object sender, CheckScreenInfoEventArgs e);

}
