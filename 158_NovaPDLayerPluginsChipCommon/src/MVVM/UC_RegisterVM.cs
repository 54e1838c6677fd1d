/*
 * A view model for editing one register value bit by bit. IndexRow and IndexCol pick a register
 * and a channel (R, G or B), and Visible is true only while both indices are non-negative. Setting
 * CurItem splits its low 16 bits into sixteen IsChecked flags without writing any register.
 * Toggling one flag through its property sets or clears that bit in the chosen channel of
 * Registers[IndexRow].
 */
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
  using System;
  using System.Collections.Generic;
  using global::ChipCommon.Model;
  using GalaSoft.MvvmLight;


  /// <summary>
  /// UC_RegisterVM
  /// </summary>
  public class UC_RegisterVM : ViewModelBase
  {
    #region 字段集合
    private bool _Visible;
    private Int32 _IndexRow;
    private Int32 _IndexCol;
    private Int32 _SelectedIndex;
    private UInt32 _CurItem;

    private List<Register> _Registers;
    #endregion

    #region 属性集合
    public bool Visible
    {
      get => _Visible;
      set => Set("Visible", ref _Visible, value);
    }

    public Int32 IndexRow
    {
      get => _IndexRow;
      set
      {
        Set("IndexRow", ref _IndexRow, value);
        // Visible is recomputed on every set, so it turns false as soon as either index goes
        // negative.
        Visible = IndexRow >= 0 && IndexCol >= 0;
      }
    }

    public Int32 IndexCol
    {
      get => _IndexCol;
      set
      {
        Set("IndexCol", ref _IndexCol, value);
        Visible = IndexRow >= 0 && IndexCol >= 0;
      }
    }

    public Int32 SelectedIndex
    {
      get => _SelectedIndex;
      set => Set("SelectedIndex", ref _SelectedIndex, value);
    }

    /// <summary>
    /// Only bits 0..15 are mirrored. For example, 0x8005 sets IsCheckedF, IsChecked2 and IsChecked0
    /// and clears the rest.
    /// </summary>
    public UInt32 CurItem
    {
      get => _CurItem;
      set
      {
        Set("CurItem", ref _CurItem, value);
        // Writing the backing fields instead of the properties keeps UpdateRegisterValue from
        // running, so loading CurItem leaves Registers unchanged. The notifications below then
        // refresh the bound checkboxes.
        _IsCheckedF = (value & 0x8000) != 0;
        _IsCheckedE = (value & 0x4000) != 0;
        _IsCheckedD = (value & 0x2000) != 0;
        _IsCheckedC = (value & 0x1000) != 0;
        _IsCheckedB = (value & 0x800) != 0;
        _IsCheckedA = (value & 0x400) != 0;
        _IsChecked9 = (value & 0x200) != 0;
        _IsChecked8 = (value & 0x100) != 0;
        _IsChecked7 = (value & 0x80) != 0;
        _IsChecked6 = (value & 0x40) != 0;
        _IsChecked5 = (value & 0x20) != 0;
        _IsChecked4 = (value & 0x10) != 0;
        _IsChecked3 = (value & 0x8) != 0;
        _IsChecked2 = (value & 0x4) != 0;
        _IsChecked1 = (value & 0x2) != 0;
        _IsChecked0 = (value & 0x1) != 0;

        this.RaisePropertyChanged("IsCheckedF");
        this.RaisePropertyChanged("IsCheckedE");
        this.RaisePropertyChanged("IsCheckedD");
        this.RaisePropertyChanged("IsCheckedC");
        this.RaisePropertyChanged("IsCheckedB");
        this.RaisePropertyChanged("IsCheckedA");
        this.RaisePropertyChanged("IsChecked9");
        this.RaisePropertyChanged("IsChecked8");
        this.RaisePropertyChanged("IsChecked7");
        this.RaisePropertyChanged("IsChecked6");
        this.RaisePropertyChanged("IsChecked5");
        this.RaisePropertyChanged("IsChecked4");
        this.RaisePropertyChanged("IsChecked3");
        this.RaisePropertyChanged("IsChecked2");
        this.RaisePropertyChanged("IsChecked1");
        this.RaisePropertyChanged("IsChecked0");
      }
    }

    public List<Register> Registers
    {
      get => _Registers;
      set => Set("Registers", ref _Registers, value);
    }

    #endregion

    #region IsChecked
    private bool _IsCheckedF;
    /// <summary>
    /// Each IsChecked setter writes its own bit (F = 0x8000 down to 0 = 0x1) into the selected
    /// register. This happens even when the value is unchanged, and it requires Registers and
    /// IndexRow to be valid.
    /// </summary>
    public bool IsCheckedF
    {
      get => _IsCheckedF;
      set
      {
        Set("IsCheckedF", ref _IsCheckedF, value);
        UpdateRegisterValue(0x8000, _IsCheckedF);
      }
    }
    private bool _IsCheckedE;

    public bool IsCheckedE
    {
      get => _IsCheckedE;
      set
      {
        Set("IsCheckedE", ref _IsCheckedE, value);
        UpdateRegisterValue(0x4000, _IsCheckedE);
      }
    }

    private bool _IsCheckedD;

    public bool IsCheckedD
    {
      get => _IsCheckedD;
      set
      {
        Set("IsCheckedD", ref _IsCheckedD, value);
        UpdateRegisterValue(0x2000, _IsCheckedD);
      }
    }
    private bool _IsCheckedC;

    public bool IsCheckedC
    {
      get => _IsCheckedC;
      set
      {
        Set("IsCheckedC", ref _IsCheckedC, value);
        // Passes the property, not the field, but the value is the same because Set has already
        // stored it.
        UpdateRegisterValue(0x1000, IsCheckedC);
      }
    }
    private bool _IsCheckedB;

    public bool IsCheckedB
    {
      get => _IsCheckedB;
      set
      {
        Set("IsCheckedB", ref _IsCheckedB, value);
        UpdateRegisterValue(0x800, _IsCheckedB);
      }
    }
    private bool _IsCheckedA;

    public bool IsCheckedA
    {
      get => _IsCheckedA;
      set
      {
        Set("IsCheckedA", ref _IsCheckedA, value);
        UpdateRegisterValue(0x400, _IsCheckedA);
      }
    }

    private bool _IsChecked9;

    public bool IsChecked9
    {
      get => _IsChecked9;
      set
      {
        Set("IsChecked9", ref _IsChecked9, value);
        UpdateRegisterValue(0x200, _IsChecked9);
      }
    }

    private bool _IsChecked8;

    public bool IsChecked8
    {
      get => _IsChecked8;
      set
      {
        Set("IsChecked8", ref _IsChecked8, value);
        UpdateRegisterValue(0x100, _IsChecked8);
      }
    }

    private bool _IsChecked7;

    public bool IsChecked7
    {
      get => _IsChecked7;
      set
      {
        Set("IsChecked7", ref _IsChecked7, value);
        UpdateRegisterValue(0x80, _IsChecked7);
      }
    }
    private bool _IsChecked6;

    public bool IsChecked6
    {
      get => _IsChecked6;
      set
      {
        Set("IsChecked6", ref _IsChecked6, value);
        UpdateRegisterValue(0x40, _IsChecked6);
      }
    }

    private bool _IsChecked5;

    public bool IsChecked5
    {
      get => _IsChecked5;
      set
      {
        Set("IsChecked5", ref _IsChecked5, value);
        UpdateRegisterValue(0x20, _IsChecked5);
      }
    }

    private bool _IsChecked4;

    public bool IsChecked4
    {
      get => _IsChecked4;
      set
      {
        Set("IsChecked4", ref _IsChecked4, value);
        UpdateRegisterValue(0x10, _IsChecked4);
      }
    }

    private bool _IsChecked3;

    public bool IsChecked3
    {
      get => _IsChecked3;
      set
      {
        Set("IsChecked3", ref _IsChecked3, value);
        UpdateRegisterValue(0x8, _IsChecked3);
      }
    }
    private bool _IsChecked2;

    public bool IsChecked2
    {
      get => _IsChecked2;
      set
      {
        Set("IsChecked2", ref _IsChecked2, value);
        UpdateRegisterValue(0x4, _IsChecked2);
      }
    }

    private bool _IsChecked1;

    public bool IsChecked1
    {
      get => _IsChecked1;
      set
      {
        Set("IsChecked1", ref _IsChecked1, value);
        UpdateRegisterValue(0x2, _IsChecked1);
      }
    }
    private bool _IsChecked0;

    public bool IsChecked0
    {
      get => _IsChecked0;
      set
      {
        Set("IsChecked0", ref _IsChecked0, value);
        UpdateRegisterValue(0x1, _IsChecked0);
      }
    }
    #endregion

    private string _DescInfo;
    public string DescInfo
    {
      get => _DescInfo;
      set => Set("DescInfo", ref _DescInfo, value);
    }
    /// <summary>
    /// IndexCol 0, 1 and 2 select R, G and B; any other column leaves the register unchanged. The
    /// mask ~valueCalc &amp; 0xFFFF clears the target bit and also every bit above 15. For example,
    /// R = 0x1234 with bit 0x4: unchecked gives 0x1234 &amp; 0xFFFB = 0x1230, and checked adds 4
    /// back to give 0x1234.
    /// </summary>
    private void UpdateRegisterValue(int valueCalc, bool isChecked)
    {
      switch (IndexCol)
      {
        case 0:
          Registers[IndexRow].R = (uint)((Registers[IndexRow].R & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
          break;
        case 1:
          Registers[IndexRow].G = (uint)((Registers[IndexRow].G & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
          break;
        case 2:
          Registers[IndexRow].B = (uint)((Registers[IndexRow].B & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
          break;
        default:
          break;
      }
    }
  }

}
