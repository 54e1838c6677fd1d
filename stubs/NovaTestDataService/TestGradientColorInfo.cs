using System.Drawing;
using System.Runtime.Serialization;

namespace SyveTra.UI.NovaTestDataService
{
    /// <summary>
    /// Data contract of the test-screen data service (see NovaTestDataserviceClient).
    /// </summary>
    [DataContract]
    public class TestGradientColorInfo
    {
        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public int Level { get; set; }

        [DataMember]
        public bool MoveEnable { get; set; }

        [DataMember]
        public int Speed { get; set; }

        [DataMember]
        public int MoveDirection { get; set; }

        [DataMember]
        public int GradientOrientation { get; set; }

        [DataMember]
        public int GradientDirection { get; set; }

        [DataMember]
        public int Type { get; set; }
    }
}
