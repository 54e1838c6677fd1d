using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Data contract of the test-screen data service (see NovaTestDataserviceClient).
    /// </summary>
    [DataContract]
    public class TestSolidColorInfo
    {
        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public int GrayScale { get; set; }

        [DataMember]
        public bool Auto { get; set; }

        [DataMember]
        public int AutoSpeed { get; set; }
    }
}
