/*
 * Holds one chip's extended settings as bindable properties: three byte-per-channel R/G/B triples,
 * the IsAdvancedMode switch and one 16-bit register value for each of four pins. Each setter
 * stores its private field and then calls NotifyPropertyChanged with the property's name. CopyTo
 * moves all fourteen values onto another instance of this type through its public setters, and
 * Clone builds a fresh instance and fills it with CopyTo. Any property added here must also be
 * added to CopyTo, or clones will keep that field's default instead of the source's value.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16027ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// Copied by CopyTo along with the channel values, so a clone keeps the same mode.
        /// </summary>
        private bool _isAdvancedMode = false;//表示，高级模式：默认是简单模式。

        /// <summary>
        /// The setter stores and notifies on every assignment, even when the new value equals the
        /// old one, so NotifyPropertyChanged can be called with no actual change.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set
            {
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// Byte-typed, so the range is 0 to 255 by type alone; the setter applies no further check,
        /// and the field starts at 0 like every other channel value in this class.
        /// </summary>
        private byte _rVanishingStrength = 0;

        public byte RVanishingStrength
        {
            get { return _rVanishingStrength; }
            set
            {
                _rVanishingStrength = value;
                NotifyPropertyChanged("RVanishingStrength");
            }
        }
        private byte _gVanishingStrength = 0;


        public byte GVanishingStrength
        {
            get { return _gVanishingStrength; }
            set
            {
                _gVanishingStrength = value;
                NotifyPropertyChanged("GVanishingStrength");
            }
        }
        private byte _bVanishingStrength = 0;

        public byte BVanishingStrength
        {
            get { return _bVanishingStrength; }
            set
            {
                _bVanishingStrength = value;
                NotifyPropertyChanged("BVanishingStrength");
            }
        }
        private byte _rLowAshPitsImprove = 0;

        public byte RLowAshPitsImprove
        {
            get { return _rLowAshPitsImprove; }
            set
            {
                _rLowAshPitsImprove = value;
                NotifyPropertyChanged("RLowAshPitsImprove");
            }
        }
        private byte _gLowAshPitsImprove = 0;


        public byte GLowAshPitsImprove
        {
            get { return _gLowAshPitsImprove; }
            set
            {
                _gLowAshPitsImprove = value;
                NotifyPropertyChanged("GLowAshPitsImprove");
            }
        }
        private byte _bLowAshPitsImprove = 0;


        public byte BLowAshPitsImprove
        {
            get { return _bLowAshPitsImprove; }
            set
            {
                _bLowAshPitsImprove = value;
                NotifyPropertyChanged("BLowAshPitsImprove");
            }
        }
        private byte _rLowAshImprovement = 0;
  
        public byte RLowAshImprovement
        {
            get { return _rLowAshImprovement; }
            set
            {
                _rLowAshImprovement = value;
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }
        private byte _gLowAshImprovement = 0;


        public byte GLowAshImprovement
        {
            get { return _gLowAshImprovement; }
            set
            {
                _gLowAshImprovement = value; 
                NotifyPropertyChanged("GLowAshImprovement");
            }
        }
        private byte _bLowAshImprovement = 0;

        
        public byte BLowAshImprovement
        {
            get { return _bLowAshImprovement; }
            set
            {
                _bLowAshImprovement = value; 
                NotifyPropertyChanged("BLowAshImprovement");
            }
        }

        /// <summary>
        /// ushort field holding a full 16-bit value, 0 to 65535; nothing here checks or masks its
        /// bits, so whatever is assigned is exactly what CopyTo and Clone carry.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;//8脚第一配置寄存器的值
        public ushort RedRegValueConfigFirst
        {
            get { return _redRegValueConfigFirst; }
            set
            {
                _redRegValueConfigFirst = value;
                NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        private ushort _greenRegValueConfigFirst = 0;//2脚第一配置寄存器的值
        public ushort GreenRegValueConfigFirst
        {
            get { return _greenRegValueConfigFirst; }
            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        private ushort _blueRegValueConfigFirst = 0;//11脚第一配置寄存器的值
        public ushort BlueRegValueConfigFirst
        {
            get { return _blueRegValueConfigFirst; }
            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        private ushort _vRedRegValueConfigFirst = 0;//5脚第一配置寄存器的值
        public ushort VRedRegValueConfigFirst
        {
            get { return _vRedRegValueConfigFirst; }
            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged("VRedRegValueConfigFirst");
            }
        }


        /// <summary>
        /// Returns false without touching anything when obj is null or not this type; an instance
        /// of a derived type passes the is test. Otherwise it assigns each property on the target
        /// from this instance and returns true. Because it goes through the setters, the target
        /// gets one NotifyPropertyChanged call per copied property, fourteen in all.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipSM16027ExtendProperty)) return false;
            ChipSM16027ExtendProperty realobj = obj as ChipSM16027ExtendProperty;
            realobj.RLowAshImprovement = this.RLowAshImprovement;
            realobj.RLowAshPitsImprove = this.RLowAshPitsImprove;
            realobj.RVanishingStrength = this.RVanishingStrength;

            realobj.GLowAshImprovement = this.GLowAshImprovement;
            realobj.GLowAshPitsImprove = this.GLowAshPitsImprove;
            realobj.GVanishingStrength = this.GVanishingStrength;

            realobj.BLowAshImprovement = this.BLowAshImprovement;
            realobj.BLowAshPitsImprove = this.BLowAshPitsImprove;
            realobj.BVanishingStrength = this.BVanishingStrength;

            // Copy order has no effect on the stored values: each setter writes only its own
            // field, so no assignment depends on another.
            realobj.IsAdvancedMode = this.IsAdvancedMode;

            realobj.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            realobj.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            realobj.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            realobj.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

            return true;
        }

        /// <summary>
        /// Always constructs ChipSM16027ExtendProperty itself, so calling it on a derived instance
        /// yields a base-type copy holding only these fourteen values. Every copied value is a
        /// bool, byte or ushort, so the copy shares no state with its source afterwards.
        /// </summary>
        public override object Clone()
        {
            ChipSM16027ExtendProperty realtype = new ChipSM16027ExtendProperty();
            if (CopyTo(realtype)) return realtype;
            return null;
        }
    }
}
