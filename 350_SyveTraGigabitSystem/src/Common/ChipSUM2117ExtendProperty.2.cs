/*
 * Keeps one chip type's settings: an advanced-mode flag and per-channel vanishing-compensation and
 * vanishing values for red, green and blue. It also holds single, not per-channel,
 * inflection-current, constant-current and data-input values, and four first register
 * configuration words for red, green, blue and VRed. Each setter stores the value and raises
 * NotifyPropertyChanged with its own name. CopyTo copies all fourteen settings into another
 * instance of this class, and Clone builds a copy through it.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
  public class ChipSUM2117ExtendProperty : ChipBaseExtendPropey
  {
    #region 字段

    private bool _isAdvancedMode = false;
    private byte _rSetVanishingCompensation = 0;
    private byte _gSetVanishingCompensation = 0;
    private byte _bSetVanishingCompensation = 0;
    private byte _rSetVanishing = 0;
    private byte _gSetVanishing = 0;
    private byte _bSetVanishing = 0;
    private int _inflectionCurrent = 0;
    private int _setCurrentPosition = 0;
    /// <summary>
    /// Data input starts at 1; every other setting, including the register words, starts at 0 or
    /// false.
    /// </summary>
    private int _setDataInput = 1;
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
        // Stored and notified only; no member here changes its behaviour on this flag.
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
        // Any byte is accepted; no link to RSetVanishing is made here.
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

    /// <summary>
    /// R通道消隐
    /// </summary>
    public byte RSetVanishing
    {
      get { return _rSetVanishing; }
      set
      {
        // Stored without checking against any set of levels; starts at 0.
        _rSetVanishing = value;
        NotifyPropertyChanged("RSetVanishing");
      }
    }

    /// <summary>
    /// G通道消隐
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
    /// B通道消隐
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

    /// <summary>
    /// 拐点电压敏感电流值
    /// </summary>
    public int InflectionCurrent
    {
      get { return _inflectionCurrent; }
      set
      {
        // Stored as an int with no range check, so negative values pass through to CopyTo and to
        // listeners.
        _inflectionCurrent = value;
        NotifyPropertyChanged("InflectionCurrent");
      }
    }

    /// <summary>
    /// 恒流值
    /// </summary>
    public int SetCurrentPosition
    {
      get { return _setCurrentPosition; }
      set
      {
        // Same rules as InflectionCurrent: any int is accepted, with no validation.
        _setCurrentPosition = value;
        NotifyPropertyChanged("SetCurrentPosition");
      }
    }

    /// <summary>
    /// 数据位
    /// </summary>
    public int SetDataInput
    {
      get { return _setDataInput; }
      set
      {
        // Any int is stored; the default of 1 holds only until first set.
        _setDataInput = value;
        NotifyPropertyChanged("SetDataInput");
      }
    }

    #region 寄存器配置字
    /// <summary>
    /// 寄存器R通道配置字
    /// </summary>
    public UInt16 RedRegValueConfigFirst
    {
      get { return _redRegValueConfigFirst; }
      set
      {
        // Raw 16-bit word stored without masking; nothing in this class builds it from the
        // settings above.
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
    /// Returns false for null or a different type. Otherwise it copies all fourteen members through
    /// the target's setters, so the target raises a notification for each, and returns true.
    /// Inherited members are not copied because base.CopyTo is not called.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is ChipSUM2117ExtendProperty))
      {
        return false;
      }

      ChipSUM2117ExtendProperty Temp = (ChipSUM2117ExtendProperty)obj;

      Temp.RSetVanishing = this.RSetVanishing;
      Temp.GSetVanishing = this.GSetVanishing;
      Temp.BSetVanishing = this.BSetVanishing;

      Temp.RSetVanishingCompensation = this.RSetVanishingCompensation;
      Temp.GSetVanishingCompensation = this.GSetVanishingCompensation;
      Temp.BSetVanishingCompensation = this.BSetVanishingCompensation;

      // The three single-value settings are copied once each, not per channel.
      Temp.SetCurrentPosition = this.SetCurrentPosition;

      Temp.InflectionCurrent = this.InflectionCurrent;

      Temp.SetDataInput = this.SetDataInput;

      Temp.IsAdvancedMode = this.IsAdvancedMode;

      Temp.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
      Temp.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
      Temp.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
      Temp.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

      return true;
    }

    /// <summary>
    /// A default instance is filled by CopyTo, which accepts it, so Clone returns the copy.
    /// </summary>
    public override object Clone()
    {
      ChipSUM2117ExtendProperty Temp = new ChipSUM2117ExtendProperty();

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
