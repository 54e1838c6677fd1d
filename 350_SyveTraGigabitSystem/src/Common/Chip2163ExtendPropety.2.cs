/*
 * Holds one chip type's per-channel tuning settings on top of those it inherits from
 * Chip5152ExtendProperty. These are red, green and blue switches and levels for ghost removal,
 * vanishing, colour adjustment, dark-line and low-grey handling, plus the Third and Special
 * register configuration words for red, green, blue and VRed. Most setters store the value and
 * then raise NotifyPropertyChanged with the property's own name, so bound views refresh. CopyTo
 * writes every field declared here into another instance of this class and then hands the same
 * target to the base class copy. Clone builds its result through CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
  public class Chip2163ExtendPropety : Chip5152ExtendProperty
  {
    #region 字段

    /// <summary>
    /// Defaults of a fresh instance: the enhanced-mode switch, DN and ghost-removal flags start on.
    /// The low-grey, head dark line and slant dark line options start at 1. Vanishing strength
    /// differs per channel: 31 red, 28 green, 23 blue. Everything else starts at 0 or false,
    /// including all eight register words.
    /// </summary>
    private bool _enhancedModeSwitch = true;
    private byte _enhancedMode = 0;
    private bool _raberrationOptimize = false;
    private bool _gaberrationOptimize = false;
    private bool _baberrationOptimize = false;
    private byte _rLowAshPitsImprove = 1;
    private byte _gLowAshPitsImprove = 1;
    private byte _bLowAshPitsImprove = 1;
    private bool _failureLEDElimination = false;
    private byte _rcolorAdjust = 0;
    private byte _gcolorAdjust = 0;
    private byte _bcolorAdjust = 0;
    private byte _rVanishingStrength = 31;
    private byte _gVanishingStrength = 28;
    private byte _bVanishingStrength = 23;
    private bool _redDN = true;
    private bool _greenDN = true;
    private bool _blueDN = true;
    private bool _rdeGhost = true;
    private bool _gdeGhost = true;
    private bool _bdeGhost = true;
    private bool _rColorAdjustEn = false;
    private bool _gColorAdjustEn = false;
    private bool _bColorAdjustEn = false;
    private bool _rBlackingEnhance = false;
    private bool _gBlackingEnhance = false;
    private bool _bBlackingEnhance = false;
    private byte _rHeadDarkLineOpt = 1;
    private byte _gHeadDarkLineOpt = 1;
    private byte _bHeadDarkLineOpt = 1;
    private byte _rFirstLineSlantsDarkOptimization = 1;
    private byte _gFirstLineSlantsDarkOptimization = 1;
    private byte _bFirstLineSlantsDarkOptimization = 1;
    /// <summary>
    /// The Third words and the Special words are kept as two separate sets for red, green, blue and
    /// VRed. Nothing in this class derives one set from the other or from the individual settings
    /// above.
    /// </summary>
    private ushort _redRegValueConfigThird = 0;
    private ushort _greenRegValueConfigThird = 0;
    private ushort _blueRegValueConfigThird = 0;
    private ushort _vRedRegValueConfigThird = 0;
    private ushort _redRegValueConfigSpecial = 0;
    private ushort _greenRegValueConfigSpecial = 0;
    private ushort _blueRegValueConfigSpecial = 0;
    private ushort _vRedRegValueConfigSpecial = 0;

    #endregion

    #region 字段属性

    /// <summary>
    /// 增强模式开关
    /// </summary>
    public bool EnhancedModeSwitch
    {
      get { return _enhancedModeSwitch; }
      // Unlike most setters in this class, this one raises no change notification, so a bound view
      // is not told when the switch changes. CopyTo also writes its field directly.
      set { _enhancedModeSwitch = value; }
    }

    /// <summary>
    /// 增强模式
    /// </summary>
    public byte EnhancedMode
    {
      get { return _enhancedMode; }
      // Stores any byte without a range check and, like the switch above, raises no notification.
      set { _enhancedMode = value; }
    }
    
    /// <summary>
    /// 波尾优化
    /// </summary>
    public bool RAberrationOptimize
    {
      get { return _raberrationOptimize; }
      set
      {
        // Each colour setter raises its own property name.
        _raberrationOptimize = value;
        NotifyPropertyChanged("RAberrationOptimize");
      }
    }

    /// <summary>
    /// 波尾优化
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
    /// 波尾优化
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
    /// 改善低灰气泡点开关 
    /// </summary>
    public byte RLowAshPitsImprove
    {
      get { return _rLowAshPitsImprove; }
      set
      {
        // Any byte is accepted; the default of 1 comes from the field initialiser, not from this
        // setter.
        _rLowAshPitsImprove = value;
        NotifyPropertyChanged("RLowAshPitsImprove");
      }
    }

    /// <summary>
    /// 改善低灰气泡点开关 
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
    /// 改善低灰气泡点开关 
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
    /// 坏灯关断
    /// </summary>
    public bool FailureLEDElimination
    {
      get { return _failureLEDElimination; }
      set
      {
        // Assigning through this property notifies listeners. CopyTo writes both the target's
        // field and, later, this property, so the target raises the notification once, at the
        // property write.
        _failureLEDElimination = value;
        NotifyPropertyChanged("FailureLEDElimination");
      }
    }

    /// <summary>
    /// 颜色校正
    /// </summary>
    public byte RColorAdjust
    {
      get { return _rcolorAdjust; }
      set
      {
        // No code in this class links this value to RColorAdjustEn; each is stored and copied
        // independently.
        _rcolorAdjust = value;
        NotifyPropertyChanged("RColorAdjust");
      }
    }

    /// <summary>
    /// 颜色校正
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
    /// 颜色校正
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
    /// 消隐强度 
    /// </summary>
    public byte RVanishingStrength
    {
      get { return _rVanishingStrength; }
      set
      {
        // Any byte is stored as given; the per-channel defaults 31, 28 and 23 hold only until
        // first set.
        _rVanishingStrength = value;
        NotifyPropertyChanged("RVanishingStrength");
      }
    }

    /// <summary>
    /// Green counterpart of RVanishingStrength, starting at 28.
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
    /// 消隐强度 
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
    /// 动态消鬼影DN
    /// </summary>
    public bool RedDN
    {
      // DN and deGhost flags all start true, so a fresh instance has both enabled for all three
      // colours.
      get { return _redDN; }
      set
      {
        _redDN = value;
        NotifyPropertyChanged("RedDN");
      }
    }

    public bool GreenDN
    {
      get { return _greenDN; }
      set
      {
        _greenDN = value;
        NotifyPropertyChanged("GreenDN");
      }
    }

    public bool BlueDN
    {
      get { return _blueDN; }
      set
      {
        _blueDN = value;
        NotifyPropertyChanged("BlueDN");
      }
    }

    /// <summary>
    /// 动态消鬼影
    /// </summary>
    public bool RdeGhost
    {
      get { return _rdeGhost; }
      set
      {
        _rdeGhost = value;
        NotifyPropertyChanged("RdeGhost");
      }
    }

    public bool GdeGhost
    {
      get { return _gdeGhost; }
      set
      {
        _gdeGhost = value;
        NotifyPropertyChanged("GdeGhost");
      }
    }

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
    /// 是否使能动态消鬼影颜色校正
    /// </summary>
    public bool RColorAdjustEn
    {
      get { return _rColorAdjustEn; }
      set
      {
        // Stored and notified on its own; nothing here switches the colour adjustment values on or
        // off from this flag.
        _rColorAdjustEn = value;
        NotifyPropertyChanged("RColorAdjustEn");
      }
    }

    public bool GColorAdjustEn
    {
      get { return _gColorAdjustEn; }
      set
      {
        _gColorAdjustEn = value;
        NotifyPropertyChanged("GColorAdjustEn");
      }
    }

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
    /// R通道髁电压保持
    /// </summary>
    public bool RBlackingEnhance
    {
      get { return _rBlackingEnhance; }
      set
      {
        // This setter and those of the other BlackingEnhance and HeadDarkLineOpt properties only
        // store the value. They raise no change notification, so a bound view is not refreshed
        // when they change, including when CopyTo assigns them.
        _rBlackingEnhance = value;
      }
    }

    /// <summary>
    /// G通道髁电压保持
    /// </summary>
    public bool GBlackingEnhance
    {
      get { return _gBlackingEnhance; }
      set
      {
        _gBlackingEnhance = value;
      }
    }

    /// <summary>
    /// B通道髁电压保持
    /// </summary>
    public bool BBlackingEnhance
    {
      get { return _bBlackingEnhance; }
      set
      {
        _bBlackingEnhance = value;
      }
    }

    /// <summary>
    /// 消首行暗线
    /// </summary>
    public byte RHeadDarkLineOpt
    {
      get { return _rHeadDarkLineOpt; }
      set
      {
        _rHeadDarkLineOpt = value;
      }
    }

    /// <summary>
    /// 消首行暗线
    /// </summary>
    public byte GHeadDarkLineOpt
    {
      get { return _gHeadDarkLineOpt; }
      set
      {
        _gHeadDarkLineOpt = value;
      }
    }

    /// <summary>
    /// 消首行暗线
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
    /// 斜坡暗线优化开关
    /// </summary>
    public byte RFirstLineSlantsDarkOptimization
    {
      get { return _rFirstLineSlantsDarkOptimization; }
      set
      {
        // Accepts any byte; starts at 1 for every channel and, unlike HeadDarkLineOpt, notifies on
        // change.
        _rFirstLineSlantsDarkOptimization = value;
        NotifyPropertyChanged("RFirstLineSlantsDarkOptimization");
      }
    }

    /// <summary>
    /// 斜坡暗线优化开关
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
    /// 斜坡暗线优化开关
    /// </summary>
    public byte BFirstLineSlantsDarkOptimization
    {
      get { return _bFirstLineSlantsDarkOptimization; }
      set {
        _bFirstLineSlantsDarkOptimization = value;
        NotifyPropertyChanged("BFirstLineSlantsDarkOptimization");
      }
    }

    #region 寄存器配置字
    /// <summary>
    /// 寄存器R通道配置字
    /// </summary>
    public ushort RedRegValueConfigThird
    {
      get { return _redRegValueConfigThird; }
      set
      {
        // Register words are plain 16-bit values stored without masking or range checks; a new
        // instance holds 0 in all of them.
        _redRegValueConfigThird = value;
        NotifyPropertyChanged("RedRegValueConfigThird");
      }
    }

    /// <summary>
    /// 寄存器G通道配置字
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
    /// 寄存器B通道配置字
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
    /// 寄存器VRed配置字
    /// </summary>
    public ushort VRedRegValueConfigThird
    {
      get { return _vRedRegValueConfigThird; }
      set
      {
        _vRedRegValueConfigThird = value;
        NotifyPropertyChanged("VRedRegValueConfigThird");
      }
    }

    /// <summary>
    /// 512模式-寄存器R通道配置字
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
    /// 512模式-寄存器G通道配置字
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
    /// 512模式-寄存器B通道配置字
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
    /// 512模式-寄存器VRed配置字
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
    #endregion

    #endregion

    #region 公共方法
    /// <summary>
    /// Returns false without touching anything when obj is null or not a Chip2163ExtendPropety.
    /// Otherwise it copies each field declared in this class into obj, then returns whatever
    /// base.CopyTo reports for the inherited part. A false result may therefore still leave this
    /// class's fields on the target already overwritten.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is Chip2163ExtendPropety))
      {
        return false;
      }

      var temp = (Chip2163ExtendPropety)obj;
      // These two are written straight to the target's fields, so the target raises no
      // notification for them; their setters would not raise one either.
      temp._enhancedModeSwitch = this._enhancedModeSwitch;
      temp._enhancedMode = this._enhancedMode;

      // Written to the field here and again through FailureLEDElimination further down; that later
      // property write is what raises the target's notification.
      temp._failureLEDElimination = this._failureLEDElimination;

      // The remaining members go through the target's setters. Every setter that notifies
      // therefore fires on the target, even when the value is unchanged, since no setter compares
      // old and new values.
      temp.RColorAdjust = this.RColorAdjust;
      temp.GColorAdjust = this.GColorAdjust;
      temp.BColorAdjust = this.BColorAdjust;

      temp.RedRegValueConfigThird = this.RedRegValueConfigThird;
      temp.RedRegValueConfigSpecial = this.RedRegValueConfigSpecial;

      temp.VRedRegValueConfigSpecial = this.VRedRegValueConfigSpecial;
      temp.VRedRegValueConfigThird = this.VRedRegValueConfigThird;

      temp.BlueRegValueConfigThird = this.BlueRegValueConfigThird;
      temp.BlueRegValueConfigSpecial = this.BlueRegValueConfigSpecial;

      temp.GreenRegValueConfigSpecial = this.GreenRegValueConfigSpecial;
      temp.GreenRegValueConfigThird = this.GreenRegValueConfigThird;

      temp.RLowAshPitsImprove = this.RLowAshPitsImprove;
      temp.GLowAshPitsImprove = this.GLowAshPitsImprove;
      temp.BLowAshPitsImprove = this.BLowAshPitsImprove;

      temp.RVanishingStrength = this.RVanishingStrength;
      temp.GVanishingStrength = this.GVanishingStrength;
      temp.BVanishingStrength = this.BVanishingStrength;

      temp.RdeGhost = this.RdeGhost;
      temp.GdeGhost = this.GdeGhost;
      temp.BdeGhost = this.BdeGhost;

      temp.RedDN = this.RedDN;
      temp.GreenDN = this.GreenDN;
      temp.BlueDN = this.BlueDN;

      temp.RColorAdjustEn = this.RColorAdjustEn;
      temp.GColorAdjustEn = this.GColorAdjustEn;
      temp.BColorAdjustEn = this.BColorAdjustEn;

      temp.RAberrationOptimize = this.RAberrationOptimize;
      temp.GAberrationOptimize = this.GAberrationOptimize;
      temp.BAberrationOptimize = this.BAberrationOptimize;

      temp.FailureLEDElimination = this.FailureLEDElimination;

      temp.RFirstLineSlantsDarkOptimization = this.RFirstLineSlantsDarkOptimization;
      temp.GFirstLineSlantsDarkOptimization = this.GFirstLineSlantsDarkOptimization;
      temp.BFirstLineSlantsDarkOptimization = this.BFirstLineSlantsDarkOptimization;

      temp.RHeadDarkLineOpt = this.RHeadDarkLineOpt;
      temp.GHeadDarkLineOpt = this.GHeadDarkLineOpt;
      temp.BHeadDarkLineOpt = this.BHeadDarkLineOpt;

      temp.RBlackingEnhance = this.RBlackingEnhance;
      temp.GBlackingEnhance = this.GBlackingEnhance;
      temp.BBlackingEnhance = this.BBlackingEnhance;

      // Runs last, after every field of this class is copied. obj is a Chip2163ExtendPropety and
      // so also a Chip5152ExtendProperty, which lets the base class copy its own members into the
      // same object.
      return base.CopyTo(obj);
    }

    /// <summary>
    /// Builds a default instance and fills it through CopyTo. That instance is non-null and of this
    /// exact type, so a null return can only come from base.CopyTo returning false.
    /// </summary>
    public override object Clone()
    {
      var temp = new Chip2163ExtendPropety();

      if (CopyTo(temp))
      {
        return temp;
      }
      else
      {
        return null;
      }
    }
    #endregion
  }
}
