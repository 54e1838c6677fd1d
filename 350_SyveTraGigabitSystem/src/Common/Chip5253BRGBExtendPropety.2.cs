/*
 * Holds the extended configuration for the 5253B chip: five switches, register groups with one
 * ushort per colour channel (Red, Green, Blue, VRed), and a nested Chip5253BExtendProperty per
 * channel carrying byte and bool tuning values. Every property setter stores its value and then
 * calls NotifyPropertyChanged with the property's own name, so bound views refresh on each
 * assignment. CopyTo writes this instance's switches and registers into a target of the same type
 * and pushes each channel's nested values into the target's own nested objects. It then hands the
 * target to the Chip5152ExtendProperty base copy, whose result it returns. Clone builds a fresh
 * default instance and fills it through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5253B的扩展参数
    /// </summary>
    public class Chip5253BRGBExtendPropety : Chip5152ExtendProperty
    {
        /// <summary>
        /// Like every setter in this file, it calls NotifyPropertyChanged without first comparing
        /// against the stored value, so assigning the current value still produces a notification.
        /// </summary>
        public bool EnableLowImprovement { get { return _enableLowImprovement; } set { _enableLowImprovement = value; NotifyPropertyChanged("EnableLowImprovement"); } }
        /// <summary>
        /// This setter raises a change notification, so bound listeners see updates to this
        /// flag.
        /// </summary>
        public bool EnShadeTransitOptimize { get { return _enShadeTransitOptimize; } set { _enShadeTransitOptimize = value; NotifyPropertyChanged("EnShadeTransitOptimize"); } }
        /// <summary>
        /// Defaults to false, while EnableLowImprovement, EnShadeTransitOptimize and EnGCLKMutiRate
        /// default to true; see the backing fields further down.
        /// </summary>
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
        /// <summary>
        /// Defaults to false; CopyTo copies it near the end, after all register values, together
        /// with EnableLowImprovement.
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set { _failureLEDElimination = value; NotifyPropertyChanged("FailureLEDElimination"); }
        }
        /// <summary>
        /// Register values come in groups named Third, Four, Five, Six, Seven and Special, each
        /// with one ushort per channel in the order Red, Green, Blue, VRed. Setters accept the
        /// whole 0 to 65535 range, and no masking or bounds check happens here.
        /// </summary>
        public ushort RedRegValueConfigThird 
        {
            get { return _redRegValueConfigThird; }
            set { _redRegValueConfigThird = value; NotifyPropertyChanged("RedRegValueConfigThird");  }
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
        /// <summary>
        /// In the Third group this VRed value is the only one whose default is zero; Red, Green and
        /// Blue each start from a different non-zero value.
        /// </summary>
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
            set { _greenRegValueConfigFour = value; NotifyPropertyChanged("GreenRegValueConfigFour"); }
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
            get { return _vRedRegValueConfigFive; }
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
        /// <summary>
        /// The Seven group exists in this class but not in Chip5253RGBExtendPropety, whose
        /// registers stop at Six; all four Seven values default to zero.
        /// </summary>
        public ushort RedRegValueConfigSeven
        {
            get { return _redRegValueConfigSeven; }
            set { _redRegValueConfigSeven = value; NotifyPropertyChanged("RedRegValueConfigSeven"); }
        }
        public ushort GreenRegValueConfigSeven
        {
            get { return _greenRegValueConfigSeven; }
            set { _greenRegValueConfigSeven = value; NotifyPropertyChanged("GreenRegValueConfigSeven"); }
        }
        public ushort BlueRegValueConfigSeven
        {
            get { return _blueRegValueConfigSeven; }
            set { _blueRegValueConfigSeven = value; NotifyPropertyChanged("BlueRegValueConfigSeven"); }
        }
        public ushort VRedRegValueConfigSeven
        {
            get { return _vRedRegValueConfigSeven; }
            set { _vRedRegValueConfigSeven = value; NotifyPropertyChanged("VRedRegValueConfigSeven"); }
        }
        /// <summary>
        /// All four Special values default to zero and are copied by CopyTo alongside the other
        /// registers of their channel.
        /// </summary>
        public ushort RedRegValueConfigSpecial 
        {
            get { return _redRegValueConfigSpecial; }
            set { _redRegValueConfigSpecial = value; NotifyPropertyChanged("RedRegValueConfigSpecial"); } 
        }
        public ushort GreenRegValueConfigSpecial 
        {
            get { return _greenRegValueConfigSpecial; } 
            set { _greenRegValueConfigSpecial = value; NotifyPropertyChanged("GreenRegValueConfigSpecial"); }
        }
        public ushort BlueRegValueConfigSpecial 
        {
            get { return _blueRegValueConfigSpecial; } 
            set { _blueRegValueConfigSpecial = value; NotifyPropertyChanged("BlueRegValueConfigSpecial"); }
        }
        public ushort VRedRegValueConfigSpecial 
        {
            get { return _vRedRegValueConfigSpecial; }
            set { _vRedRegValueConfigSpecial = value; NotifyPropertyChanged("VRedRegValueConfigSpecial"); } 
        }

        /// <summary>
        /// Per-channel nested settings, one object each for Red, Green, Blue and VRed, created with
        /// the Chip5253BExtendProperty defaults when this object is constructed. They are public
        /// assignable fields, not notifying properties, so replacing one raises no change
        /// notification. CopyTo dereferences all four, so setting any of them to null makes it
        /// throw NullReferenceException.
        /// </summary>
        public Chip5253BExtendProperty RedProperty = new Chip5253BExtendProperty();
        public Chip5253BExtendProperty GreenProperty = new Chip5253BExtendProperty();
        public Chip5253BExtendProperty BlueProperty = new Chip5253BExtendProperty();
        public Chip5253BExtendProperty VRedProperty = new Chip5253BExtendProperty();

        /// <summary>
        /// Defaults: three switches start true and two false. The Third registers differ per
        /// channel, the Four, Five and Six registers share one value across all four channels, and
        /// the Seven and Special registers start at zero. A new instance, including the one Clone
        /// creates, starts from these values until CopyTo overwrites them.
        /// </summary>
        private bool _enableLowImprovement = true;
        private bool _enShadeTransitOptimize = true;
        private bool _enDoubleRefresh = false;
        private bool _enGCLKMutiRate = true;
        private bool _failureLEDElimination = false;
        private ushort _redRegValueConfigThird = 0xC063;
        private ushort _greenRegValueConfigThird = 0x7063;
        private ushort _blueRegValueConfigThird = 0x6063;
        private ushort _vRedRegValueConfigThird = 0x0;
        private ushort _redRegValueConfigFour = 0xF000;
        private ushort _greenRegValueConfigFour = 0xF000;
        private ushort _blueRegValueConfigFour = 0xF000;
        private ushort _vRedRegValueConfigFour = 0xF000;
        private ushort _redRegValueConfigFive = 0x21E1;
        private ushort _greenRegValueConfigFive = 0x21E1;
        private ushort _blueRegValueConfigFive = 0x21E1;
        private ushort _vRedRegValueConfigFive = 0x21E1;
        private ushort _redRegValueConfigSix = 0x0EEE;
        private ushort _greenRegValueConfigSix = 0x0EEE;
        private ushort _blueRegValueConfigSix = 0x0EEE;
        private ushort _vRedRegValueConfigSix = 0x0EEE;
        private ushort _redRegValueConfigSeven = 0x0;
        private ushort _greenRegValueConfigSeven = 0x0;
        private ushort _blueRegValueConfigSeven = 0x0;
        private ushort _vRedRegValueConfigSeven = 0x0;
        private ushort _redRegValueConfigSpecial = 0x0;
        private ushort _greenRegValueConfigSpecial = 0x0;
        private ushort _blueRegValueConfigSpecial = 0x0;
        private ushort _vRedRegValueConfigSpecial = 0x0;

        /// <summary>
        /// Copies the whole configuration into obj and reports success. A null obj, or one that
        /// fails the is test, returns false before anything is written, so such a call leaves the
        /// target untouched; a subclass instance passes the test.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5253BRGBExtendPropety))
            {
                return false;
            }
            Chip5253BRGBExtendPropety target = (Chip5253BRGBExtendPropety)obj;
            // Values go through the target's public setters, so the target raises one change
            // notification for each of the 29 assignments below. Listeners on the target therefore
            // see a mix of old and new values until the last assignment has run.
            target.EnGCLKMutiRate = EnGCLKMutiRate;
            target.EnDoubleRefresh = EnDoubleRefresh;
            target.EnShadeTransitOptimize = EnShadeTransitOptimize;
            target.RedRegValueConfigThird = RedRegValueConfigThird;
            target.RedRegValueConfigSpecial = RedRegValueConfigSpecial;
            target.RedRegValueConfigFour = RedRegValueConfigFour;
            target.RedRegValueConfigFive = RedRegValueConfigFive;
            target.RedRegValueConfigSix = RedRegValueConfigSix;
            target.RedRegValueConfigSeven = RedRegValueConfigSeven;
            target.VRedRegValueConfigSpecial = VRedRegValueConfigSpecial;
            target.VRedRegValueConfigThird = VRedRegValueConfigThird;
            target.VRedRegValueConfigFour = VRedRegValueConfigFour;
            target.VRedRegValueConfigFive = VRedRegValueConfigFive;
            target.VRedRegValueConfigSix = VRedRegValueConfigSix;
            target.VRedRegValueConfigSeven = VRedRegValueConfigSeven;
            target.BlueRegValueConfigThird = BlueRegValueConfigThird;
            target.BlueRegValueConfigSpecial = BlueRegValueConfigSpecial;
            target.BlueRegValueConfigFour = BlueRegValueConfigFour;
            target.BlueRegValueConfigFive = BlueRegValueConfigFive;
            target.BlueRegValueConfigSix = BlueRegValueConfigSix;
            target.BlueRegValueConfigSeven = BlueRegValueConfigSeven;
            target.GreenRegValueConfigSpecial = GreenRegValueConfigSpecial;
            target.GreenRegValueConfigThird = GreenRegValueConfigThird;
            target.GreenRegValueConfigFour = GreenRegValueConfigFour;
            target.GreenRegValueConfigFive = GreenRegValueConfigFive;
            target.GreenRegValueConfigSix = GreenRegValueConfigSix;
            target.GreenRegValueConfigSeven = GreenRegValueConfigSeven;
            target.FailureLEDElimination = FailureLEDElimination;
            target.EnableLowImprovement = EnableLowImprovement;
            bool rst = false;

            // Each channel's nested object copies its values into the target's existing nested
            // object. The target keeps its own references, so after the copy the two instances can
            // be edited independently.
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
            // The returned value is whatever the Chip5152ExtendProperty base copy reports for the
            // same target. By this point every field of this class and all four nested objects
            // have already been written, so a false from the base still leaves the target partly
            // updated.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// Creates a default instance, copies this one into it and returns it typed as object, so
        /// callers cast to Chip5253BRGBExtendPropety. Because the target is freshly built and of
        /// the exact type, the outcome depends on the base copy; when that reports false, null is
        /// returned instead of the partly filled object.
        /// </summary>
        public override object Clone()
        {
            Chip5253BRGBExtendPropety rst = new Chip5253BRGBExtendPropety();
            if (CopyTo(rst))
            {
                return rst;
            }
            return null;
        }
    }
    /// <summary>
    /// Holds the per-channel tuning values used by Chip5253BRGBExtendPropety, one instance per
    /// colour channel. Every setter stores the value and then raises NotifyPropertyChanged with its
    /// own name. Byte values take the full 0 to 255 range with no check.
    /// </summary>
    public class Chip5253BExtendProperty : ChipBaseExtendPropey
    {
        public byte FirstSweepElimination 
        {
            get { return _firstSweepElimination; } 
            set { _firstSweepElimination = value; NotifyPropertyChanged("FirstSweepElimination"); } 
        }
        public byte UnderEliminateGhost
        {
            get { return _underEliminateGhost; } 
            set { _underEliminateGhost = value; NotifyPropertyChanged("UnderEliminateGhost"); } 
        }
        public bool UnderEliminateGhostingEnhancedMode 
        {
            get { return _underEliminateGhostingEnhancedMode; }
            set { _underEliminateGhostingEnhancedMode = value; NotifyPropertyChanged("UnderEliminateGhostingEnhancedMode"); }
        }
        public bool LowAshEnhanceUniformity 
        {
            get { return _lowAshEnhanceUniformity; }
            set { _lowAshEnhanceUniformity = value; NotifyPropertyChanged("LowAshEnhanceUniformity"); }
        }
        public bool GrayHorizontalStripesEliminateLow 
        {
            get { return _grayHorizontalStripesEliminateLow; } 
            set { _grayHorizontalStripesEliminateLow = value; NotifyPropertyChanged("GrayHorizontalStripesEliminateLow"); } 
        }
        /// <summary>
        /// This value and the three Advanced values that follow are separate bytes copied one by
        /// one; the Advanced ones default to 31, 0 and 31.
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get { return _lowAshColorCastCompensation; }
            set { _lowAshColorCastCompensation = value; NotifyPropertyChanged("LowAshColorCastCompensation"); } 
        }
        public byte AdvancedRLowAshColorCastCompensation1 
        {
            get { return _advancedRLowAshColorCastCompensation1; } 
            set {  _advancedRLowAshColorCastCompensation1 = value; NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation1"); } 
        }
        public byte AdvancedRLowAshColorCastCompensation2 
        {
            get {  return _advancedRLowAshColorCastCompensation2; }
            set { _advancedRLowAshColorCastCompensation2 = value; NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation2"); } 
        }
        public byte AdvancedRLowAshColorCastCompensation3 
        {
            get { return _advancedRLowAshColorCastCompensation3; }
            set { _advancedRLowAshColorCastCompensation3 = value; NotifyPropertyChanged("AdvancedRLowAshColorCastCompensation3"); }
        }
        public byte DislodgeBadPointsGrade 
        {
            get { return _dislodgeBadPointsGrade; }
            set { _dislodgeBadPointsGrade = value; NotifyPropertyChanged("DislodgeBadPointsGrade"); } 
        }
        public byte TextGhostElimination 
        {
             get { return _textGhostElimination; } 
            set { _textGhostElimination = value; NotifyPropertyChanged("TextGhostElimination"); } 
        }
        public byte CrossCouplingOptimization 
        {
            get { return _crossCouplingOptimization; } 
            set { _crossCouplingOptimization = value; NotifyPropertyChanged("CrossCouplingOptimization"); } 
        }
        public byte BrightBlockCouplingOptimization 
        {
            get { return _brightBlockCouplingOptimization; } 
            set { _brightBlockCouplingOptimization = value; NotifyPropertyChanged("BrightBlockCouplingOptimization"); } 
        }
        public byte FirstSweepBiasElimination 
        {
            get { return _firstSweepBiasElimination; }
            set { _firstSweepBiasElimination = value; NotifyPropertyChanged("FirstSweepBiasElimination"); }
        }
        public byte GradientCompensation
        {
            get { return _gradientCompensation; }
            set { _gradientCompensation = value; NotifyPropertyChanged("GradientCompensation"); } 
        }
        public byte GradientCompensationOne
        {
            get { return _gradientCompensationOne; } 
            set { _gradientCompensationOne = value; NotifyPropertyChanged("GradientCompensationOne"); } 
        }
        /// <summary>
        /// Defaults: most byte settings start at 31. LowAshColorCastCompensation,
        /// AdvancedRLowAshColorCastCompensation2 and both GradientCompensation values start at 0,
        /// and DislodgeBadPointsGrade starts at 1. Two of the three switches start true.
        /// </summary>
        private byte _firstSweepElimination = 31;
        private byte _underEliminateGhost = 31;
        private bool _underEliminateGhostingEnhancedMode = true;
        private bool _lowAshEnhanceUniformity = true;
        private bool _grayHorizontalStripesEliminateLow = false;
        private byte _lowAshColorCastCompensation = 0;
        private byte _advancedRLowAshColorCastCompensation1 = 31;
        private byte _advancedRLowAshColorCastCompensation2 = 0;
        private byte _advancedRLowAshColorCastCompensation3 = 31;
        private byte _dislodgeBadPointsGrade = 1;
        private byte _textGhostElimination = 31;
        private byte _crossCouplingOptimization = 31;
        private byte _brightBlockCouplingOptimization = 31;
        private byte _firstSweepBiasElimination = 31;
        private byte _gradientCompensation = 0;
        private byte _gradientCompensationOne = 0;

        /// <summary>
        /// Copies all sixteen settings into obj through its setters, raising a notification on the
        /// target for each. Returns false without writing when obj is null or not a
        /// Chip5253BExtendProperty; otherwise it returns true once all sixteen are set.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5253BExtendProperty))
            {
                return false;
            }
            Chip5253BExtendProperty target = (Chip5253BExtendProperty)obj;
            target.FirstSweepElimination = FirstSweepElimination;
            target.UnderEliminateGhost = UnderEliminateGhost;
            target.UnderEliminateGhostingEnhancedMode = UnderEliminateGhostingEnhancedMode;
            target.LowAshEnhanceUniformity = LowAshEnhanceUniformity;
            target.GrayHorizontalStripesEliminateLow = GrayHorizontalStripesEliminateLow;
            target.LowAshColorCastCompensation = LowAshColorCastCompensation;
            target.AdvancedRLowAshColorCastCompensation1 = AdvancedRLowAshColorCastCompensation1;
            target.AdvancedRLowAshColorCastCompensation2 = AdvancedRLowAshColorCastCompensation2;
            target.AdvancedRLowAshColorCastCompensation3 = AdvancedRLowAshColorCastCompensation3;
            target.DislodgeBadPointsGrade = DislodgeBadPointsGrade;
            target.TextGhostElimination = TextGhostElimination;
            target.CrossCouplingOptimization = CrossCouplingOptimization;
            target.BrightBlockCouplingOptimization = BrightBlockCouplingOptimization;
            target.FirstSweepBiasElimination = FirstSweepBiasElimination;
            target.GradientCompensation = GradientCompensation;
            target.GradientCompensationOne = GradientCompensationOne;
            return true;
        }

        /// <summary>
        /// Returns a fresh instance filled with this object's values, typed as object. CopyTo
        /// returns true for a freshly built instance of this type, so the caller receives the copy
        /// rather than null.
        /// </summary>
        public object Clone()
        {
            Chip5253BExtendProperty rst = new Chip5253BExtendProperty();
            if (CopyTo(rst)==true)
            {
                return rst;
            }
            return null;
        }
    }
}
