/*
 * Plain data holder for cold and hot temperatures, R, G and B loss values and two base-temperature
 * fields; it has no logic.
 */
using System;

namespace Nova.DMLayer.Object.TemperatureCalibration
{
    public class HotColdTempAndRgbLoss
    {
        public double coldTemp { get; set; }
        public double hotTemp { get; set; }
        public double rLoss { get; set; }
        public double gLoss { get; set; }
        public double bLoss { get; set; }
        public int InCfgFixedTbase { get; set; }
        public float tBase { get; set; }
    }
}
