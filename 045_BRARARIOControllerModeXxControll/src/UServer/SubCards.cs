using System.Collections.Generic;

namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// The controller's sub-card list (/unico/v1/node/subcards); property names are the JSON keys.
    /// </summary>
    public class SubCards
    {
        public List<SubCard> subcards { get; set; }
    }
}
