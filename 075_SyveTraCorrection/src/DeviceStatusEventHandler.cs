/*
 * Callback for device status events, which gets both the status data and the arguments of the
 * received request.
 */
namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;
    using Nova.SiteManager;

      public delegate void DeviceStatusEventHandler(object sender, 
                                                  DeviceStatusEventArgs e, 
                                                  RecvRequestEventArgs recvRequestEventArgs);
}
