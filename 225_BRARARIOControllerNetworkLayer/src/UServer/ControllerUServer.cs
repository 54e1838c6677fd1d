using System.Collections.Generic;

namespace BRARARIO.ControllerNetworkLayer.UServer
{
    /// <summary>
    /// One controller in the local service's device list (/unico/v1/ucenter/device-list); the
    /// lower-case names are the JSON keys. Token is the login token the program gets afterwards.
    /// </summary>
    public class ControllerUServer
    {
        public string ip { get; set; }

        /// <summary>
        /// The ways the controller can be reached; the "http" one gives the port of its interface.
        /// </summary>
        public List<ControllerUServerProtocol> protocols { get; set; }

        public string Token { get; set; }
    }
}
