/*
 * Holds tuning values for the 2163 chip type on top of those kept by Chip5152ExtendProperty:
 * switches, byte levels and 16-bit register words, mostly one per red, green and blue, with an
 * extra VRed form for the register words. Most setters store the value and then call
 * NotifyPropertyChanged with the property's own name. The enhanced-mode pair, the BlackingEnhance
 * trio and the HeadDarkLineOpt trio only store it. CopyTo writes every field declared here into
 * another instance, then passes the same target to the base CopyTo and returns its result. Clone
 * makes a fresh instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 此类描述2163类型的芯片的扩展属性。
    /// </summary>
    public class Chip2163ExtendPropety : Chip5152ExtendProperty
    {
        #region 属性变量
        /// <summary>
        /// Starts switched on. Unlike most members here, its setter raises no change notice, so a
        /// view bound to it is not told when code changes it.
        /// </summary>
        private bool _enhancedModeSwitch = true;
        /// <summary>
        /// 增强模式打开状态
        /// </summary>
        public bool EnhancedModeSwitch
        {
            get { return _enhancedModeSwitch; }
            set { _enhancedModeSwitch = value; }
        }

        /// <summary>
        /// Starts at 0 and, like the switch above, is set without a change notice. CopyTo writes
        /// both of these straight into the target's fields.
        /// </summary>
        private byte _enhancedMode;
        /// <summary>
        /// 增强模式
        /// </summary>
        public byte EnhancedMode
        {
            get { return _enhancedMode; }
            set { _enhancedMode = value; }
        }

        private bool _raberrationOptimize;
        /// <summary>
        /// Each channel setter raises the notice under its own property name.
        /// </summary>
        public bool RAberrationOptimize
        {
            get { return _raberrationOptimize; }
            set { _raberrationOptimize = value;
            NotifyPropertyChanged("RAberrationOptimize");
            }
        }

        private bool _gaberrationOptimize;
        public bool GAberrationOptimize
        {
            get { return _gaberrationOptimize; }
            set
            {
                _gaberrationOptimize = value;
                NotifyPropertyChanged("GAberrationOptimize");
            }
        }

        private bool _baberrationOptimize;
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
        /// The three LowAshPitsImprove levels start at 1, not 0. The setters take any byte from 0
        /// to 255 without a range check.
        /// </summary>
        private byte _rLowAshPitsImprove = 1;
        /// <summary>
        /// 红色低灰坏点改善
        /// </summary>
        public byte RLowAshPitsImprove
        {
            get { return _rLowAshPitsImprove; }
            set { _rLowAshPitsImprove = value;
            NotifyPropertyChanged("RLowAshPitsImprove");
            }
        }

        private byte _gLowAshPitsImprove = 1;
        /// <summary>
        /// 绿色低灰坏点改善
        /// </summary>
        public byte GLowAshPitsImprove
        {
            get { return _gLowAshPitsImprove; }
            set { _gLowAshPitsImprove = value;
            NotifyPropertyChanged("GLowAshPitsImprove");
            }
        }

        private byte _bLowAshPitsImprove = 1;
        /// <summary>
        /// 蓝色低灰坏点改善
        /// </summary>
        public byte BLowAshPitsImprove
        {
            get { return _bLowAshPitsImprove; }
            set { _bLowAshPitsImprove = value;
            NotifyPropertyChanged("BLowAshPitsImprove");
            }
        }

        /// <summary>
        /// CopyTo writes this value to the target twice: once straight into the field and once
        /// through this property. Only the second write raises the notice on the target.
        /// </summary>
        private bool _failureLEDElimination;
        /// <summary>
        /// 故障灯珠消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set {
                _failureLEDElimination = value;
            NotifyPropertyChanged("FailureLEDElimination"); }
        }

        /// <summary>
        /// The three ColorAdjust levels start at 0. The ColorAdjustEn switches further down also
        /// start false, and CopyTo carries both sets.
        /// </summary>
        private byte _rcolorAdjust;
        /// <summary>
        /// 红色显示色彩调节
        /// </summary>
        public byte RColorAdjust
        {
            get { return _rcolorAdjust; }
            set { _rcolorAdjust = value;
            NotifyPropertyChanged("RColorAdjust");
            }
        }
        private byte _gcolorAdjust;
        /// <summary>
        /// 绿色显示色彩调节
        /// </summary>
        public byte GColorAdjust
        {
            get { return _gcolorAdjust; }
            set { _gcolorAdjust = value;
            NotifyPropertyChanged("GColorAdjust");
            }
        }

        private byte _bcolorAdjust;
        /// <summary>
        /// 蓝色显示色彩调节
        /// </summary>
        public byte BColorAdjust
        {
            get { return _bcolorAdjust; }
            set { _bcolorAdjust = value;
            NotifyPropertyChanged("BColorAdjust");
            }
        }

        /// <summary>
        /// The three VanishingStrength levels start at different values per channel: 31 for red, 28
        /// for green and 23 for blue. Clone overwrites them with the source's values through
        /// CopyTo.
        /// </summary>
        private byte _rVanishingStrength = 31;
        /// <summary>
        /// 红色竖纹处理强度
        /// </summary>
        public byte RVanishingStrength
        {
            get { return _rVanishingStrength; }
            set { _rVanishingStrength = value;
            NotifyPropertyChanged("RVanishingStrength");
            }
        }

        private byte _gVanishingStrength = 28;
        /// <summary>
        /// 绿色竖纹处理强度
        /// </summary>
        public byte GVanishingStrength
        {
            get { return _gVanishingStrength; }
            set { _gVanishingStrength = value;
            NotifyPropertyChanged("GVanishingStrength");
            }
        }

        private byte _bVanishingStrength = 23;
        /// <summary>
        /// 蓝色竖纹处理强度
        /// </summary>
        public byte BVanishingStrength
        {
            get { return _bVanishingStrength; }
            set { _bVanishingStrength = value;
            NotifyPropertyChanged("BVanishingStrength");
            }
        }

        /// <summary>
        /// The three DN switches and the three deGhost switches below all start true, so a new
        /// instance has all six on until they are set otherwise.
        /// </summary>
        private bool _redDN = true;
        /// <summary>
        /// 红色重影降噪
        /// </summary>
        public bool RedDN
        {
            get { return _redDN; }
            set { _redDN = value;
            NotifyPropertyChanged("RedDN");
            }
        }

        private bool _greenDN = true;
        /// <summary>
        /// 绿色重影降噪
        /// </summary>
        public bool GreenDN
        {
            get { return _greenDN; }
            set
            {
                _greenDN = value;
                NotifyPropertyChanged("GreenDN");
            }
        }

        private bool _blueDN = true;
        /// <summary>
        /// 蓝色重影降噪
        /// </summary>
        public bool BlueDN
        {
            get { return _blueDN; }
            set
            {
                _blueDN = value;
                NotifyPropertyChanged("BlueDN");
            }
        }

        private bool _rdeGhost = true;
        /// <summary>
        /// 去鬼影开关
        /// </summary>
        public bool RdeGhost
        {
            get { return _rdeGhost; }
            set { _rdeGhost = value;
            NotifyPropertyChanged("RdeGhost");
            }
        }

        private bool _gdeGhost = true;
        /// <summary>
        /// 去鬼影开关
        /// </summary>
        public bool GdeGhost
        {
            get { return _gdeGhost; }
            set { _gdeGhost = value;
            NotifyPropertyChanged("GdeGhost");
            }
        }

        private bool _bdeGhost = true;
        /// <summary>
        /// 去鬼影开关
        /// </summary>
        public bool BdeGhost
        {
            get { return _bdeGhost; }
            set { _bdeGhost = value;
            NotifyPropertyChanged("BdeGhost");
            }
        }

        /// <summary>
        /// The three ColorAdjustEn switches start false and, unlike the enhanced-mode pair, raise a
        /// notice on every set.
        /// </summary>
        private bool _rColorAdjustEn;
        /// <summary>
        /// 开启色彩调节
        /// </summary>
        public bool RColorAdjustEn
        {
            get { return _rColorAdjustEn; }
            set
            {
                _rColorAdjustEn = value;
                NotifyPropertyChanged("RColorAdjustEn");
            }
        }
        private bool _gColorAdjustEn;
        public bool GColorAdjustEn
        {
            get { return _gColorAdjustEn; }
            set
            {
                _gColorAdjustEn = value;
                NotifyPropertyChanged("GColorAdjustEn");
            }
        }

        private bool _bColorAdjustEn;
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
        /// The three BlackingEnhance setters only store the value and raise no change notice. A
        /// bound view therefore does not see updates made in code, including those CopyTo makes on
        /// a target.
        /// </summary>
        private bool _rBlackingEnhance;
        /// <summary>
        /// 走线、坏点优化开关
        /// </summary>
        public bool RBlackingEnhance
        {
            get { return _rBlackingEnhance; }
            set
            {
                _rBlackingEnhance = value;
            }
        }

        private bool _gBlackingEnhance;
        public bool GBlackingEnhance
        {
            get { return _gBlackingEnhance; }
            set
            {
                _gBlackingEnhance = value;
            }
        }

        private bool _bBlackingEnhance;
        public bool BBlackingEnhance
        {
            get { return _bBlackingEnhance; }
            set
            {
                _bBlackingEnhance = value;
            }
        }

        /// <summary>
        /// The three HeadDarkLineOpt levels start at 1. Like the BlackingEnhance switches, their
        /// setters raise no change notice.
        /// </summary>
        private byte _rHeadDarkLineOpt = 1;
        /// <summary>
        /// 头部暗线优化
        /// </summary>
        public byte RHeadDarkLineOpt
        {
            get { return _rHeadDarkLineOpt; }
            set
            {
                _rHeadDarkLineOpt = value;
            }
        }

        private byte _gHeadDarkLineOpt = 1;
        /// <summary>
        /// 头部暗线优化
        /// </summary>
        public byte GHeadDarkLineOpt
        {
            get { return _gHeadDarkLineOpt; }
            set
            {
                _gHeadDarkLineOpt = value;
            }
        }

        private byte _bHeadDarkLineOpt = 1;
        /// <summary>
        /// 头部暗线优化
        /// </summary>
        public byte BHeadDarkLineOpt
        {
            get { return _bHeadDarkLineOpt; }
            set
            {
                _bHeadDarkLineOpt = value;
            }
        }

        /// <summary>
        /// The three FirstLineSlantsDarkOptimization levels start at 1 and raise a notice on every
        /// set.
        /// </summary>
        private byte _rFirstLineSlantsDarkOptimization = 1;
        /// <summary>
        /// 首行缝暗线优化
        /// </summary>
        public byte RFirstLineSlantsDarkOptimization
        {
            get { return _rFirstLineSlantsDarkOptimization; }
            set
            {
                _rFirstLineSlantsDarkOptimization = value;
            NotifyPropertyChanged("RFirstLineSlantsDarkOptimization");
            }
        }

        private byte _gFirstLineSlantsDarkOptimization= 1;
        public byte GFirstLineSlantsDarkOptimization
        {
            get { return _gFirstLineSlantsDarkOptimization; }
            set
            {
                _gFirstLineSlantsDarkOptimization = value;
                NotifyPropertyChanged("GFirstLineSlantsDarkOptimization");
            }
        }

        private byte _bFirstLineSlantsDarkOptimization = 1;
        public byte BFirstLineSlantsDarkOptimization
        {
            get { return _bFirstLineSlantsDarkOptimization; }
            set
            {
                _bFirstLineSlantsDarkOptimization = value;
                NotifyPropertyChanged("BFirstLineSlantsDarkOptimization");
            }
        }

        #endregion

        #region 属性


        /// <summary>
        /// The eight 16-bit register words below (red, green, blue and VRed, each in a Third and a
        /// Special form) all start at 0. Each setter calls NotifyPropertyChanged without comparing
        /// against the old value, so a notice goes out on every set.
        /// </summary>
        private ushort _redRegValueConfigThird;
        public ushort RedRegValueConfigThird
        {
            get
            {
                return _redRegValueConfigThird;
            }
            set
            {
                _redRegValueConfigThird = value;
                NotifyPropertyChanged("RedRegValueConfigThird");
            }
        }



        private ushort _greenRegValueConfigThird;
        public ushort GreenRegValueConfigThird
        {
            get
            {
                return _greenRegValueConfigThird;
            }
            set
            {
                _greenRegValueConfigThird = value;
                NotifyPropertyChanged("GreenRegValueConfigThird");
            }
        }




        private ushort _blueRegValueConfigThird;
        public ushort BlueRegValueConfigThird
        {
            get
            {
                return _blueRegValueConfigThird;
            }
            set
            {
                _blueRegValueConfigThird = value;
                NotifyPropertyChanged("BlueRegValueConfigThird");
            }
        }



        private ushort _vRedRegValueConfigThird;
        public ushort VRedRegValueConfigThird
        {
            get
            {
                return _vRedRegValueConfigThird;
            }
            set
            {
                _vRedRegValueConfigThird = value;
                NotifyPropertyChanged("VRedRegValueConfigThird");
            }
        }



        private ushort _redRegValueConfigSpecial;
        public ushort RedRegValueConfigSpecial
        {
            get
            {
                return _redRegValueConfigSpecial;
            }
            set
            {
                _redRegValueConfigSpecial = value;
                NotifyPropertyChanged("RedRegValueConfigSpecial");
            }
        }



        private ushort _greenRegValueConfigSpecial;
        public ushort GreenRegValueConfigSpecial
        {
            get
            {
                return _greenRegValueConfigSpecial;
            }
            set
            {
                _greenRegValueConfigSpecial = value;
                NotifyPropertyChanged("GreenRegValueConfigSpecial");
            }
        }




        private ushort _blueRegValueConfigSpecial;
        public ushort BlueRegValueConfigSpecial
        {
            get
            {
                return _blueRegValueConfigSpecial;
            }
            set
            {
                _blueRegValueConfigSpecial = value;
                NotifyPropertyChanged("BlueRegValueConfigSpecial");
            }
        }



        private ushort _vRedRegValueConfigSpecial;
        public ushort VRedRegValueConfigSpecial
        {
            get
            {
                return _vRedRegValueConfigSpecial;
            }
            set
            {
                _vRedRegValueConfigSpecial = value;
                NotifyPropertyChanged("VRedRegValueConfigSpecial");
            }
        }


        #endregion


        /// <summary>
        /// Returns false and leaves obj untouched when obj is null or not a Chip2163ExtendPropety;
        /// a subclass instance passes the check. On success the result is whatever the base CopyTo
        /// returns for the same obj. This class's values are already written even if that later
        /// step reports false.
        /// </summary>
        public override bool CopyTo(object obj)
        {

            if (null == obj)
            {
                return false;
            }

            if (!(obj is Chip2163ExtendPropety))
            {
                return false;
            }

            Chip2163ExtendPropety chipExtendProperty = (Chip2163ExtendPropety)obj;

            // EnhancedModeSwitch and EnhancedMode go straight into the target's fields. Their
            // setters notify nothing anyway, so this matches assigning through the properties.
            // Reaching another instance's private fields works because the target has the same
            // class.
            chipExtendProperty._enhancedModeSwitch = this._enhancedModeSwitch;
            chipExtendProperty._enhancedMode = this._enhancedMode;
            chipExtendProperty._failureLEDElimination = this._failureLEDElimination;
            // From here on each value goes through the target's property setter, so the target
            // raises one notice per notifying property, in this order. A handler that reads
            // sibling values mid-copy may see a mix of old and new values.
            chipExtendProperty.RColorAdjust = this.RColorAdjust;
            chipExtendProperty.GColorAdjust = this.GColorAdjust;
            chipExtendProperty.BColorAdjust = this.BColorAdjust;
            chipExtendProperty.RedRegValueConfigThird = this.RedRegValueConfigThird;
            chipExtendProperty.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            chipExtendProperty.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            chipExtendProperty.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            chipExtendProperty.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            chipExtendProperty.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            chipExtendProperty.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            chipExtendProperty.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            chipExtendProperty.RLowAshPitsImprove = this.RLowAshPitsImprove;
            chipExtendProperty.GLowAshPitsImprove = this.GLowAshPitsImprove;
            chipExtendProperty.BLowAshPitsImprove = this.BLowAshPitsImprove;
            chipExtendProperty.RVanishingStrength = this.RVanishingStrength;
            chipExtendProperty.GVanishingStrength = this.GVanishingStrength;
            chipExtendProperty.BVanishingStrength = this.BVanishingStrength;
            chipExtendProperty.RdeGhost = this.RdeGhost;
            chipExtendProperty.GdeGhost = this.GdeGhost;
            chipExtendProperty.BdeGhost = this.BdeGhost;
            chipExtendProperty.RedDN = this.RedDN;
            chipExtendProperty.GreenDN = this.GreenDN;
            chipExtendProperty.BlueDN = this.BlueDN;
            chipExtendProperty.RColorAdjustEn = this.RColorAdjustEn;
            chipExtendProperty.GColorAdjustEn = this.GColorAdjustEn;
            chipExtendProperty.BColorAdjustEn = this.BColorAdjustEn;
            chipExtendProperty.RAberrationOptimize = this.RAberrationOptimize;
            chipExtendProperty.GAberrationOptimize = this.GAberrationOptimize;
            chipExtendProperty.BAberrationOptimize = this.BAberrationOptimize;
            chipExtendProperty.FailureLEDElimination = this.FailureLEDElimination;
            chipExtendProperty.RFirstLineSlantsDarkOptimization = this.RFirstLineSlantsDarkOptimization;
            chipExtendProperty.GFirstLineSlantsDarkOptimization = this.GFirstLineSlantsDarkOptimization;
            chipExtendProperty.BFirstLineSlantsDarkOptimization = this.BFirstLineSlantsDarkOptimization;
            chipExtendProperty.RHeadDarkLineOpt = this.RHeadDarkLineOpt;
            chipExtendProperty.GHeadDarkLineOpt = this.GHeadDarkLineOpt;
            chipExtendProperty.BHeadDarkLineOpt = this.BHeadDarkLineOpt;

            // The BlackingEnhance values are copied last among this class's members and raise no
            // notice on the target.
            chipExtendProperty.RBlackingEnhance = this.RBlackingEnhance;
            chipExtendProperty.GBlackingEnhance = this.GBlackingEnhance;
            chipExtendProperty.BBlackingEnhance = this.BBlackingEnhance;

            // The base class copies its own state into the same target after this class's values.
            // Its result decides what CopyTo reports, and therefore whether Clone returns a copy
            // or null.
            return base.CopyTo(obj);
        }


        /// <summary>
        /// Builds a new instance with its field defaults and overwrites every value through CopyTo.
        /// The new object always passes the type check, so a null return can come only from the
        /// base CopyTo reporting false. Callers must cast the result and be ready for null.
        /// </summary>
        public override object Clone()
        {
            Chip2163ExtendPropety chipExtendProperty = new Chip2163ExtendPropety();
            if (this.CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }
    }
}
