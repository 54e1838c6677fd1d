/*
 * Holds the current gain-step setup: a step count, a register index, a flag, and a table pairing
 * each step with a gain and register value.
 */
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ChipCommonData
{
    public class CurrentGainStepInfo
    {
        public int TotalStep = 0;
        public int RegIndexOfGain = 0;
        public ushort GainSetFlag = 0;
        public Dictionary<int,RegistorGainMapping> GainStepMapping = new Dictionary<int, RegistorGainMapping>();
    }

    public class RegistorGainMapping{
        public float CurrentGain;
        public int RegistorValue;
    }
}
