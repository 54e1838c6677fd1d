/*
 * Keeps one chip type's settings: red, green and blue gains and short-circuit protection currents,
 * an advanced-mode flag, a power-saving level, a PWM algorithm choice and four first register
 * configuration words for red, green, blue and VRed. Every setter stores the value and raises
 * NotifyPropertyChanged with its own property name. CopyTo copies all thirteen settings into
 * another instance through its setters, and Clone builds a copy with CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
  public class ChipIT1505ExtendProperty : ChipBaseExtendPropey
  {
    #region 字段

    private bool _isAdvancedMode = false;
    private ushort _cureentRedGain = 0;
    private ushort _cureentGreenGain = 0;
    private ushort _cureentBlueGain = 0;
    private int _redShortCirult = 0;
    private int _greenShortCirult = 0;
    private int _blueShortCirult = 0;
    private int _powerSavingMode = 0;
    private int _pwmAlgorithm = 0;
    /// <summary>
    /// All four register words start at the same non-zero value, 60543, while every other setting
    /// starts at 0 or false.
    /// </summary>
    private ushort _redRegValueConfigFirst = 60543;
    private ushort _greenRegValueConfigFirst = 60543;
    private ushort _blueRegValueConfigFirst = 60543;
    private ushort _vRedRegValueConfigFirst = 60543;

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
        _isAdvancedMode = value;
        NotifyPropertyChanged("IsAdvancedMode");
      }
    }

    public UInt16 CureentRedGain
    {
      // Gains are 16-bit values stored without range checks and start at 0.
      get { return _cureentRedGain; }
      set
      {
        _cureentRedGain = value;
        NotifyPropertyChanged("CureentRedGain");
      }
    }

    public UInt16 CureentGreenGain
    {
      get { return _cureentGreenGain; }
      set
      {
        _cureentGreenGain = value;
        NotifyPropertyChanged("CureentGreenGain");
      }
    }

    public UInt16 CureentBlueGain
    {
      get { return _cureentBlueGain; }
      set
      {
        _cureentBlueGain = value;
        NotifyPropertyChanged("CureentBlueGain");
      }
    }

    /// <summary>
    /// 红色的短路保护电流
    /// </summary>
    public int RedShortCirult
    {
      get { return _redShortCirult; }
      set
      {
        // Any int is accepted, including negatives; no limit is applied here.
        _redShortCirult = value;
        NotifyPropertyChanged("RedShortCirult");
      }
    }

    /// <summary>
    /// 绿色的短路保护电流
    /// </summary>
    public int GreenShortCirult
    {
      get { return _greenShortCirult; }
      set
      {
        _greenShortCirult = value;
        NotifyPropertyChanged("GreenShortCirult");
      }
    }

    /// <summary>
    /// 蓝色的短路保护电流
    /// </summary>
    public int BlueShortCirult
    {
      get { return _blueShortCirult; }
      set
      {
        _blueShortCirult = value;
        NotifyPropertyChanged("BlueShortCirult");
      }
    }

    /// <summary>
    /// 节能模式，0无效果，1轻度节能，2中度节能，3强度节能
    /// </summary>
    public int PowerSavingMode
    {
      get { return _powerSavingMode; }
      set
      {
        // The documented range 0 to 3 is not enforced: any int is stored and notified.
        _powerSavingMode = value;
        NotifyPropertyChanged("PowerSavingMode");
      }
    }

    /// <summary>
    /// 0 传统PWM，1 clock PWM
    /// </summary>
    public int PWMAlgorithm
    {
      get { return _pwmAlgorithm; }
      set
      {
        // Only 0 and 1 are documented, but the setter stores any int as given.
        _pwmAlgorithm = value;
        NotifyPropertyChanged("PWMAlgorithm");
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
    /// Returns false for null or for any object that is not a ChipIT1505ExtendProperty. Otherwise
    /// it assigns every member declared here through the target's setters, so the target raises one
    /// notification per member, and returns true. base.CopyTo is not called, so members inherited
    /// from ChipBaseExtendPropey are not copied by this method.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is ChipIT1505ExtendProperty))
      {
        return false;
      }

      var Temp = (ChipIT1505ExtendProperty)obj;

      Temp.RedShortCirult = this.RedShortCirult;
      Temp.GreenShortCirult = this.GreenShortCirult;
      Temp.BlueShortCirult = this.BlueShortCirult;

      Temp.CureentRedGain = this.CureentRedGain;
      Temp.CureentGreenGain = this.CureentGreenGain;
      Temp.CureentBlueGain = this.CureentBlueGain;

      Temp.IsAdvancedMode = this.IsAdvancedMode;

      Temp.PowerSavingMode = this.PowerSavingMode;

      // Reads this instance's own PWMAlgorithm, the same as the this-qualified reads around it.
      Temp.PWMAlgorithm = PWMAlgorithm;

      Temp.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
      Temp.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
      Temp.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
      Temp.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

      return true;
    }

    /// <summary>
    /// A fresh instance of this exact type passes both checks in CopyTo, which then returns true,
    /// so the filled copy is returned rather than null.
    /// </summary>
    public override object Clone()
    {
      ChipIT1505ExtendProperty temp = new ChipIT1505ExtendProperty();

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
