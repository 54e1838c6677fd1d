/*
 * Holds five independent boolean flags, GammaAUsed through GammaDUsed plus GammaMannulUsed, with
 * no logic linking them.
 */
namespace Nova.DMLayer.Object.ScanBoard
{
    public class ChipParam
    {
        public bool GammaAUsed { get; set; }
        public bool GammaBUsed { get; set; }
        public bool GammaCUsed { get; set; }
        public bool GammaDUsed { get; set; }
        public bool GammaMannulUsed { get; set; }
    }
}
