/*
 * Keeps one chip type's settings: an advanced-mode flag and, for each of red, green and blue, a
 * vanishing-compensation value, a vanishing level and a constant setting. It also holds four first
 * register configuration words for red, green, blue and VRed. Each setter stores the value and
 * raises NotifyPropertyChanged with its own property name. CopyTo copies all fourteen settings
 * into another instance of this class, and Clone builds a copy through it.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
  public class ChipSUM2017TExtendProperty : ChipBaseExtendPropey
  {
    #region 字段

    /// <summary>
    /// Every setting starts at 0 or false, including all four register words.
    /// </summary>
    private bool _isAdvancedMode = false;
    private byte _rSetVanishingCompensation = 0;
    private byte _gSetVanishingCompensation = 0;
    private byte _bSetVanishingCompensation = 0;
    private byte _rSetVanishing = 0;
    private byte _gSetVanishing = 0;
    private byte _bSetVanishing = 0;
    private byte _rConstantSettings = 0;
    private byte _gConstantSettings = 0;
    private byte _bConstantSettings = 0;
    private ushort _redRegValueConfigFirst = 0;
    private ushort _greenRegValueConfigFirst = 0;
    private ushort _blueRegValueConfigFirst = 0;
    private ushort _vRedRegValueConfigFirst = 0;

    #endregion

    #region 字段属性

    /// <summary>
    /// 高阶模式
    /// </summary>
    public bool IsAdvancedMode
    {
      get { return _isAdvancedMode; }
      set
      {
        // Stored and notified only; no other member of this class reads this flag.
        _isAdvancedMode = value;
        NotifyPropertyChanged("IsAdvancedMode");
      }
    }

    /// <summary>
    /// R通道通过增亮消除设置动补
    /// </summary>
    public Byte RSetVanishingCompensation
    {
      get { return _rSetVanishingCompensation; }
      set
      {
        // Any byte is stored as given; nothing here ties this value to the vanishing level further
        // down.
        _rSetVanishingCompensation = value;
        NotifyPropertyChanged("RSetVanishingCompensation");
      }
    }

    /// <summary>
    /// G通道通过增亮消除设置动补
    /// </summary>
    public Byte GSetVanishingCompensation
    {
      get { return _gSetVanishingCompensation; }
      set
      {
        _gSetVanishingCompensation = value;
        NotifyPropertyChanged("GSetVanishingCompensation");
      }
    }

    /// <summary>
    /// B通道通过增亮消除设置动补
    /// </summary>
    public Byte BSetVanishingCompensation
    {
      get { return _bSetVanishingCompensation; }
      set
      {
        _bSetVanishingCompensation = value;
        NotifyPropertyChanged("BSetVanishingCompensation");
      }
    }


    #region 消隐

    /// <summary>
    /// R通道消隐等级设置
    /// </summary>
    public byte RSetVanishing
    {
      get { return _rSetVanishing; }
      set
      {
        // Stores any byte without checking it against a set of levels.
        _rSetVanishing = value;
        NotifyPropertyChanged("RSetVanishing");
      }
    }

    /// <summary>
    /// G通道消隐等级设置
    /// </summary>
    public byte GSetVanishing
    {
      get { return _gSetVanishing; }
      set
      {
        _gSetVanishing = value;
        NotifyPropertyChanged("GSetVanishing");
      }
    }

    /// <summary>
    /// B通道消隐等级设置
    /// </summary>
    public byte BSetVanishing
    {
      get { return _bSetVanishing; }
      set
      {
        _bSetVanishing = value;
        NotifyPropertyChanged("BSetVanishing");
      }
    }

    #endregion

    #region 常量配置

    /// <summary>
    /// The three constant settings are plain bytes, stored, notified and copied like the other
    /// per-channel values.
    /// </summary>
    public byte RConstantSettings
    {
      get { return _rConstantSettings; }
      set
      {
        _rConstantSettings = value;
        NotifyPropertyChanged("RConstantSettings");
      }
    }

    public byte GConstantSettings
    {
      get { return _gConstantSettings; }
      set
      {
        _gConstantSettings = value;
        NotifyPropertyChanged("GConstantSettings");
      }
    }

    public byte BConstantSettings
    {
      get { return _bConstantSettings; }
      set
      {
        _bConstantSettings = value;
        NotifyPropertyChanged("BConstantSettings");
      }
    }

    #endregion

    #region 寄存器配置字
    /// <summary>
    /// 寄存器R通道配置字
    /// </summary>
    public UInt16 RedRegValueConfigFirst
    {
      get { return _redRegValueConfigFirst; }
      set
      {
        // The register words are kept separately from the per-channel bytes above; nothing here
        // packs those bytes into these words.
        _redRegValueConfigFirst = value;
        NotifyPropertyChanged("RedRegValueConfigFirst");
      }
    }

    /// <summary>
    /// 寄存器G通道配置字
    /// </summary>
    public UInt16 GreenRegValueConfigFirst
    {
      get { return _greenRegValueConfigFirst; }
      set
      {
        _greenRegValueConfigFirst = value;
        NotifyPropertyChanged("GreenRegValueConfigFirst");
      }
    }

    /// <summary>
    /// 寄存器B通道配置字
    /// </summary>
    public UInt16 BlueRegValueConfigFirst
    {
      get { return _blueRegValueConfigFirst; }
      set
      {
        _blueRegValueConfigFirst = value;
        NotifyPropertyChanged("BlueRegValueConfigFirst");
      }
    }

    /// <summary>
    /// 寄存器VRed配置字
    /// </summary>
    public UInt16 VRedRegValueConfigFirst
    {
      get { return _vRedRegValueConfigFirst; }
      set
      {
        _vRedRegValueConfigFirst = value;
        NotifyPropertyChanged("VRedRegValueConfigFirst");
      }
    }
    #endregion

    #endregion

    #region 公共方法

    /// <summary>
    /// Returns false for null or a different type without changing anything. Otherwise it copies
    /// the fourteen members through the target's setters, raising one notification per member on
    /// the target, and returns true. Members of ChipBaseExtendPropey are not copied, as base.CopyTo
    /// is not called.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is ChipSUM2017TExtendProperty))
      {
        return false;
      }

      ChipSUM2017TExtendProperty Temp = (ChipSUM2017TExtendProperty)obj;

      // The order of these assignments does not matter: each setter only stores and notifies, with
      // no logic across members.
      Temp.RSetVanishing = this.RSetVanishing;
      Temp.GSetVanishing = this.GSetVanishing;
      Temp.BSetVanishing = this.BSetVanishing;

      Temp.RSetVanishingCompensation = this.RSetVanishingCompensation;
      Temp.GSetVanishingCompensation = this.GSetVanishingCompensation;
      Temp.BSetVanishingCompensation = this.BSetVanishingCompensation;

      Temp.RConstantSettings = this.RConstantSettings;
      Temp.GConstantSettings = this.GConstantSettings;
      Temp.BConstantSettings = this.BConstantSettings;

      Temp.IsAdvancedMode = this.IsAdvancedMode;

      Temp.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
      Temp.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
      Temp.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
      Temp.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

      return true;
    }

    /// <summary>
    /// Starts from a default instance, so every member is 0 or false until CopyTo overwrites it.
    /// CopyTo returns true for this instance, so the copy is returned.
    /// </summary>
    public override object Clone()
    {
      ChipSUM2017TExtendProperty Temp = new ChipSUM2017TExtendProperty();

      if (CopyTo(Temp))
      {
        return Temp;
      }
      else
      {
        return null;
      }
    }

    #endregion
  }
}
