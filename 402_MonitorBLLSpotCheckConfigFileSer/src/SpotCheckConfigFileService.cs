/*
 * Implements the configuration service: each read builds a fixed model, and a save accepts any
 * input and reports success.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.SpotCheckConfigFileService
{
    public class SpotCheckConfigFileService : ISpotCheckConfigFileService
    {
        public SpotCheckConfigModel GetSpotCheckConfig(ScreenAddress address)
        {

            // The address is not read, so every call returns a new model with open-circuit
            // detection, grade 2 and gains 10, 20, 30.
            SpotCheckConfigModel res = new SpotCheckConfigModel()
            {
                DetectType = DetectType.OpenCircuit,
                VoltageThresholdType = VoltageThresholdType.Grade2,
                IsUseCurrentGain = true,
                RedGain = 10,
                BlueGain = 20,
                GreenGain = 30
            };
            return res;
        }
        public bool SaveSpotCheckConfig(ScreenAddress address, SpotCheckConfigModel model)
        {
            return true;
        }

    }
}
