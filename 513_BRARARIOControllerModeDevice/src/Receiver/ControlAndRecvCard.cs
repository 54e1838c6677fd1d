using System.Xml.Serialization;

namespace BRARARIO.ControllerMode.Receiver
{
    /// <summary>
    /// The catalogue of device models; CardArray lists the receiving cards.
    /// </summary>
    [XmlRoot("ControlAndRecvCard")]
    public class ControlAndRecvCard
    {
        [XmlArray("CardArray")]
        [XmlArrayItem("Card")]
        public DeviceEntity[] CardArray { get; set; } = new DeviceEntity[0];
    }
}
