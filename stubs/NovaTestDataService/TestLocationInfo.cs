using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Data contract of the test-screen data service (see NovaTestDataserviceClient).
    /// </summary>
    [DataContract]
    public class TestLocationInfo
    {
        [DataMember]
        public int BgType { get; set; }

        [DataMember]
        public string BgImageUrl { get; set; }

        [DataMember]
        public Color BgColor { get; set; }

        [DataMember]
        public int ModWidth { get; set; }

        [DataMember]
        public int ModHeight { get; set; }

        [DataMember]
        public int ModColInScanner { get; set; }

        [DataMember]
        public int ModRowInScanner { get; set; }

        [DataMember]
        public int ModLineWidth { get; set; }

        [DataMember]
        public int ScannerLineWidth { get; set; }

        [DataMember]
        public Color ModLineColor { get; set; }

        [DataMember]
        public Color ScannerLineColor { get; set; }

        [DataMember]
        public Color FontColor { get; set; }

        [DataMember]
        public int FontSize { get; set; }

        [DataMember]
        public int StartRowNo { get; set; }

        [DataMember]
        public int StartColNo { get; set; }

        [DataMember]
        public int Direction { get; set; }
    }
}
