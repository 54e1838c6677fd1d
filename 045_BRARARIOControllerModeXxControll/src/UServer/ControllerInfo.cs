namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// The controller node detail (/unico/v1/node/detail); property names are the JSON keys.
    /// </summary>
    public class ControllerInfo
    {
        public General general { get; set; }

        public int modelId { get; set; }

        public string sn { get; set; }

        public string version { get; set; }

        /// <summary>
        /// 1-based device type.
        /// </summary>
        public int deviceType { get; set; }
    }
}
