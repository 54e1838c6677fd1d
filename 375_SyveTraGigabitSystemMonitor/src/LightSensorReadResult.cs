/*
 * Light-sensor read result that adds the lux value; SensorLux stays 0 unless the read succeeded
 * and ReadRes is true.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class LightSensorReadResult:ReadOutDeviceResult
    {
        public int SensorLux
        {
            get { return _sensorLux; }
            set { _sensorLux = value; }
        }
        private int _sensorLux = 0;
        public LightSensorReadResult(OutDeviceType type):base(type)
        { 
        }
    }
}
