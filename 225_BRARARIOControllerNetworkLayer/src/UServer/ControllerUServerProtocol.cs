namespace BRARARIO.ControllerNetworkLayer.UServer
{
    /// <summary>
    /// One way to reach a controller: the link type ("http", ...) and its port.
    /// </summary>
    public class ControllerUServerProtocol
    {
        public string linkType { get; set; }

        public int port { get; set; }
    }
}
