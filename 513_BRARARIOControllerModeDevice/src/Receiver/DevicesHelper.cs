using System;
using System.IO;
using System.Xml.Serialization;

namespace BRARARIO.ControllerMode.Receiver
{
    /// <summary>
    /// The device model catalogue, read once from Devices.xml in the program folder; a missing or
    /// unreadable file gives an empty catalogue.
    /// </summary>
    public static class DevicesHelper
    {
        public const string DevicesFileName = "Devices.xml";

        private static readonly object _lock = new object();
        private static ControlAndRecvCard _devices;

        public static ControlAndRecvCard Devices
        {
            get
            {
                lock (_lock)
                {
                    if (_devices == null)
                    {
                        _devices = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DevicesFileName));
                    }
                    return _devices;
                }
            }
        }

        private static ControlAndRecvCard Load(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    using (var stream = File.OpenRead(fileName))
                    {
                        var devices = (ControlAndRecvCard)new XmlSerializer(typeof(ControlAndRecvCard)).Deserialize(stream);
                        if (devices.CardArray == null)
                        {
                            devices.CardArray = new DeviceEntity[0];
                        }
                        return devices;
                    }
                }
            }
            catch (Exception)
            {
            }
            return new ControlAndRecvCard();
        }
    }
}
