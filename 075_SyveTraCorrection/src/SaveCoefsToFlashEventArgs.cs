/*
 * Declares the handler signatures for saving coefficients to flash, in a section-level form and a
 * by-pixel form.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void SaveCoefsToFlashEventHandler(Object sender, SaveCoefsToFlashEventArgs e);
    public delegate void SaveCoefsToFlashByPixelEventHandler(Object sender, SaveCoefsToFlashByPixelEventArgs e);

}
