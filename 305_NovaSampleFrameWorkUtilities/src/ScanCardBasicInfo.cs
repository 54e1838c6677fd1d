namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Basic part of a ScanCardIni: the receiver card type and its module ID as hexadecimal text.
    /// </summary>
    public class ScanCardBasicInfo
    {
        public string type { get; set; }

        public string ModuleID { get; set; }
    }
}
