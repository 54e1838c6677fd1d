/*
 * Declares the handler for fetching all screen information, which also receives the originating
 * request's RecvRequestEventArgs.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.SiteManager;

namespace SyveTra.Correction
{
    public delegate void GetAllScreenInfoEventHandler(Object sender, GetAllScreenInfoEventArgs e, RecvRequestEventArgs recvRequestEventArgs);

}
