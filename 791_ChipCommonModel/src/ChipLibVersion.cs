namespace ChipCommon.Model
{
    /// <summary>
    /// Version of a chip library (main.sub.revision) as the cabinet tools hand it to the chip
    /// pages (UC_FrequencyCommon*.Init; 341 SetChipVer, 386 from the module's A/B/C versions).
    /// </summary>
    public class ChipLibVersion
    {
        public int MainVer { get; set; }

        public int SubVer { get; set; }

        public int Revision { get; set; }

        public override string ToString()
        {
            return MainVer + "." + SubVer + "." + Revision;
        }
    }
}
