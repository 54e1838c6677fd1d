/*
 * Holds one chip type's settings as bindable properties and copies them between instances. Each
 * setter stores the value and calls NotifyPropertyChanged with the property's name, without range
 * checks. The ghost and compensation settings are int rather than byte. The SwapErrorPoint
 * settings are bytes: one shared value plus a red, green and blue triple. The ushort register
 * values come in first and second red, green, blue and VRed groups, next to IsAdvancedMode. CopyTo
 * writes all twenty-five values into another instance through its setters, and Clone creates a
 * fresh instance and fills it with CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Overrides CopyTo and Clone from ChipBaseExtendPropey. Inherited members are not copied here.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0048:添加缺失的参数", Justification = "<挂起>")]
    public class ChipSM16237ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The GhostOne triple starts at 5 and the GhostTwo triple at 4. Because these are int,
        /// they accept negative values and values above 255 with no cast, and the setter does not
        /// limit them.
        /// </summary>
        private int _rUnderEliminateGhostOne = 5;

        public int RUnderEliminateGhostOne
        {
            get
            {
                return _rUnderEliminateGhostOne;
            }

            set
            {
                _rUnderEliminateGhostOne = value;
                // The name is a string literal, so a rename must update it by hand. There is no
                // equality check, so an unchanged value still notifies.
                NotifyPropertyChanged("RUnderEliminateGhostOne");
            }
        }

        private int _gUnderEliminateGhostOne = 5;

        public int GUnderEliminateGhostOne
        {
            get
            {
                return _gUnderEliminateGhostOne;
            }

            set
            {
                _gUnderEliminateGhostOne = value;
                NotifyPropertyChanged("GUnderEliminateGhostOne");
            }
        }

        private int _bUnderEliminateGhostOne = 5;

        public int BUnderEliminateGhostOne
        {
            get
            {
                return _bUnderEliminateGhostOne;
            }

            set
            {
                _bUnderEliminateGhostOne = value;
                NotifyPropertyChanged("BUnderEliminateGhostOne");
            }
        }

        private int _rUnderEliminateGhostTwo = 4;

        public int RUnderEliminateGhostTwo
        {
            get
            {
                return _rUnderEliminateGhostTwo;
            }

            set
            {
                _rUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("RUnderEliminateGhostTwo");
            }
        }

        private int _gUnderEliminateGhostTwo = 4;

        public int GUnderEliminateGhostTwo
        {
            get
            {
                return _gUnderEliminateGhostTwo;
            }

            set
            {
                _gUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("GUnderEliminateGhostTwo");
            }
        }

        private int _bUnderEliminateGhostTwo = 4;

        public int BUnderEliminateGhostTwo
        {
            get
            {
                return _bUnderEliminateGhostTwo;
            }

            set
            {
                _bUnderEliminateGhostTwo = value;
                NotifyPropertyChanged("BUnderEliminateGhostTwo");
            }
        }

        /// <summary>
        /// With no initializer, red starts at 0, while green and blue start at 1. A new instance
        /// therefore does not have equal channels here.
        /// </summary>
        private int _rOffsetCompsation;

        public int ROffsetCompsation
        {
            get
            {
                return _rOffsetCompsation;
            }

            set
            {
                _rOffsetCompsation = value;
                NotifyPropertyChanged("ROffsetCompsation");
            }
        }

        private int _gOffsetCompsation = 1;

        public int GOffsetCompsation
        {
            get
            {
                return _gOffsetCompsation;
            }

            set
            {
                _gOffsetCompsation = value;
                NotifyPropertyChanged("GOffsetCompsation");
            }
        }

        private int _bOffsetCompsation = 1;

        public int BOffsetCompsation
        {
            get
            {
                return _bOffsetCompsation;
            }

            set
            {
                _bOffsetCompsation = value;
                NotifyPropertyChanged("BOffsetCompsation");
            }
        }

        /// <summary>
        /// The same split as the offset triple: red starts at 0, while green and blue start at 6.
        /// </summary>
        private int _rFirstCompsation;

        public int RFirstCompsation
        {
            get
            {
                return _rFirstCompsation;
            }

            set
            {
                _rFirstCompsation = value;
                NotifyPropertyChanged("RFirstCompsation");
            }
        }

        private int _gFirstCompsation = 6;

        public int GFirstCompsation
        {
            get
            {
                return _gFirstCompsation;
            }

            set
            {
                _gFirstCompsation = value;
                NotifyPropertyChanged("GFirstCompsation");
            }
        }

        private int _bFirstCompsation = 6;

        public int BFirstCompsation
        {
            get
            {
                return _bFirstCompsation;
            }

            set
            {
                _bFirstCompsation = value;
                NotifyPropertyChanged("BFirstCompsation");
            }
        }

        /// <summary>
        /// A single value starting at 16, kept apart from the per-channel RSwapErrorPoint,
        /// GSwapErrorPoint and BSwapErrorPoint. Nothing here derives any of them from the others.
        /// </summary>
        private byte _swapErrorPoint = 16;

        public byte SwapErrorPoint
        {
            get
            {
                return _swapErrorPoint;
            }

            set
            {
                _swapErrorPoint = value;
                NotifyPropertyChanged("SwapErrorPoint");
            }
        }


        /// <summary>
        /// Each channel's swap value starts at 31. As a byte it ranges 0 to 255, with no clamping.
        /// </summary>
        private byte _rSwapErrorPoint = 31;

        public byte RSwapErrorPoint
        {
            get
            {
                return _rSwapErrorPoint;
            }

            set
            {
                _rSwapErrorPoint = value;
                NotifyPropertyChanged("RSwapErrorPoint");
            }
        }

        private byte _gSwapErrorPoint = 31;

        public byte GSwapErrorPoint
        {
            get
            {
                return _gSwapErrorPoint;
            }

            set
            {
                _gSwapErrorPoint = value;
                NotifyPropertyChanged("GSwapErrorPoint");
            }
        }

        private byte _bSwapErrorPoint = 31;

        public byte BSwapErrorPoint
        {
            get
            {
                return _bSwapErrorPoint;
            }

            set
            {
                _bSwapErrorPoint = value;
                NotifyPropertyChanged("BSwapErrorPoint");
            }
        }

        /// <summary>
        /// Starts false. CopyTo copies it near the end, after every ghost, compensation and
        /// register value.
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
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// First-group register values are ushort (0 to 65535) and start at 0. Their names are
        /// notified through nameof, which stays correct across renames.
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

        /// <summary>
        /// The second group has its own backing fields, so setting a Second value never touches its
        /// First partner. CopyTo copies each Second value just before its First partner.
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

        #region IClone<IChipExtendPropey> 成员
        /// <summary>
        /// Returns false without touching anything when obj is null or not this type; a subclass
        /// instance is accepted. Otherwise it writes all twenty-five values through the target's
        /// setters and returns true. Only members declared in this class are copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16237ExtendProperty))
            {
                return false;
            }
            ChipSM16237ExtendProperty tempExtendProperty = (ChipSM16237ExtendProperty)obj;
            // Target listeners see the values in this order. By the time IsAdvancedMode and the
            // SwapErrorPoint values notify near the end, every ghost, compensation and register
            // value has already been copied.
            tempExtendProperty.RUnderEliminateGhostOne = this.RUnderEliminateGhostOne;
            tempExtendProperty.GUnderEliminateGhostOne = this.GUnderEliminateGhostOne;
            tempExtendProperty.BUnderEliminateGhostOne = this.BUnderEliminateGhostOne;
            tempExtendProperty.RUnderEliminateGhostTwo = this.RUnderEliminateGhostTwo;
            tempExtendProperty.GUnderEliminateGhostTwo = this.GUnderEliminateGhostTwo;
            tempExtendProperty.BUnderEliminateGhostTwo = this.BUnderEliminateGhostTwo;
            tempExtendProperty.ROffsetCompsation = this.ROffsetCompsation;
            tempExtendProperty.GOffsetCompsation = this.GOffsetCompsation;
            tempExtendProperty.BOffsetCompsation = this.BOffsetCompsation;
            tempExtendProperty.RFirstCompsation = this.RFirstCompsation;
            tempExtendProperty.GFirstCompsation = this.GFirstCompsation;
            tempExtendProperty.BFirstCompsation = this.BFirstCompsation;
            tempExtendProperty.RedRegValueConfigSecond = this.RedRegValueConfigSecond;
            tempExtendProperty.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            tempExtendProperty.GreenRegValueConfigSecond = this.GreenRegValueConfigSecond;
            tempExtendProperty.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            tempExtendProperty.BlueRegValueConfigSecond = this.BlueRegValueConfigSecond;
            tempExtendProperty.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            tempExtendProperty.VRedRegValueConfigSecond = this.VRedRegValueConfigSecond;
            tempExtendProperty.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            tempExtendProperty.IsAdvancedMode = this.IsAdvancedMode;
            tempExtendProperty.SwapErrorPoint = this.SwapErrorPoint;
            tempExtendProperty.RSwapErrorPoint = this.RSwapErrorPoint;
            tempExtendProperty.GSwapErrorPoint = this.GSwapErrorPoint;
            tempExtendProperty.BSwapErrorPoint = this.BSwapErrorPoint;
            return true;
        }

        /// <summary>
        /// Always creates this exact type, even when called on a subclass. CopyTo replaces every
        /// initial value of the new instance (5, 4, 1, 6, 16, 31), so the clone matches the source.
        /// For example, a source with GFirstCompsation 2 yields a clone holding 2, not 6.
        /// </summary>
        public override object Clone()
        {
            ChipSM16237ExtendProperty tempExtendProperty = new ChipSM16237ExtendProperty();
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
