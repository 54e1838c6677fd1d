using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Data contract of the test-screen data service (see NovaTestDataserviceClient).
    /// </summary>
    [DataContract]
    public class TestGridColorInfo
    {
        [DataMember]
        public int LineWidth { get; set; }

        [DataMember]
        public int LineInterval { get; set; }

        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public bool IsMultiple { get; set; }

        [DataMember]
        public int Multiple { get; set; }

        [DataMember]
        public int[] MixtureModColors { get; set; }

        [DataMember]
        public int GrayScale { get; set; }

        [DataMember]
        public int AutoSpeed { get; set; }

        [DataMember]
        public Color BgColor { get; set; }

        [DataMember]
        public bool Start { get; set; }
    }
}
