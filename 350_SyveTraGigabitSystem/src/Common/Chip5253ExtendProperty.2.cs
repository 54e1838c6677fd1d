/*
 * Defines the extended configuration for the 5253 chip in the same shape as the 5253B variant but
 * smaller. It has five switches, register groups Third through Six plus Special with one ushort
 * per channel (Red, Green, Blue, VRed), and a nested Chip5253ExtendProperty per channel holding a
 * single byte. Register setters raise NotifyPropertyChanged with the property's name. CopyTo
 * writes the switches and registers into a same-typed target, copies each channel's nested byte
 * into the target's nested objects, then returns the Chip5152ExtendProperty base copy's result.
 * Clone builds a default instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Unlike Chip5253BRGBExtendPropety, every switch and register here defaults to false or zero,
    /// and there is no Seven register group. The nested per-channel objects are
    /// Chip5253ExtendProperty, carrying one byte rather than sixteen settings.
    /// </summary>
    public class Chip5253RGBExtendPropety : Chip5152ExtendProperty
    { 
        /// <summary>
        /// The setter calls NotifyPropertyChanged unconditionally, so assigning the current value
        /// still produces a notification.
        /// </summary>
        public bool EnableLowImprovement { get { return _enableLowImprovement; } set { _enableLowImprovement = value; NotifyPropertyChanged("EnableLowImprovement"); } }
        public bool EnShadeTransitOptimize { get { return _enShadeTransitOptimize; } set { _enShadeTransitOptimize = value; } }
        public bool EnDoubleRefresh 
        {
            get { return _enDoubleRefresh; }
            set { _enDoubleRefresh = value; NotifyPropertyChanged("EnDoubleRefresh"); }
        } 

        public bool EnGCLKMutiRate 
        {
            get { return _enGCLKMutiRate; }
            set { _enGCLKMutiRate = value; NotifyPropertyChanged("EnGCLKMutiRate"); } 
        }
        public bool FailureLEDElimination 
        {
            get { return _failureLEDElimination; }
            set { _failureLEDElimination = value; NotifyPropertyChanged("FailureLEDElimination"); }
        }
        /// <summary>
        /// Register groups Third, Four, Five, Six and Special each hold one ushort per channel,
        /// ordered Red, Green, Blue, VRed. Setters take any value from 0 to 65535 with no check or
        /// masking.
        /// </summary>
        public ushort RedRegValueConfigThird 
        {
            get { return _redRegValueConfigThird; }      
            set { _redRegValueConfigThird = value; NotifyPropertyChanged("RedRegValueConfigThird"); }
        }
        public ushort GreenRegValueConfigThird 
        {
            get { return _greenRegValueConfigThird; } 
            set { _greenRegValueConfigThird = value; NotifyPropertyChanged("GreenRegValueConfigThird"); } 
        }
        public ushort BlueRegValueConfigThird 
        {
            get { return _blueRegValueConfigThird; }
            set { _blueRegValueConfigThird = value; NotifyPropertyChanged("BlueRegValueConfigThird"); }
        }
        public ushort VRedRegValueConfigThird 
        {
            get { return _vRedRegValueConfigThird; }
            set { _vRedRegValueConfigThird = value; NotifyPropertyChanged("VRedRegValueConfigThird"); }
        }
        public ushort RedRegValueConfigFour 
        {
            get { return _redRegValueConfigFour; }
            set { _redRegValueConfigFour = value; NotifyPropertyChanged("RedRegValueConfigFour"); } 
        }
        public ushort GreenRegValueConfigFour 
        {
            get { return _greenRegValueConfigFour; } 
            set {  _greenRegValueConfigFour = value; NotifyPropertyChanged("GreenRegValueConfigFour"); } 
        }
        public ushort BlueRegValueConfigFour 
        {
            get { return _blueRegValueConfigFour; } 
            set { _blueRegValueConfigFour = value; NotifyPropertyChanged("BlueRegValueConfigFour"); } 
        }
        public ushort VRedRegValueConfigFour 
        {
            get { return _vRedRegValueConfigFour; }
            set { _vRedRegValueConfigFour = value; NotifyPropertyChanged("VRedRegValueConfigFour"); } 
        }
        public ushort RedRegValueConfigFive
        {
            get { return _redRegValueConfigFive; } 
            set { _redRegValueConfigFive = value; NotifyPropertyChanged("RedRegValueConfigFive"); }
        }
        public ushort GreenRegValueConfigFive 
        {
            get { return _greenRegValueConfigFive; } 
            set { _greenRegValueConfigFive = value; NotifyPropertyChanged("GreenRegValueConfigFive"); } 
        }
        public ushort BlueRegValueConfigFive 
        {
            get { return _blueRegValueConfigFive; }
            set { _blueRegValueConfigFive = value; NotifyPropertyChanged("BlueRegValueConfigFive"); }
        }
        public ushort VRedRegValueConfigFive 
        {
            get { return _vRedRegValueConfigFive;} 
            set { _vRedRegValueConfigFive = value; NotifyPropertyChanged("VRedRegValueConfigFive"); } 
        }
        public ushort RedRegValueConfigSix 
        {
            get { return _redRegValueConfigSix; }
            set { _redRegValueConfigSix = value; NotifyPropertyChanged("RedRegValueConfigSix"); }
        }
        public ushort GreenRegValueConfigSix 
        {
            get { return _greenRegValueConfigSix; }
            set { _greenRegValueConfigSix = value; NotifyPropertyChanged("GreenRegValueConfigSix"); } 
        }
        public ushort BlueRegValueConfigSix 
        {
            get { return _blueRegValueConfigSix; } 
            set { _blueRegValueConfigSix = value; NotifyPropertyChanged("BlueRegValueConfigSix"); } 
        }
        public ushort VRedRegValueConfigSix 
        {
            get { return _vRedRegValueConfigSix; } 
            set { _vRedRegValueConfigSix = value; NotifyPropertyChanged("VRedRegValueConfigSix"); } 
        }
        public ushort RedRegValueConfigSpecial 
        {
            get { return _redRegValueConfigSpecial; }
            set { _redRegValueConfigSpecial = value; NotifyPropertyChanged("RedRegValueConfigSpecial"); }
        }
        public ushort GreenRegValueConfigSpecial 
        {
            get { return _greenRegValueConfigSpecial; } 
            set {  _greenRegValueConfigSpecial = value; NotifyPropertyChanged("GreenRegValueConfigSpecial"); } 
        }
        public ushort BlueRegValueConfigSpecial 
        {
            get { return _blueRegValueConfigSpecial; } 
            set { _blueRegValueConfigSpecial = value; NotifyPropertyChanged("BlueRegValueConfigSpecial"); }
        }
        public ushort VRedRegValueConfigSpecial 
        {
            get {  return _vRedRegValueConfigSpecial; }
            set { _vRedRegValueConfigSpecial = value; NotifyPropertyChanged("VRedRegValueConfigSpecial"); }
        }

        /// <summary>
        /// One nested object per channel, created with defaults on construction. These are plain
        /// public fields, so replacing one raises no notification. CopyTo dereferences all four, so
        /// setting any of them to null makes CopyTo throw NullReferenceException.
        /// </summary>
        public Chip5253ExtendProperty RedProperty = new Chip5253ExtendProperty();
        public Chip5253ExtendProperty GreenProperty = new Chip5253ExtendProperty();
        public Chip5253ExtendProperty BlueProperty = new Chip5253ExtendProperty();
        public Chip5253ExtendProperty VRedProperty = new Chip5253ExtendProperty();

        /// <summary>
        /// All twenty-five backing fields start at false or zero. A newly constructed instance,
        /// including the one Clone creates, therefore holds an all-default configuration until
        /// values are assigned or copied in.
        /// </summary>
        private bool _enableLowImprovement = false;
        private bool _enShadeTransitOptimize = false;
        private bool _enDoubleRefresh = false;
        private bool _enGCLKMutiRate = false;
        private bool _failureLEDElimination = false;
        private ushort _redRegValueConfigThird = 0;
        private ushort _greenRegValueConfigThird = 0;
        private ushort _blueRegValueConfigThird = 0;
        private ushort _vRedRegValueConfigThird = 0;
        private ushort _redRegValueConfigFour = 0;
        private ushort _greenRegValueConfigFour = 0;
        private ushort _blueRegValueConfigFour = 0;
        private ushort _vRedRegValueConfigFour = 0;
        private ushort _redRegValueConfigFive = 0;
        private ushort _greenRegValueConfigFive = 0;
        private ushort _blueRegValueConfigFive = 0;
        private ushort _vRedRegValueConfigFive = 0;
        private ushort _redRegValueConfigSix = 0;
        private ushort _greenRegValueConfigSix = 0;
        private ushort _blueRegValueConfigSix = 0;
        private ushort _vRedRegValueConfigSix = 0;
        private ushort _redRegValueConfigSpecial = 0;
        private ushort _greenRegValueConfigSpecial = 0;
        private ushort _blueRegValueConfigSpecial = 0;
        private ushort _vRedRegValueConfigSpecial = 0;

        /// <summary>
        /// Returns false without writing anything when obj is null or is not a
        /// Chip5253RGBExtendPropety. Otherwise it copies the values through the target's setters,
        /// so the target raises a notification for each notifying property it receives.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5253RGBExtendPropety))
            {
                return false;
            }
            Chip5253RGBExtendPropety target = (Chip5253RGBExtendPropety)obj;
            // Twenty-five values are copied here: the five switches and the twenty registers. The
            // order interleaves channels, so listeners on the target can observe a mix of old and
            // new values until the last assignment.
            target.EnGCLKMutiRate = EnGCLKMutiRate;
            target.EnDoubleRefresh = EnDoubleRefresh;
            target.EnShadeTransitOptimize = EnShadeTransitOptimize;
            target.RedRegValueConfigThird = RedRegValueConfigThird;
            target.RedRegValueConfigSpecial = RedRegValueConfigSpecial;
            target.RedRegValueConfigFour = RedRegValueConfigFour;
            target.RedRegValueConfigFive = RedRegValueConfigFive;
            target.RedRegValueConfigSix = RedRegValueConfigSix;
            target.VRedRegValueConfigSpecial = VRedRegValueConfigSpecial;
            target.VRedRegValueConfigThird = VRedRegValueConfigThird;
            target.VRedRegValueConfigFour = VRedRegValueConfigFour;
            target.VRedRegValueConfigFive = VRedRegValueConfigFive;
            target.VRedRegValueConfigSix = VRedRegValueConfigSix;
            target.BlueRegValueConfigThird = BlueRegValueConfigThird;
            target.BlueRegValueConfigSpecial = BlueRegValueConfigSpecial;
            target.BlueRegValueConfigFour = BlueRegValueConfigFour;
            target.BlueRegValueConfigFive = BlueRegValueConfigFive;
            target.BlueRegValueConfigSix = BlueRegValueConfigSix;
            target.GreenRegValueConfigSpecial = GreenRegValueConfigSpecial;
            target.GreenRegValueConfigThird = GreenRegValueConfigThird;
            target.GreenRegValueConfigFour = GreenRegValueConfigFour;
            target.GreenRegValueConfigFive = GreenRegValueConfigFive;
            target.GreenRegValueConfigSix = GreenRegValueConfigSix;
            target.FailureLEDElimination = FailureLEDElimination;
            target.EnableLowImprovement = EnableLowImprovement;
            bool rst = false;

            // Each channel's nested byte is copied into the target's own nested object. The
            // target's references stay in place, so the two instances remain independent.
            if (RedProperty.CopyTo(target.RedProperty) == false)
            {
                rst = false;
            }
            if (GreenProperty.CopyTo(target.GreenProperty) == false)
            {
                rst = false;
            }
            if (BlueProperty.CopyTo(target.BlueProperty) == false)
            {
                rst = false;
            }
            if (VRedProperty.CopyTo(target.VRedProperty) == false)
            {
                rst = false;
            }
            // The method's result is the Chip5152ExtendProperty base copy's result for the same
            // target. Everything above has already been written by then, so a false here still
            // leaves the target changed.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// Returns the filled copy typed as object, or null when CopyTo reports false. With a fresh
        /// target of the exact type, the outcome rests on the base copy alone.
        /// </summary>
        public override object Clone()
        {
            Chip5253RGBExtendPropety rst = new Chip5253RGBExtendPropety();
            if (CopyTo(rst))
            {
                return rst;
            }
            return null;
        }
    }
    /// <summary>
    /// Per-channel setting for Chip5253RGBExtendPropety holding only FirstSweepElimination, a byte
    /// that defaults to 0 and whose setter raises a change notification. It overrides CopyTo and
    /// Clone from ChipBaseExtendPropey.
    /// </summary>
    public class Chip5253ExtendProperty : ChipBaseExtendPropey
    {
        public byte FirstSweepElimination 
        {
            get { return _firstSweepElimination; } 
            set { _firstSweepElimination = value; NotifyPropertyChanged("FirstSweepElimination"); } 
        }

        private byte _firstSweepElimination = 0;


        /// <summary>
        /// Copies the single byte into obj. Returns false for null or for an object that is not a
        /// Chip5253ExtendProperty, and true after the assignment otherwise.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5253ExtendProperty))
            {
                return false;
            }
            Chip5253ExtendProperty target = (Chip5253ExtendProperty)obj;
            target.FirstSweepElimination = FirstSweepElimination;
            return true;
        }

        /// <summary>
        /// Builds a default instance and copies this one into it. CopyTo returns true for that
        /// fresh target, so callers receive the copy, cast from object.
        /// </summary>
        public override object Clone()
        {
            Chip5253ExtendProperty rst = new Chip5253ExtendProperty();
            if (CopyTo(rst))
            {
                return rst;
            }
            return null;
        }
    }
}
