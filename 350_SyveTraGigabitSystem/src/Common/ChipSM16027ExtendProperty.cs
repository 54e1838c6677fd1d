/*
 * Holds one chip type's settings as bindable properties and copies them between instances. Each
 * setter stores the value and then calls NotifyPropertyChanged with the property's name, so a
 * bound view or other listener hears about every assignment. The byte settings come as red, green
 * and blue triples. The ushort register values come as a red, green, blue and VRed group. CopyTo
 * pushes all fourteen values into another instance of the same type through those setters, and
 * Clone builds a new instance and fills it with CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Derives from ChipBaseExtendPropey and overrides its CopyTo and Clone. Nothing here reads or
    /// writes members inherited from that base.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0048:添加缺失的参数", Justification = "<挂起>")]
    public class ChipSM16027ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Starts false, so a new instance reports false until a caller or CopyTo sets it.
        /// </summary>
        private bool _isAdvancedMode = false;

        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }

            set
            {
                _isAdvancedMode = value;
                // The name is passed as a string literal here, while the ushort properties below
                // use nameof. Renaming the property means updating this literal by hand, or
                // listeners keep watching a name that no longer exists.
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// No initializer, so the value starts at 0. As a byte it holds 0 to 255, and the setter
        /// adds no range check of its own.
        /// </summary>
        private byte _rVanishingStrength;

        public byte RVanishingStrength
        {
            get
            {
                return _rVanishingStrength;
            }

            set
            {
                // There is no comparison with the old value first, so every assignment raises the
                // notification, even when the value is unchanged.
                _rVanishingStrength = value;
                NotifyPropertyChanged("RVanishingStrength");
            }
        }

        private byte _gVanishingStrength;

        public byte GVanishingStrength
        {
            get
            {
                return _gVanishingStrength;
            }

            set
            {
                _gVanishingStrength = value;
                NotifyPropertyChanged("GVanishingStrength");
            }
        }

        private byte _bVanishingStrength;

        public byte BVanishingStrength
        {
            get
            {
                return _bVanishingStrength;
            }

            set
            {
                _bVanishingStrength = value;
                NotifyPropertyChanged("BVanishingStrength");
            }
        }

        private byte _rLowAshPitsImprove;

        public byte RLowAshPitsImprove
        {
            get
            {
                return _rLowAshPitsImprove;
            }

            set
            {
                _rLowAshPitsImprove = value;
                NotifyPropertyChanged("RLowAshPitsImprove");
            }
        }

        private byte _gLowAshPitsImprove;

        public byte GLowAshPitsImprove
        {
            get
            {
                return _gLowAshPitsImprove;
            }

            set
            {
                _gLowAshPitsImprove = value;
                NotifyPropertyChanged("GLowAshPitsImprove");
            }
        }

        private byte _bLowAshPitsImprove;

        public byte BLowAshPitsImprove
        {
            get
            {
                return _bLowAshPitsImprove;
            }

            set
            {
                _bLowAshPitsImprove = value;
                NotifyPropertyChanged("BLowAshPitsImprove");
            }
        }

        private byte _rLowAshImprovement;

        public byte RLowAshImprovement
        {
            get
            {
                return _rLowAshImprovement;
            }

            set
            {
                _rLowAshImprovement = value;
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }

        private byte _gLowAshImprovement;

        public byte GLowAshImprovement
        {
            get
            {
                return _gLowAshImprovement;
            }

            set
            {
                _gLowAshImprovement = value;
                NotifyPropertyChanged("GLowAshImprovement");
            }
        }

        private byte _bLowAshImprovement;

        public byte BLowAshImprovement
        {
            get
            {
                return _bLowAshImprovement;
            }

            set
            {
                _bLowAshImprovement = value;
                NotifyPropertyChanged("BLowAshImprovement");
            }
        }

        /// <summary>
        /// The four register values start at 0 and span 0 to 65535. The setter stores whatever it
        /// receives without clamping.
        /// </summary>
        private ushort _redRegValueConfigFirst = 0;

        public ushort RedRegValueConfigFirst
        {
            get
            {
                return _redRegValueConfigFirst;
            }

            set
            {
                _redRegValueConfigFirst = value;
                // nameof keeps the notified name in step with the property if it is renamed.
                NotifyPropertyChanged(nameof(RedRegValueConfigFirst));
            }
        }

        private ushort _greenRegValueConfigFirst = 0;

        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return _greenRegValueConfigFirst;
            }

            set
            {
                _greenRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(GreenRegValueConfigFirst));
            }
        }

        private ushort _blueRegValueConfigFirst = 0;

        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return _blueRegValueConfigFirst;
            }

            set
            {
                _blueRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(BlueRegValueConfigFirst));
            }
        }

        private ushort _vRedRegValueConfigFirst = 0;

        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return _vRedRegValueConfigFirst;
            }

            set
            {
                _vRedRegValueConfigFirst = value;
                NotifyPropertyChanged(nameof(VRedRegValueConfigFirst));
            }
        }

        #region IClone<IChipExtendPropey> 成员
        /// <summary>
        /// Returns false and changes nothing when obj is null or not of this type; a subclass
        /// instance passes the is test. Otherwise it writes each of the fourteen values through the
        /// target's setters, in the order below, so the target raises one notification per
        /// property, and then returns true. Only properties declared in this class are copied,
        /// because base.CopyTo is not called.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16027ExtendProperty))
            {
                return false;
            }
            ChipSM16027ExtendProperty tempExtendProperty = (ChipSM16027ExtendProperty)obj;          
            tempExtendProperty.RLowAshImprovement = this.RLowAshImprovement;
            tempExtendProperty.RLowAshPitsImprove = this.RLowAshPitsImprove;
            tempExtendProperty.RVanishingStrength = this.RVanishingStrength;
            tempExtendProperty.GLowAshImprovement = this.GLowAshImprovement;
            tempExtendProperty.GLowAshPitsImprove = this.GLowAshPitsImprove;
            tempExtendProperty.GVanishingStrength = this.GVanishingStrength;
            tempExtendProperty.BLowAshImprovement = this.BLowAshImprovement;
            tempExtendProperty.BLowAshPitsImprove = this.BLowAshPitsImprove;
            tempExtendProperty.BVanishingStrength = this.BVanishingStrength;
            tempExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            tempExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            tempExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            tempExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            tempExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            return true;
        }

        /// <summary>
        /// The new instance starts from its field initializers, and CopyTo then overwrites every
        /// property it lists, so the clone equals the source in those fourteen values. Because the
        /// constructor is fixed, the result is always exactly this type, even when Clone is called
        /// on a subclass.
        /// </summary>
        public override object Clone()
        {
            ChipSM16027ExtendProperty tempExtendProperty = new ChipSM16027ExtendProperty();
            if (CopyTo(tempExtendProperty))
            {
                return tempExtendProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
