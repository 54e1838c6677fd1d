namespace CloudConfigManager
{
    /// <summary>
    /// A firmware package that a cloud configuration file names (a file linked to it in the
    /// catalogue): one row of the detail dialog's firmware list; FilePath is its server path.
    /// </summary>
    public class FirmwareInfo
    {
        public string FileName { get; set; }

        public string ScanBDName { get; set; }

        public string LCTVersion { get; set; }

        public string FilePath { get; set; }

        public string Description { get; set; }
    }
}
