/*
 * Holds one chip type's settings as bindable properties, split into a first and a second region,
 * and copies them between instances. Each setter stores the value and calls NotifyPropertyChanged
 * with the property name, with no validation. Most settings come as red, green and blue triples of
 * bytes or flags. Beside them sit a standalone OpenDetection flag, IsAdvancedMode, and ushort
 * register values in red, green, blue and VRed sets for both the first and second groups. CopyTo
 * writes all twenty-five values into another instance through its setters, and Clone creates a new
 * instance and fills it with CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Overrides CopyTo and Clone from ChipBaseExtendPropey. Inherited members are left alone.
    /// </summary>
    public class ChipSM16158ExtendProperty : ChipBaseExtendPropey
    {
        #region 第一灰度
        /// <summary>
        /// Every flag in this class starts false and every byte or ushort starts at 0, either
        /// explicitly or by default. A new instance therefore has every setting off or zero.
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
                // Uses a string literal, unlike the register properties that use nameof. A rename
                // must update the string by hand, or listeners see a stale name.
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        private byte _rLowAshImprovement = 0;

        public byte RLowAshImprovement
        {
            get
            {
                return _rLowAshImprovement;
            }

            set
            {
                _rLowAshImprovement = value;
                // No equality check precedes the notification, so setting the same value again
                // still notifies.
                NotifyPropertyChanged("RLowAshImprovement");
            }
        }

        private byte _gLowAshImprovement = 0;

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

        private byte _bLowAshImprovement = 0;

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
        /// OpenDetection is a single flag, separate from the per-channel REnable, GEnable and
        /// BEnable inspection flags below. The code keeps them independent, so setting one never
        /// changes the others.
        /// </summary>
        private bool _openDetection = false;

        public bool OpenDetection
        {
            get
            {
                return _openDetection;
            }

            set
            {
                _openDetection = value;
                NotifyPropertyChanged("OpenDetection");
            }
        }

        private bool _rEnableOpenInspection = false;

        public bool REnableOpenInspection
        {
            get
            {
                return _rEnableOpenInspection;
            }

            set
            {
                _rEnableOpenInspection = value;
                NotifyPropertyChanged("REnableOpenInspection");
            }
        }

        private bool _gEnableOpenInspection = false;

        public bool GEnableOpenInspection
        {
            get
            {
                return _gEnableOpenInspection;
            }

            set
            {
                _gEnableOpenInspection = value;
                NotifyPropertyChanged("GEnableOpenInspection");
            }
        }

        private bool _bEnableOpenInspection = false;

        public bool BEnableOpenInspection
        {
            get
            {
                return _bEnableOpenInspection;
            }

            set
            {
                _bEnableOpenInspection = value;
                NotifyPropertyChanged("BEnableOpenInspection");
            }
        }

        /// <summary>
        /// No initializer, so the value is 0. As a byte it ranges 0 to 255, with no clamping in the
        /// setter.
        /// </summary>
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

        /// <summary>
        /// Each channel has its own interval byte and its own compensation byte. Nothing here ties
        /// one channel's interval to its compensation or to another channel.
        /// </summary>
        private byte _rDimInterval;

        public byte RDimInterval
        {
            get
            {
                return _rDimInterval;
            }

            set
            {
                _rDimInterval = value;
                NotifyPropertyChanged("RDimInterval");
            }
        }

        private byte _gDimInterval;

        public byte GDimInterval
        {
            get
            {
                return _gDimInterval;
            }

            set
            {
                _gDimInterval = value;
                NotifyPropertyChanged("GDimInterval");
            }
        }

        private byte _bDimInterval;

        public byte BDimInterval
        {
            get
            {
                return _bDimInterval;
            }

            set
            {
                _bDimInterval = value;
                NotifyPropertyChanged("BDimInterval");
            }
        }

        private byte _rDimCompensation;

        public byte RDimCompensation
        {
            get
            {
                return _rDimCompensation;
            }

            set
            {
                _rDimCompensation = value;
                NotifyPropertyChanged("RDimCompensation");
            }
        }

        private byte _gDimCompensation;

        public byte GDimCompensation
        {
            get
            {
                return _gDimCompensation;
            }

            set
            {
                _gDimCompensation = value;
                NotifyPropertyChanged("GDimCompensation");
            }
        }

        private byte _bDimCompensation;

        public byte BDimCompensation
        {
            get
            {
                return _bDimCompensation;
            }

            set
            {
                _bDimCompensation = value;
                NotifyPropertyChanged("BDimCompensation");
            }
        }

        /// <summary>
        /// These first-group register values are ushort and start at 0. The second group below
        /// repeats these four names with a Second suffix and has its own backing fields, so
        /// changing one group leaves the other untouched.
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

        #endregion

        #region 第二灰度
        /// <summary>
        /// Separate backing fields from the first group. CopyTo copies each Second value just
        /// before its First partner.
        /// </summary>
        private ushort _redRegValueConfigSecond = 0;

        public ushort RedRegValueConfigSecond
        {
            get
            {
                return _redRegValueConfigSecond;
            }

            set
            {
                _redRegValueConfigSecond = value;
                NotifyPropertyChanged(nameof(RedRegValueConfigSecond));
            }
        }

        private ushort _greenRegValueConfigSecond = 0;

        public ushort GreenRegValueConfigSecond
        {
            get
            {
                return _greenRegValueConfigSecond;
            }

            set
            {
                _greenRegValueConfigSecond = value;
                NotifyPropertyChanged(nameof(GreenRegValueConfigSecond));
            }
        }

        private ushort _blueRegValueConfigSecond = 0;

        public ushort BlueRegValueConfigSecond
        {
            get
            {
                return _blueRegValueConfigSecond;
            }

            set
            {
                _blueRegValueConfigSecond = value;
                NotifyPropertyChanged(nameof(BlueRegValueConfigSecond));
            }
        }

        private ushort _vRedRegValueConfigSecond = 0;

        public ushort VRedRegValueConfigSecond
        {
            get
            {
                return _vRedRegValueConfigSecond;
            }

            set
            {
                _vRedRegValueConfigSecond = value;
                NotifyPropertyChanged(nameof(VRedRegValueConfigSecond));
            }
        }

        #endregion

        #region IClone<IChipExtendPropey> 成员
        /// <summary>
        /// Rejects null and other types with false and leaves the target as it was; a subclass
        /// instance is accepted. Otherwise it writes all twenty-five values through the target's
        /// setters, each firing one notification in the order below, and returns true. Only members
        /// declared in this class are copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16158ExtendProperty))
            {
                return false;
            }
            ChipSM16158ExtendProperty tempExtendProperty = (ChipSM16158ExtendProperty)obj;
            // Listeners on the target see the values arrive in this order. A handler reacting to
            // IsAdvancedMode still reads the target's old values in every property copied after
            // it.
            tempExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            tempExtendProperty.RLowAshImprovement = this.RLowAshImprovement;
            tempExtendProperty.GLowAshImprovement = this.GLowAshImprovement;
            tempExtendProperty.BLowAshImprovement = this.BLowAshImprovement;
            tempExtendProperty.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            tempExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            tempExtendProperty.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            tempExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            tempExtendProperty.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            tempExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            tempExtendProperty.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            tempExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            tempExtendProperty.RDimCompensation = this.RDimCompensation;
            tempExtendProperty.GDimCompensation = this.GDimCompensation;
            tempExtendProperty.BDimCompensation = this.BDimCompensation;
            tempExtendProperty.RDimInterval = this.RDimInterval;
            tempExtendProperty.GDimInterval = this.GDimInterval;
            tempExtendProperty.BDimInterval = this.BDimInterval;
            tempExtendProperty.REnableOpenInspection = this.REnableOpenInspection;
            tempExtendProperty.GEnableOpenInspection = this.GEnableOpenInspection;
            tempExtendProperty.BEnableOpenInspection = this.BEnableOpenInspection;
            tempExtendProperty.RLowAshPitsImprove = this.RLowAshPitsImprove;
            tempExtendProperty.GLowAshPitsImprove = this.GLowAshPitsImprove;
            tempExtendProperty.BLowAshPitsImprove = this.BLowAshPitsImprove;
            tempExtendProperty.OpenDetection = this.OpenDetection;
            return true;
        }

        /// <summary>
        /// Always creates this exact type, even when called on a subclass. The fields start at
        /// their initializers, and CopyTo then overwrites all twenty-five, so the clone equals the
        /// source in every copied property.
        /// </summary>
        public override object Clone()
        {
            ChipSM16158ExtendProperty tempExtendProperty = new ChipSM16158ExtendProperty();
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
