/*
 * Holds a block of tuning values layered on top of the Chip5152ExtendProperty settings. Most of
 * the values come as red, green and blue triples of byte, bool or ushort registers, alongside red,
 * green, blue and VRed ushort register configs and three chip-wide values. Each value lives in a
 * private field whose initializer is its default. Most setters pass their own property name to
 * NotifyPropertyChanged, but the EnhancedMode, BlackingEnhance, HeadDarkLineOpt, IsCustomMode and
 * RemoveBadPointGain setters store without it. CopyTo pushes every value into another instance of
 * this type and then hands the same object to base.CopyTo so the inherited state follows. Clone
 * builds a fresh instance and fills it through CopyTo.
 */
#region

using System;

#endregion

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///     2053扩展属性
    /// </summary>
    public class Chip2053ExtendPropety : Chip5152ExtendProperty
    {
        /// <summary>
        /// The three AberrationOptimize setters each raise their own property name, so a listener
        /// bound to RAberrationOptimize, GAberrationOptimize or BAberrationOptimize by exact name
        /// is notified by these setters.
        /// </summary>
        private bool _baberrationOptimize;
        /// <summary>
        /// These are the blue-channel defaults: ColorAdjust 15; FirstLineSlantsDarkOptimization,
        /// HeadDarkLineOpt, RemoveBadPointGain and LowAshPitsImprove 1; BlackingEnhance and deGhost
        /// on; ColorAdjustEn off. The green and red groups below repeat these same starting values.
        /// </summary>
        private byte _bcolorAdjust = 15;
        private byte _bFirstLineSlantsDarkOptimization = 1;

        private byte
            _bHeadDarkLineOpt = 1;

        /// <summary>
        /// This is the backing store for BRemoveBadPointGain. The property and field names differ,
        /// so a search for one does not find the other. The same holds for the green and red pairs.
        /// </summary>
        private ushort _blueRegValueConfigRemoveBadPointGain = 1;
        private bool _bBlackingEnhance = true;
        private bool _bdeGhost = true;
        private bool _bColorAdjustEn;
        private byte _bLowAshPitsImprove = 1;
        /// <summary>
        /// The explicit 0 is the value a ushort field gets anyway, the same as the Third and
        /// Special fields that have no initializer.
        /// </summary>
        private ushort _blueRegValueConfigFifth = 0;
        private ushort _blueRegValueConfigSpecial;
        private ushort _blueRegValueConfigThird;
        /// <summary>
        /// VanishingStrength is the only per-channel default that differs between channels: blue
        /// 23, green 25, red 31.
        /// </summary>
        private byte _bVanishingStrength = 23;
        /// <summary>
        /// Chip-wide starting values: EnhancedModeSwitch on, EnhancedMode 0, FailureLEDElimination
        /// off.
        /// </summary>
        private bool _enhancedModeSwitch = true;
        private byte _enhancedMode;
        private bool _failureLEDElimination;
        private bool _gaberrationOptimize;
        private byte _gcolorAdjust = 15;
        private byte _gFirstLineSlantsDarkOptimization = 1;

        private byte
            _gHeadDarkLineOpt = 1;

        private ushort _greenRegValueConfigRemoveBadPointGain = 1;
        private bool _gBlackingEnhance = true;
        private bool _gdeGhost = true;
        private bool _gColorAdjustEn;
        private byte _gLowAshPitsImprove = 1;
        private ushort _greenRegValueConfigFifth = 0;
        private ushort _greenRegValueConfigSpecial;
        private ushort _greenRegValueConfigThird;
        private byte _gVanishingStrength = 25;
        /// <summary>
        /// IsCustomMode starts false and is changed only through its setter or CopyTo.
        /// </summary>
        private bool _isCustomMode;
        private bool _raberrationOptimize;
        private byte _rcolorAdjust = 15;
        private byte _rFirstLineSlantsDarkOptimization = 1;

        private byte
            _rHeadDarkLineOpt = 1;

        private ushort _redRegValueConfigRemoveBadPointGain = 1;
        private bool _rBlackingEnhance = true;
        private bool _rdeGhost = true;
        private bool _rColorAdjustEn;
        private byte _rLowAshPitsImprove = 1;
        private ushort _redRegValueConfigFifth = 0;
        private ushort _redRegValueConfigSpecial;
        private ushort _redRegValueConfigThird;
        private byte _rVanishingStrength = 31;
        /// <summary>
        /// VRed has only a Third and a Special register config. There is no VRed Fifth and no VRed
        /// per-channel tuning in this class, so CopyTo moves just these two VRed values.
        /// </summary>
        private ushort _vRedRegValueConfigSpecial;
        private ushort _vRedRegValueConfigThird;

        /// <summary>
        ///     增强模式开关
        /// </summary>
        public bool EnhancedModeSwitch
        {
            // This is a plain get and set with no NotifyPropertyChanged call. CopyTo does not even
            // use this setter: it writes the backing field of the target directly.
            get { return _enhancedModeSwitch; }
            set { _enhancedModeSwitch = value; }
        }

        /// <summary>
        ///     增强模式
        /// </summary>
        public byte EnhancedMode
        {
            // Any byte from 0 to 255 is stored as given, with no range check and no change report;
            // CopyTo also writes its field directly.
            get { return _enhancedMode; }
            set { _enhancedMode = value; }
        }

        /// <summary>
        ///     R色差优化
        /// </summary>
        public bool RAberrationOptimize
        {
            // All three AberrationOptimize flags start false because their backing fields have no
            // initializer.
            get { return _raberrationOptimize; }
            set
            {
                _raberrationOptimize = value;
                NotifyPropertyChanged("RAberrationOptimize");
            }
        }

        /// <summary>
        ///     G色差优化
        /// </summary>
        public bool GAberrationOptimize
        {
            get { return _gaberrationOptimize; }
            set
            {
                _gaberrationOptimize = value;
                NotifyPropertyChanged("GAberrationOptimize");
            }
        }

        /// <summary>
        ///     B色差优化
        /// </summary>
        public bool BAberrationOptimize
        {
            get { return _baberrationOptimize; }
            set
            {
                _baberrationOptimize = value;
                NotifyPropertyChanged("BAberrationOptimize");
            }
        }

        /// <summary>
        ///     RLow Ash Pits Improve
        /// </summary>
        public byte RLowAshPitsImprove
        {
            // Each LowAshPitsImprove channel defaults to 1 and takes any byte without clamping.
            get { return _rLowAshPitsImprove; }
            set
            {
                _rLowAshPitsImprove = value;
                NotifyPropertyChanged("RLowAshPitsImprove");
            }
        }

        /// <summary>
        ///     GLowAshPitsImprove
        /// </summary>
        public byte GLowAshPitsImprove
        {
            get { return _gLowAshPitsImprove; }
            set
            {
                _gLowAshPitsImprove = value;
                NotifyPropertyChanged("GLowAshPitsImprove");
            }
        }

        /// <summary>
        ///     B黑点优化
        /// </summary>
        public byte BLowAshPitsImprove
        {
            get { return _bLowAshPitsImprove; }
            set
            {
                _bLowAshPitsImprove = value;
                NotifyPropertyChanged("BLowAshPitsImprove");
            }
        }

        /// <summary>
        ///     Failure LED Elimination
        /// </summary>
        public bool FailureLEDElimination
        {
            // CopyTo assigns this value twice on the target, once to the field and once through
            // this setter. Only the setter path calls NotifyPropertyChanged.
            get { return _failureLEDElimination; }
            set
            {
                _failureLEDElimination = value;
                NotifyPropertyChanged("FailureLEDElimination");
            }
        }

        /// <summary>
        ///     R色彩精度调整
        /// </summary>
        public byte RColorAdjust
        {
            // All three ColorAdjust channels default to 15. The value is stored as is whether or
            // not the matching ColorAdjustEn flag is set; nothing here ties the two together.
            get { return _rcolorAdjust; }
            set
            {
                _rcolorAdjust = value;
                NotifyPropertyChanged("RColorAdjust");
            }
        }

        /// <summary>
        ///     G色彩精度调整
        /// </summary>
        public byte GColorAdjust
        {
            get { return _gcolorAdjust; }
            set
            {
                _gcolorAdjust = value;
                NotifyPropertyChanged("GColorAdjust");
            }
        }

        /// <summary>
        ///     B色彩精度调整
        /// </summary>
        public byte BColorAdjust
        {
            get { return _bcolorAdjust; }
            set
            {
                _bcolorAdjust = value;
                NotifyPropertyChanged("BColorAdjust");
            }
        }

        /// <summary>
        ///     R消失线强度
        /// </summary>
        public byte RVanishingStrength
        {
            // No clamping is applied. The per-channel defaults of 31, 25 and 23 are only starting
            // values, and any byte is accepted.
            get { return _rVanishingStrength; }
            set
            {
                _rVanishingStrength = value;
                NotifyPropertyChanged("RVanishingStrength");
            }
        }

        /// <summary>
        ///     G消失线强度
        /// </summary>
        public byte GVanishingStrength
        {
            get { return _gVanishingStrength; }
            set
            {
                _gVanishingStrength = value;
                NotifyPropertyChanged("GVanishingStrength");
            }
        }

        /// <summary>
        ///     B消失线强度
        /// </summary>
        public byte BVanishingStrength
        {
            get { return _bVanishingStrength; }
            set
            {
                _bVanishingStrength = value;
                NotifyPropertyChanged("BVanishingStrength");
            }
        }

        /// <summary>
        ///     Red deGhost
        /// </summary>
        public bool RdeGhost
        {
            // deGhost starts on for all three channels, so an instance that was never configured
            // copies true into the target.
            get { return _rdeGhost; }
            set
            {
                _rdeGhost = value;
                NotifyPropertyChanged("RdeGhost");
            }
        }

        /// <summary>
        ///     Green deGhost
        /// </summary>
        public bool GdeGhost
        {
            get { return _gdeGhost; }
            set
            {
                _gdeGhost = value;
                NotifyPropertyChanged("GdeGhost");
            }
        }

        /// <summary>
        ///     Blue deGhost
        /// </summary>
        public bool BdeGhost
        {
            get { return _bdeGhost; }
            set
            {
                _bdeGhost = value;
                NotifyPropertyChanged("BdeGhost");
            }
        }

        /// <summary>
        ///     ColorAdjustEn
        /// </summary>
        public bool RColorAdjustEn
        {
            // The ColorAdjustEn flags start false because their fields have no initializer.
            get { return _rColorAdjustEn; }
            set
            {
                _rColorAdjustEn = value;
                // The notified names for the ColorAdjustEn properties match the property names, so
                // a listener that matches on "RColorAdjustEn", "GColorAdjustEn" or
                // "BColorAdjustEn" exactly will match them.
                NotifyPropertyChanged("RColorAdjustEn");
            }
        }

        /// <summary>
        ///     ColorAdjustEn
        /// </summary>
        public bool GColorAdjustEn
        {
            get { return _gColorAdjustEn; }
            set
            {
                _gColorAdjustEn = value;
                NotifyPropertyChanged("GColorAdjustEn");
            }
        }

        /// <summary>
        ///     ColorAdjustEn
        /// </summary>
        public bool BColorAdjustEn
        {
            get { return _bColorAdjustEn; }
            set
            {
                _bColorAdjustEn = value;
                NotifyPropertyChanged("BColorAdjustEn");
            }
        }

        /// <summary>
        ///     Red Blacking Enhance
        /// </summary>
        public bool RBlackingEnhance
        {
            // BlackingEnhance, HeadDarkLineOpt, IsCustomMode and the RemoveBadPointGain properties
            // below store without calling NotifyPropertyChanged. CopyTo therefore updates them on
            // the target with no change report, while it reports the other per-channel values.
            get { return _rBlackingEnhance; }
            set { _rBlackingEnhance = value; }
        }

        /// <summary>
        ///     Green Blacking Enhance
        /// </summary>
        public bool GBlackingEnhance
        {
            get { return _gBlackingEnhance; }
            set { _gBlackingEnhance = value; }
        }

        /// <summary>
        ///     Blue Blacking Enhance
        /// </summary>
        public bool BBlackingEnhance
        {
            get { return _bBlackingEnhance; }
            set { _bBlackingEnhance = value; }
        }

        /// <summary>
        ///     RHeadDarkLineOpt
        /// </summary>
        public byte RHeadDarkLineOpt
        {
            // HeadDarkLineOpt defaults to 1 on every channel and takes any byte.
            get { return _rHeadDarkLineOpt; }
            set { _rHeadDarkLineOpt = value; }
        }

        /// <summary>
        ///     GHeadDarkLineOpt
        /// </summary>
        public byte GHeadDarkLineOpt
        {
            get { return _gHeadDarkLineOpt; }
            set { _gHeadDarkLineOpt = value; }
        }

        /// <summary>
        ///     BHeadDarkLineOpt
        /// </summary>
        public byte BHeadDarkLineOpt
        {
            get { return _bHeadDarkLineOpt; }
            set { _bHeadDarkLineOpt = value; }
        }

        /// <summary>
        ///     R第一行斜线暗线优化
        /// </summary>
        public byte RFirstLineSlantsDarkOptimization
        {
            // FirstLineSlantsDarkOptimization defaults to 1 on every channel. Setting it calls
            // NotifyPropertyChanged with the property's own name.
            get { return _rFirstLineSlantsDarkOptimization; }
            set
            {
                _rFirstLineSlantsDarkOptimization = value;
                NotifyPropertyChanged("RFirstLineSlantsDarkOptimization");
            }
        }

        /// <summary>
        ///     G第一行斜线暗线优化
        /// </summary>
        public byte GFirstLineSlantsDarkOptimization
        {
            get { return _gFirstLineSlantsDarkOptimization; }
            set
            {
                _gFirstLineSlantsDarkOptimization = value;
                NotifyPropertyChanged("GFirstLineSlantsDarkOptimization");
            }
        }

        /// <summary>
        ///     B第一行斜线暗线优化
        /// </summary>
        public byte BFirstLineSlantsDarkOptimization
        {
            get { return _bFirstLineSlantsDarkOptimization; }
            set
            {
                _bFirstLineSlantsDarkOptimization = value;
                NotifyPropertyChanged("BFirstLineSlantsDarkOptimization");
            }
        }

        /// <summary>
        ///     Red数值配置
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            // The Third, Special and Fifth register configs are independent ushort values per
            // channel: none is computed from another, and all start at 0. Each setter stores the
            // value unchanged.
            get { return _redRegValueConfigThird; }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Green数值配置
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Blue数值配置
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }

        /// <summary>
        ///     VRed数值配置
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            // VRed has Third and Special but no Fifth, and it keeps no per-channel tuning bytes
            // here.
            get { return _vRedRegValueConfigThird; }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }

        /// <summary>
        ///     Red数值配置
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            get { return _redRegValueConfigSpecial; }
            set
            {
                _redRegValueConfigSpecial = value;
                NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     Green数值配置
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            get { return _greenRegValueConfigSpecial; }
            set
            {
                _greenRegValueConfigSpecial = value;
                NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     Blue数值配置
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            get { return _blueRegValueConfigSpecial; }
            set
            {
                _blueRegValueConfigSpecial = value;
                NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
        }

        /// <summary>
        ///     VRed数值配置
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            get { return _vRedRegValueConfigSpecial; }
            set
            {
                _vRedRegValueConfigSpecial = value;
                NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
        }

        /// <summary>
        /// This is a mode flag with a plain getter and setter and no change report. It starts
        /// false.
        /// </summary>
        public bool IsCustomMode
        {
            get { return _isCustomMode; }
            set { _isCustomMode = value; }
        }

        /// <summary>
        /// RRemoveBadPointGain exposes the red field named RegValueConfigRemoveBadPointGain under a
        /// shorter name. It defaults to 1 and reports no change, and the G and B variants below
        /// behave the same.
        /// </summary>
        public ushort RRemoveBadPointGain
        {
            get { return _redRegValueConfigRemoveBadPointGain; }
            set { _redRegValueConfigRemoveBadPointGain = value; }
        }

        public ushort GRemoveBadPointGain
        {
            get { return _greenRegValueConfigRemoveBadPointGain; }
            set { _greenRegValueConfigRemoveBadPointGain = value; }
        }

        public ushort BRemoveBadPointGain
        {
            get { return _blueRegValueConfigRemoveBadPointGain; }
            set { _blueRegValueConfigRemoveBadPointGain = value; }
        }

        /// <summary>
        ///     Red数值配置
        /// </summary>
        public ushort RedRegValueConfigFifth
        {
            // The Fifth configs start at 0 through their explicit initializers and report changes
            // under their own names.
            get { return _redRegValueConfigFifth; }
            set
            {
                _redRegValueConfigFifth = value;
                NotifyPropertyChanged("RedRegValueConfigFifth");
            }
        }

        /// <summary>
        ///     Green数值配置
        /// </summary>
        public ushort GreenRegValueConfigFifth
        {
            get { return _greenRegValueConfigFifth; }
            set
            {
                _greenRegValueConfigFifth = value;
                NotifyPropertyChanged("GreenRegValueConfigFifth");
            }
        }

        /// <summary>
        ///     Blue数值配置
        /// </summary>
        public ushort BlueRegValueConfigFifth
        {
            get { return _blueRegValueConfigFifth; }
            set
            {
                _blueRegValueConfigFifth = value;
                NotifyPropertyChanged("BlueRegValueConfigFifth");
            }
        }

        /// <summary>
        ///     复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target and any object that is not this type or a subclass both return false
            // before anything is written to the target.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip2053ExtendPropety))
            {
                return false;
            }
            // Because the cast gives a reference of this same class, the next three assignments
            // can write the target's private fields directly and skip the setters.
            var temp = (Chip2053ExtendPropety)obj;
            temp._enhancedModeSwitch = _enhancedModeSwitch;
            temp._enhancedMode = _enhancedMode;
            temp._failureLEDElimination = _failureLEDElimination;
            // From here on, values go through the public setters, so the target calls
            // NotifyPropertyChanged for each notifying property in this order. The silent
            // properties are copied without a report.
            temp.RColorAdjust = RColorAdjust;
            temp.GColorAdjust = GColorAdjust;
            temp.BColorAdjust = BColorAdjust;
            temp.RedRegValueConfigThird = RedRegValueConfigThird;
            temp.RedRegValueConfigSpecial = RedRegValueConfigSpecial;
            temp.VRedRegValueConfigSpecial = VRedRegValueConfigSpecial;
            temp.VRedRegValueConfigThird = VRedRegValueConfigThird;
            temp.BlueRegValueConfigThird = BlueRegValueConfigThird;
            temp.BlueRegValueConfigSpecial = BlueRegValueConfigSpecial;
            temp.GreenRegValueConfigSpecial = GreenRegValueConfigSpecial;
            temp.GreenRegValueConfigThird = GreenRegValueConfigThird;
            temp.RedRegValueConfigFifth = RedRegValueConfigFifth;
            temp.GreenRegValueConfigFifth = GreenRegValueConfigFifth;
            temp.BlueRegValueConfigFifth = BlueRegValueConfigFifth;
            temp.RLowAshPitsImprove = RLowAshPitsImprove;
            temp.GLowAshPitsImprove = GLowAshPitsImprove;
            temp.BLowAshPitsImprove = BLowAshPitsImprove;
            temp.RVanishingStrength = RVanishingStrength;
            temp.GVanishingStrength = GVanishingStrength;
            temp.BVanishingStrength = BVanishingStrength;
            temp.RdeGhost = RdeGhost;
            temp.GdeGhost = GdeGhost;
            temp.BdeGhost = BdeGhost;
            temp.RColorAdjustEn = RColorAdjustEn;
            temp.GColorAdjustEn = GColorAdjustEn;
            temp.BColorAdjustEn = BColorAdjustEn;
            temp.RAberrationOptimize = RAberrationOptimize;
            temp.GAberrationOptimize = GAberrationOptimize;
            temp.BAberrationOptimize = BAberrationOptimize;
            temp.FailureLEDElimination = FailureLEDElimination;
            temp.RFirstLineSlantsDarkOptimization = RFirstLineSlantsDarkOptimization;
            temp.GFirstLineSlantsDarkOptimization = GFirstLineSlantsDarkOptimization;
            temp.BFirstLineSlantsDarkOptimization = BFirstLineSlantsDarkOptimization;
            temp.RBlackingEnhance = RBlackingEnhance;
            temp.GBlackingEnhance = GBlackingEnhance;
            temp.BBlackingEnhance = BBlackingEnhance;
            temp.RHeadDarkLineOpt = RHeadDarkLineOpt;
            temp.GHeadDarkLineOpt = GHeadDarkLineOpt;
            temp.BHeadDarkLineOpt = BHeadDarkLineOpt;
            temp.RRemoveBadPointGain = RRemoveBadPointGain;
            temp.GRemoveBadPointGain = GRemoveBadPointGain;
            temp.BRemoveBadPointGain = BRemoveBadPointGain;
            temp.IsCustomMode = IsCustomMode;
            // This class's values are already on the target before the base copy runs. A false
            // from base.CopyTo therefore still leaves them written; the caller only learns that
            // the whole copy did not finish.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // The new instance starts from the field defaults, and CopyTo then overwrites every
            // one of them with this object's values.
            var temp = new Chip2053ExtendPropety();

            // The null and type checks in CopyTo always pass for this new instance. Clone
            // therefore returns null only when base.CopyTo reports false.
            return CopyTo(temp) ? temp : null;
        }
    }
}
