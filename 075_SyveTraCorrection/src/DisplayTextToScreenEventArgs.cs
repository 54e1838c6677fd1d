/*
 * Declares the handler signature for showing text on the screen using
 * DisplayTextToScreenEventArgs.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
   public delegate void DisplayTextToScreenEventHandler(Object sender, DisplayTextToScreenEventArgs e);

 
}
