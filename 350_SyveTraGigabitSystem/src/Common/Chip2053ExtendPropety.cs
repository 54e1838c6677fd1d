/*
 * Holds the extra per-chip settings for one chip type on top of the inherited
 * Chip5152ExtendProperty settings, mostly as red, green and blue triplets of flags, byte levels
 * and ushort register values. Most setters store the value and then call NotifyPropertyChanged
 * with the property's own name, while a few setters only store the value. CopyTo writes this
 * object's settings into another instance of the same class and then hands the same target to the
 * base CopyTo for the inherited part. Clone builds a fresh instance, whose field initializers
 * supply the starting defaults, and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 2053芯片扩展属性
    /// </summary>
    public class Chip2053ExtendPropety : Chip5152ExtendProperty
    {
        /// <summary>
        /// Starts as true. This setter and the EnhancedMode setter store the value without calling
        /// NotifyPropertyChanged, so a change made through them raises no notification.
        /// </summary>
        private bool _enhancedModeSwitch = true;
        /// <summary>
        /// 开启增强模式
        /// </summary>
        public bool EnhancedModeSwitch
        {
            get { return _enhancedModeSwitch; }
            set { _enhancedModeSwitch = value; }
        }
        /// <summary>
        /// Left at the byte default of 0, and the setter accepts any byte without a range check.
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
        /// <summary>
        /// The red, green and blue aberration flags start false, and each setter notifies on every
        /// write, even when the new value equals the old one.
        /// </summary>
        private bool _raberrationOptimize;
        /// <summary>
        /// 红色像素色差是否优化
        /// </summary>
        public bool RAberrationOptimize
        {
            //是更新,另一关联属性也会更新
            get { return _raberrationOptimize; }
            // Each colour setter raises its own property name.
            set { _raberrationOptimize = value; NotifyPropertyChanged("RAberrationOptimize"); }
        }
        private bool _gaberrationOptimize;
        /// <summary>
        /// 绿色像素色差是否优化
        /// </summary>
        public bool GAberrationOptimize
        {
            get { return _gaberrationOptimize; }
            set { _gaberrationOptimize = value; NotifyPropertyChanged("GAberrationOptimize"); }
        }
        private bool _baberrationOptimize;
        /// <summary>
        /// 蓝色像素色差是否优化
        /// </summary>
        public bool BAberrationOptimize
        {
            get { return _baberrationOptimize; }
            set { _baberrationOptimize = value; NotifyPropertyChanged("BAberrationOptimize"); }
        }

        /// <summary>
        /// Each of the three low-gray levels starts at 1 and is stored exactly as given, with no
        /// range check.
        /// </summary>
        private byte _rLowAshPitsImprove = 1;
        /// <summary>
        ///R通道低灰坑点改善
        /// </summary>
        public byte RLowAshPitsImprove
        {
            get { return _rLowAshPitsImprove; }
            set { _rLowAshPitsImprove = value; NotifyPropertyChanged("RLowAshPitsImprove"); }
        }

        private byte _gLowAshPitsImprove = 1;
        /// <summary>
        ///G通道低灰坑点改善
        /// </summary>
        public byte GLowAshPitsImprove
        {
            get { return _gLowAshPitsImprove; }
            set { _gLowAshPitsImprove = value; NotifyPropertyChanged("GLowAshPitsImprove"); }
        }

        private byte _bLowAshPitsImprove = 1;
        /// <summary>
        ///B通道低灰坑点改善
        /// </summary>
        public byte BLowAshPitsImprove
        {
            get { return _bLowAshPitsImprove; }
            set { _bLowAshPitsImprove = value; NotifyPropertyChanged("BLowAshPitsImprove"); }
        }

        private bool _failureLEDElimination;
        /// <summary>
        /// 失效LED消除
        /// </summary>
        public bool FailureLEDElimination
        {
            get { return _failureLEDElimination; }
            set { _failureLEDElimination = value; NotifyPropertyChanged("FailureLEDElimination"); }
        }
        /// <summary>
        /// The setter does not clamp to the 0 to 15 range named in the summary, so a value such as
        /// 20 is stored as 20. All three colours start at 15, the top of that range.
        /// </summary>
        private byte _rcolorAdjust = 15;
        /// <summary>
        /// 红色亮度调整DAC（0~15，全白时调整亮度）
        /// </summary>
        public byte RColorAdjust
        {
            get { return _rcolorAdjust; }
            set { _rcolorAdjust = value; NotifyPropertyChanged("RColorAdjust"); }
        }
        private byte _gcolorAdjust = 15;
        /// <summary>
        /// 绿色亮度调整DAC（0~15，全白时调整亮度）
        /// </summary>
        public byte GColorAdjust
        {
            get { return _gcolorAdjust; }
            set { _gcolorAdjust = value; NotifyPropertyChanged("GColorAdjust"); }
        }
        private byte _bcolorAdjust = 15;
        /// <summary>
        /// 蓝色亮度调整DAC（0~15，全白时调整亮度）
        /// </summary>
        public byte BColorAdjust
        {
            get { return _bcolorAdjust; }
            set { _bcolorAdjust = value; NotifyPropertyChanged("BColorAdjust"); }
        }

        /// <summary>
        /// The three colours start from different defaults: 31 for red, 25 for green and 23 for
        /// blue. The setters store any byte unchanged.
        /// </summary>
        private byte _rVanishingStrength = 31;
        /// <summary>
        /// 红色消隐强度
        /// </summary>
        public byte RVanishingStrength
        {
            get { return _rVanishingStrength; }
            set { _rVanishingStrength = value; NotifyPropertyChanged("RVanishingStrength"); }
        }
        private byte _gVanishingStrength = 25;
        /// <summary>
        /// 绿色消隐强度 
        /// </summary>
        public byte GVanishingStrength
        {
            get { return _gVanishingStrength; }
            set { _gVanishingStrength = value; NotifyPropertyChanged("GVanishingStrength"); }
        }
        private byte _bVanishingStrength = 23;
        /// <summary>
        ///蓝色消隐强度 
        /// </summary>
        public byte BVanishingStrength
        {
            get { return _bVanishingStrength; }
            set { _bVanishingStrength = value; NotifyPropertyChanged("BVanishingStrength"); }
        }




        /// <summary>
        /// All three ghost flags start true, so a fresh instance has them on for every colour until
        /// they are set otherwise.
        /// </summary>
        private bool _rdeGhost = true;
        /// <summary>
        /// 是否消除红色本行2，4行ghost问题
        /// </summary>
        public bool RdeGhost
        {
            get { return _rdeGhost; }
            set { _rdeGhost = value; NotifyPropertyChanged("RdeGhost"); }
        }
        private bool _gdeGhost = true;
        /// <summary>
        /// 是否消除绿色本行2，4行ghost问题
        /// </summary>
        public bool GdeGhost
        {
            get { return _gdeGhost; }
            set { _gdeGhost = value; NotifyPropertyChanged("GdeGhost"); }
        }
        private bool _bdeGhost = true;
        /// <summary>
        /// 是否消除蓝色本行2，4行ghost问题
        /// </summary>
        public bool BdeGhost
        {
            get { return _bdeGhost; }
            set { _bdeGhost = value; NotifyPropertyChanged("BdeGhost"); }
        }

        /// <summary>
        /// The three enable flags carry no summary and start false, and each setter notifies on
        /// every write.
        /// </summary>
        private bool _rColorAdjustEn;
        public bool RColorAdjustEn
        {
            get { return _rColorAdjustEn; }
            set { _rColorAdjustEn = value; NotifyPropertyChanged("RColorAdjustEn"); }
        }

        private bool _gColorAdjustEn;
        public bool GColorAdjustEn
        {
            get { return _gColorAdjustEn; }
            set { _gColorAdjustEn = value; NotifyPropertyChanged("GColorAdjustEn"); }
        }

        private bool _bColorAdjustEn;
        public bool BColorAdjustEn
        {
            get { return _bColorAdjustEn; }
            set { _bColorAdjustEn = value; NotifyPropertyChanged("BColorAdjustEn"); }
        }

        /// <summary>
        /// The three flags start true, and unlike most properties here, their setters do not call
        /// NotifyPropertyChanged.
        /// </summary>
        private bool _rBlackingEnhance = true;
        /// <summary>
        /// 是否消除红色闪烁问题
        /// </summary>
        public bool RBlackingEnhance
        {
            get { return _rBlackingEnhance; }
            set { _rBlackingEnhance = value; }
        }
        private bool _gBlackingEnhance = true;
        /// <summary>
        /// 是否消除绿色闪烁问题
        /// </summary>
        public bool GBlackingEnhance
        {
            get { return _gBlackingEnhance; }
            set { _gBlackingEnhance = value; }
        }
        private bool _bBlackingEnhance = true;
        /// <summary>
        /// 是否消除蓝色闪烁问题
        /// </summary>
        public bool BBlackingEnhance
        {
            get { return _bBlackingEnhance; }
            set { _bBlackingEnhance = value; }
        }
        /// <summary>
        /// These three byte options start at 1, and their setters store the value without any
        /// notification.
        /// </summary>
        private byte _rHeadDarkLineOpt = 1;
        /// <summary>
        /// 红色是否消除本行第3个数据不对的问题
        /// </summary>
        public byte RHeadDarkLineOpt
        {
            get { return _rHeadDarkLineOpt; }
            set { _rHeadDarkLineOpt = value; }
        }

        private byte _gHeadDarkLineOpt = 1;
        /// <summary>
        /// 绿色是否免疫消隐强度，根据第一次vsync后绿色亮度决定整屏输出时绿色的消隐强度
        /// </summary>
        public byte GHeadDarkLineOpt
        {
            get { return _gHeadDarkLineOpt; }
            set { _gHeadDarkLineOpt = value; }
        }

        private byte _bHeadDarkLineOpt = 1;
        /// <summary>
        /// 蓝色是否消除本行第1，2个数据不对且是header的问题
        /// </summary>
        public byte BHeadDarkLineOpt
        {
            get { return _bHeadDarkLineOpt; }
            set { _bHeadDarkLineOpt = value; }
        }
        /// <summary>
        /// Each first-line option starts at 1 and notifies on every write.
        /// </summary>
        private byte _rFirstLineSlantsDarkOptimization = 1;
        /// <summary>
        /// 红色刷新第一行斜线偏暗优化
        /// </summary>
        public byte RFirstLineSlantsDarkOptimization
        {
            get { return _rFirstLineSlantsDarkOptimization; }
            set { _rFirstLineSlantsDarkOptimization = value; NotifyPropertyChanged("RFirstLineSlantsDarkOptimization"); }
        }
        private byte _gFirstLineSlantsDarkOptimization = 1;
        /// <summary>
        /// 绿色刷新第一行斜线偏暗优化
        /// </summary>
        public byte GFirstLineSlantsDarkOptimization
        {
            get { return _gFirstLineSlantsDarkOptimization; }
            set { _gFirstLineSlantsDarkOptimization = value; NotifyPropertyChanged("GFirstLineSlantsDarkOptimization"); }
        }
        private byte _bFirstLineSlantsDarkOptimization = 1;
        /// <summary>
        /// 蓝色刷新第一行斜线偏暗优化
        /// </summary>
        public byte BFirstLineSlantsDarkOptimization
        {
            get { return _bFirstLineSlantsDarkOptimization; }
            set { _bFirstLineSlantsDarkOptimization = value; NotifyPropertyChanged("BFirstLineSlantsDarkOptimization"); }
        }
        /// <summary>
        /// Register values are held as ushort, so each spans 0 to 65535. All of them, including the
        /// Special and Fifth sets below, start at 0.
        /// </summary>
        private ushort _redRegValueConfigThird;
        /// <summary>
        /// 红色line3front寄存器值
        /// </summary>
        public ushort RedRegValueConfigThird
        {
            get { return _redRegValueConfigThird; }
            set { _redRegValueConfigThird = value; NotifyPropertyChanged("RedRegValueConfigThird"); }
        }
        private ushort _greenRegValueConfigThird;
        /// <summary>
        /// 绿色line3front寄存器值
        /// </summary>
        public ushort GreenRegValueConfigThird
        {
            get { return _greenRegValueConfigThird; }
            set { _greenRegValueConfigThird = value; NotifyPropertyChanged("GreenRegValueConfigThird"); }
        }
        private ushort _blueRegValueConfigThird;
        /// <summary>
        /// 蓝色line3front寄存器值
        /// </summary>
        public ushort BlueRegValueConfigThird
        {
            get { return _blueRegValueConfigThird; }
            set { _blueRegValueConfigThird = value; NotifyPropertyChanged("BlueRegValueConfigThird"); }
        }
        private ushort _vRedRegValueConfigThird;
        /// <summary>
        /// V红front寄存器值
        /// </summary>
        public ushort VRedRegValueConfigThird
        {
            get { return _vRedRegValueConfigThird; }
            set { _vRedRegValueConfigThird = value; NotifyPropertyChanged("VRedRegValueConfigThird"); }
        }

        private ushort _redRegValueConfigSpecial;
        /// <summary>
        /// 红色line4back寄存器值
        /// </summary>
        public ushort RedRegValueConfigSpecial
        {
            get { return _redRegValueConfigSpecial; }
            set { _redRegValueConfigSpecial = value; NotifyPropertyChanged("RedRegValueConfigSpecial"); }
        }
        private ushort _greenRegValueConfigSpecial;
        /// <summary>
        /// 绿色line4back寄存器值
        /// </summary>
        public ushort GreenRegValueConfigSpecial
        {
            get { return _greenRegValueConfigSpecial; }
            set { _greenRegValueConfigSpecial = value; NotifyPropertyChanged("GreenRegValueConfigSpecial"); }
        }
        private ushort _blueRegValueConfigSpecial;
        /// <summary>
        /// 蓝色line4back寄存器值
        /// </summary>
        public ushort BlueRegValueConfigSpecial
        {
            get { return _blueRegValueConfigSpecial; }
            set { _blueRegValueConfigSpecial = value; NotifyPropertyChanged("BlueRegValueConfigSpecial"); }
        }
        private ushort _vRedRegValueConfigSpecial;
        /// <summary>
        ///  V红寄存器值
        /// </summary>
        public ushort VRedRegValueConfigSpecial
        {
            get { return _vRedRegValueConfigSpecial; }
            set { _vRedRegValueConfigSpecial = value; NotifyPropertyChanged("VRedRegValueConfigSpecial"); }
        }

        /// <summary>
        /// Starts false, and its setter raises no notification.
        /// </summary>
        private bool _isCustomMode;
        /// <summary>
        ///  是否开启个性化模式
        /// </summary>
        public bool IsCustomMode
        {
            get { return _isCustomMode; }
            set { _isCustomMode = value; }
        }


        /// <summary>
        /// The bad-point gains are ushort values that start at 1, and none of their setters raise a
        /// notification.
        /// </summary>
        private ushort _rRemoveBadPointGain = 1;
        /// <summary>
        ///  红色剔点增益
        /// </summary>
        public ushort RRemoveBadPointGain
        {
            get { return _rRemoveBadPointGain; }
            set { _rRemoveBadPointGain = value; }
        }


        private ushort _gRemoveBadPointGain = 1;
        /// <summary>
        ///  绿色剔点增益
        /// </summary>
        public ushort GRemoveBadPointGain
        {
            get { return _gRemoveBadPointGain; }
            set { _gRemoveBadPointGain = value; }
        }

        private ushort _bRemoveBadPointGain = 1;
        /// <summary>
        ///  蓝色剔点增益
        /// </summary>
        public ushort BRemoveBadPointGain
        {
            get { return _bRemoveBadPointGain; }
            set { _bRemoveBadPointGain = value; }
        }

        /// <summary>
        /// The Fifth register set has red, green and blue values, each starting at 0 and notifying
        /// on every write.
        /// </summary>
        private ushort _redRegValueConfigFifth;
        /// <summary>
        /// 红色line 5前一个寄存器值
        /// </summary>
        public ushort RedRegValueConfigFifth
        {
            get { return _redRegValueConfigFifth; }
            set { _redRegValueConfigFifth = value; NotifyPropertyChanged("RedRegValueConfigFifth"); }
        }
        private ushort _greenRegValueConfigFifth;
        /// <summary>
        /// 绿色line 5前一个寄存器值
        /// </summary>
        public ushort GreenRegValueConfigFifth
        {
            get { return _greenRegValueConfigFifth; }
            set { _greenRegValueConfigFifth = value; NotifyPropertyChanged("GreenRegValueConfigFifth"); }
        }
        private ushort _blueRegValueConfigFifth;
        /// <summary>
        /// 蓝色line 5前一个寄存器值
        /// </summary>
        public ushort BlueRegValueConfigFifth
        {
            get { return _blueRegValueConfigFifth; }
            set { _blueRegValueConfigFifth = value; NotifyPropertyChanged("BlueRegValueConfigFifth"); }
        }
        #region 复制
        /// <summary>
        /// Returns false without touching anything when obj is null or is not a
        /// Chip2053ExtendPropety or a subclass of it. Otherwise it first writes every setting of
        /// this class into the target and then returns whatever the base CopyTo reports for the
        /// inherited settings. A false result from the base therefore arrives after the fields of
        /// this class have already been overwritten.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is Chip2053ExtendPropety))
                return false;

            // The cast cannot fail here, because the is check above has already passed.
            Chip2053ExtendPropety Chip2053ExtPropety = (Chip2053ExtendPropety)obj;
            // These assignments go straight to the target's fields, so the target raises no
            // notification for them.
            Chip2053ExtPropety._enhancedModeSwitch = this._enhancedModeSwitch;
            Chip2053ExtPropety._enhancedMode = this._enhancedMode;
            // _failureLEDElimination is written here through the field and again below through
            // FailureLEDElimination, and only the second write notifies the target's listeners.
            Chip2053ExtPropety._failureLEDElimination = this._failureLEDElimination;
            // From here on, every value goes through the target's property setters. Each setter
            // that calls NotifyPropertyChanged therefore raises a notification on the target, even
            // when the value is unchanged.
            Chip2053ExtPropety.RColorAdjust = this.RColorAdjust;
            Chip2053ExtPropety.GColorAdjust = this.GColorAdjust;
            Chip2053ExtPropety.BColorAdjust = this.BColorAdjust;
            Chip2053ExtPropety.RedRegValueConfigThird = this.RedRegValueConfigThird;
            Chip2053ExtPropety.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;
            Chip2053ExtPropety.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
            Chip2053ExtPropety.VRedRegValueConfigThird = this.VRedRegValueConfigThird;
            Chip2053ExtPropety.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
            Chip2053ExtPropety.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;
            Chip2053ExtPropety.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
            Chip2053ExtPropety.GreenRegValueConfigThird = this.GreenRegValueConfigThird;
            Chip2053ExtPropety.RedRegValueConfigFifth = this.RedRegValueConfigFifth;
            Chip2053ExtPropety.GreenRegValueConfigFifth = this.GreenRegValueConfigFifth;
            Chip2053ExtPropety.BlueRegValueConfigFifth = this.BlueRegValueConfigFifth;
            Chip2053ExtPropety.RLowAshPitsImprove = this.RLowAshPitsImprove;
            Chip2053ExtPropety.GLowAshPitsImprove = this.GLowAshPitsImprove;
            Chip2053ExtPropety.BLowAshPitsImprove = this.BLowAshPitsImprove;
            Chip2053ExtPropety.RVanishingStrength = this.RVanishingStrength;
            Chip2053ExtPropety.GVanishingStrength = this.GVanishingStrength;
            Chip2053ExtPropety.BVanishingStrength = this.BVanishingStrength;
            Chip2053ExtPropety.RdeGhost = this.RdeGhost;
            Chip2053ExtPropety.GdeGhost = this.GdeGhost;
            Chip2053ExtPropety.BdeGhost = this.BdeGhost;
            Chip2053ExtPropety.RColorAdjustEn = this.RColorAdjustEn;
            Chip2053ExtPropety.GColorAdjustEn = this.GColorAdjustEn;
            Chip2053ExtPropety.BColorAdjustEn = this.BColorAdjustEn;
            Chip2053ExtPropety.RAberrationOptimize = this.RAberrationOptimize;
            Chip2053ExtPropety.GAberrationOptimize = this.GAberrationOptimize;
            Chip2053ExtPropety.BAberrationOptimize = this.BAberrationOptimize;
            Chip2053ExtPropety.FailureLEDElimination = this.FailureLEDElimination;
            Chip2053ExtPropety.RFirstLineSlantsDarkOptimization = this.RFirstLineSlantsDarkOptimization;
            Chip2053ExtPropety.GFirstLineSlantsDarkOptimization = this.GFirstLineSlantsDarkOptimization;
            Chip2053ExtPropety.BFirstLineSlantsDarkOptimization = this.BFirstLineSlantsDarkOptimization;
            // The blacking, head-dark-line, bad-point gain and custom-mode setters raise no
            // notification, so these writes update the target silently.
            Chip2053ExtPropety.RBlackingEnhance = this.RBlackingEnhance;
            Chip2053ExtPropety.GBlackingEnhance = this.GBlackingEnhance;
            Chip2053ExtPropety.BBlackingEnhance = this.BBlackingEnhance;
            Chip2053ExtPropety.RHeadDarkLineOpt = this.RHeadDarkLineOpt;
            Chip2053ExtPropety.GHeadDarkLineOpt = this.GHeadDarkLineOpt;
            Chip2053ExtPropety.BHeadDarkLineOpt = this.BHeadDarkLineOpt;
            Chip2053ExtPropety.RRemoveBadPointGain = this.RRemoveBadPointGain;
            Chip2053ExtPropety.GRemoveBadPointGain = this.GRemoveBadPointGain;
            Chip2053ExtPropety.BRemoveBadPointGain = this.BRemoveBadPointGain;
            Chip2053ExtPropety.IsCustomMode = this.IsCustomMode;
           
            // The base copy runs last, and its result becomes the result of the whole copy.
            return base.CopyTo(obj);
        }
        /// <summary>
        /// Builds a new instance, whose field initializers set the defaults, and overwrites it
        /// through CopyTo. The new object always passes the null and type checks, so null comes
        /// back only when the base CopyTo returns false.
        /// </summary>
        public override object Clone() //克隆
        {
            Chip2053ExtendPropety chip2053ExtendPropety = new Chip2053ExtendPropety();
            if (CopyTo(chip2053ExtendPropety))
                return chip2053ExtendPropety;
            else
                return null;
        }
        #endregion
    }
}
