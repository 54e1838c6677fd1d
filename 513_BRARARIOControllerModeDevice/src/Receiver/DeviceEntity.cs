using System.Xml.Serialization;

namespace BRARARIO.ControllerMode.Receiver
{
    /// <summary>
    /// One receiving card model: the model ID the card reports and its name.
    /// </summary>
    public class DeviceEntity
    {
        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }
}
