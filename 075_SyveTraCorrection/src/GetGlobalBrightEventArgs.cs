/*
 * Declares the handler signature for reading the global brightness, which receives its own args
 * type.
 */
using System;

using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void GetGlobalBrightEventHandler(Object sender, GetGlobalBrightEventArgs args);


}
