/*
 * Keeps an advanced-mode flag and four first register configuration words, for red, green, blue
 * and VRed, for one chip type. Each setter stores the value and raises NotifyPropertyChanged with
 * its own name. CopyTo copies all five into another instance of this class, and Clone builds a
 * copy through it.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
  public class ChipSUM2017TDExtendProperty : ChipBaseExtendPropey
  {
    #region 字段

    private bool _isAdvancedMode = false;
    /// <summary>
    /// Red, green and blue words share the default 29951, while the VRed word starts at 0.
    /// </summary>
    private ushort _redRegValueConfigFirst = 29951;
    private ushort _greenRegValueConfigFirst = 29951;
    private ushort _blueRegValueConfigFirst = 29951;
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
        _isAdvancedMode = value;
        NotifyPropertyChanged("IsAdvancedMode");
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
        // Stored as a raw 16-bit value without masking or range checks.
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
    /// Returns false for null or a different type. Otherwise it sets the five members through the
    /// target's setters, raising a notification for each, and returns true without calling
    /// base.CopyTo.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is ChipSUM2017TDExtendProperty))
      {
        return false;
      }

      ChipSUM2017TDExtendProperty Temp = (ChipSUM2017TDExtendProperty)obj;

      Temp.IsAdvancedMode = this.IsAdvancedMode;

      Temp.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
      Temp.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
      Temp.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
      Temp.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;

      return true;
    }

    /// <summary>
    /// CopyTo accepts a fresh instance of this exact type, so Clone returns the filled copy.
    /// </summary>
    public override object Clone()
    {
      ChipSUM2017TDExtendProperty Temp = new ChipSUM2017TDExtendProperty();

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
