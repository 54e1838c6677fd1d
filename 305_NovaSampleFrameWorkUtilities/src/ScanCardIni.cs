namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// The ini (JSON) description that comes with a receiver card program; basicInfo names the
    /// card type and the module ID (hexadecimal text).
    /// </summary>
    public class ScanCardIni
    {
        public ScanCardBasicInfo basicInfo { get; set; }
    }
}
