using System.Collections.Generic;

namespace CloudConfigManager
{
    /// <summary>What the detail dialog shows of a cloud receiving-card configuration file.</summary>
    public class RcfgxConfigInfo
    {
        /// <summary>The screen maker: the catalogue's top entry above the file.</summary>
        public string ScreenFactroy { get; set; }

        /// <summary>The cabinet model.</summary>
        public string Type { get; set; }

        public string SerialNum { get; set; }

        public string LCTVersion { get; set; }

        public int ModuleWidth { get; set; }

        public int ModuleHeight { get; set; }

        public string ChipDriver { get; set; }

        public int ScanNum { get; set; }

        /// <summary>The refresh rate in Hz; "-" where the file does not give it.</summary>
        public string Vertrefresh { get; set; } = "-";

        public string DecodeChip { get; set; }

        public int GrayLevel { get; set; }

        public int BoxWidth { get; set; }

        public int BoxHeight { get; set; }

        /// <summary>The modules of a cabinet, columns*rows.</summary>
        public string ModuleArrange { get; set; }

        public List<FirmwareInfo> ScanBDInfos { get; set; } = new List<FirmwareInfo>();
    }
}
