using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Data contract of the test-screen data service (see NovaTestDataserviceClient).
    /// </summary>
    [DataContract]
    public class TestWindowInfo
    {
        [DataMember]
        public int X { get; set; }

        [DataMember]
        public int Y { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public bool IsShow { get; set; }
    }
}
