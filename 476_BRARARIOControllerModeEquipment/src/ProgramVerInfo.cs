namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// The FPGA and MCU program versions of one receiving card, read from the card, with the
    /// place of the card on its controller.
    /// </summary>
    public class ProgramVerInfo
    {
        public int OutputId { get; set; }

        public int Index { get; set; }

        public string FPGAVersion { get; set; }

        public string FPGANote { get; set; }

        public string MCUVersion { get; set; }

        public string MCUNote { get; set; }
    }
}
