namespace ChipCommon.Model
{
    /// <summary>
    /// One register of a code (row-decoding) chip: its index and 16-bit value, as ChipAbstract
    /// keeps them per frequency in CodeRegister.
    /// </summary>
    public class CodeRegister
    {
        public int Index { get; set; }

        public uint RegisterValue { get; set; }
    }
}
