/*
 * Holds one register's red, green, blue and VRed values. Newtonsoft.Json serializes them under the
 * short keys r, g, b and v. Each property setter raises PropertyChanged, even when the value is
 * unchanged. Clone builds a new instance and fills it through CopyTo.
 */
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;
using System.ComponentModel;

namespace Nova.DMLayer.Object.RegValue
{
    public class RegValueGroup : INotifyPropertyChanged, IDeepCopyReferenceType<RegValueGroup>, IDeepCloneable<RegValueGroup>
    {
        private uint _red;
        private uint _green;
        private uint _blue;
        private uint _vRed;

        [JsonProperty(PropertyName = "r")]
        public uint Red { get => _red; set { _red = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Red")); } }

        [JsonProperty(PropertyName = "g")]
        public uint Green { get => _green; set { _green = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Green")); } }

        [JsonProperty(PropertyName = "b")]
        public uint Blue { get => _blue; set { _blue = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Blue")); } }

        [JsonProperty(PropertyName = "v")]
        public uint VRed { get => _vRed; set { _vRed = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VRed")); } }

        public bool CopyTo(RegValueGroup obj)
        {
            if (null == obj)
            {
                return false;
            }
            RegValueGroup cp = obj;
            // Writes the backing fields directly, so the target raises no PropertyChanged for the
            // copied values and its listeners are not told.
            cp._red = Red;
            cp._green = Green;
            cp._blue = Blue;
            cp._vRed = VRed;
            return true;
        }

        public RegValueGroup Clone()
        {
            RegValueGroup cp = new RegValueGroup();
            // CopyTo never touches PropertyChanged, so the clone starts with no subscribers.
            return CopyTo(cp) ? cp : null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
