/*
 * Loads a full register list into the view model's channel properties. It first reads the
 * external-resistor flag and the gamma smoothing fields, then pushes each register through
 * SetUCPropertyValue. UpdateCurrentGain converts register 6 into per-channel current gains, or
 * saves the resistances when an external resistor is enabled. In the VS2P frequency version it
 * copies those gains to every transfer view model. ClearReferences drops the stored registers and
 * unsubscribes from language switching.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
  using System;
  using System.Collections.Generic;
  using GalaSoft.MvvmLight;
  using Nova.DMLayer.Object.ScanBoard;
  using ChipCommon;
  using global::ChipCommon.Interfaces;
  using System.Windows.Controls;
  using ChipCommon.Utilities;
  using LangStrResource;
  using System.Linq;
  using ChipCommon.Model;
  using Nova.PDLayer.Plugins.ChipCommon.Helper;

  public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
  {
    #region 公共方法
    /// <summary>
    /// Ignores a null or empty list, but a shorter non-empty list throws, because UpdateGammaSmooth
    /// reads index 21. The list is stored first, so the per-register updates and
    /// UpDataIsExternalResistor below see it.
    /// </summary>
    public void SetAllRegisterToNormalMode(List<global::ChipCommon.Model.Register> registers)
    {
      if (registers == null || registers.Count <= 0)
      {
        return;
      }

      RegisterList = registers;

      // Bit 7 of register 7's R value. The matching combo item is then picked by Key, or null if
      // no item has that key.
      IsExternalResistor = (int)UIntOperation.GetBitsValue(registers[7].R, 7, 7);
      IsExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == IsExternalResistor);
      UpdateGammaSmooth(registers);

      foreach (var reg in registers)
      {
        SetUCPropertyValue(reg);
      }

      UpDataIsExternalResistor(registers);
    }

    public void UpdateDataFromRecvcard()
    {

    }

    /// <summary>
    /// Formats a gain from bit 6 and bits 5..0 of IRFE. For example, IRFE 0x45 gives bit6 = 1 and
    /// bits = 5, so 61 + 5 + 36 = 102. With Lagin 2 this is 102 × 1.8 / 160 = 1.1475, formatted
    /// "1.15".
    /// </summary>
    private static string UpdateGainRG(ushort IRFE, byte Lagin)
    {
      ushort hex6 = UShortOperation.GetBitsValue(IRFE, 6, 6);
      ushort ibitsRed = UShortOperation.GetBitsValue(IRFE, 5, 0);

      return ((61 * hex6 + ibitsRed + 36) * ((Lagin - 1) * 0.8F + 1) / 160).ToString("F2");
    }

    /// <summary>
    /// After this call RegisterList is null, so UpdateCurrentGain returns early until new registers
    /// are set.
    /// </summary>
    public void ClearReferences()
    {
      RegisterList = null;
      UCPropertyNotify = null;
      _receiverCard = null;
      Common.Params.ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
    }


    #region 平滑

    /// <summary>
    /// 更新寄存器平滑的实际值
    /// </summary>
    /// <param name="registers"></param>
    public void UpdateGammaSmooth(List<global::ChipCommon.Model.Register> registers)
    {
      if (null == registers || registers.Count <= 0)
      {
        return;
      }

      // Bit 3 of register 21, read separately for the R, G and B channels.
      Reg0x17R = (int)UIntOperation.GetBitsValue(registers[21].R, 3, 3);
      Reg0x17G = (int)UIntOperation.GetBitsValue(registers[21].G, 3, 3);
      Reg0x17B = (int)UIntOperation.GetBitsValue(registers[21].B, 3, 3);


      // Bits 15..7 of the V values of registers 0, 1 and 4 go straight into the backing fields.
      // The setters are skipped, so change notifications are raised by hand just below.
      _rGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[0].V, 15, 7);
      _gGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[1].V, 15, 7);
      _bGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[4].V, 15, 7);

      RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
      RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
      RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");

      // A channel counts as enabled when the low byte of register 5 for that channel is nonzero.
      GammaSmoothEnableR = UIntOperation.GetBitsValue(registers[5].R, 7, 0) != 0U ? true : false;
      GammaSmoothEnableG = UIntOperation.GetBitsValue(registers[5].G, 7, 0) != 0U ? true : false;
      GammaSmoothEnableB = UIntOperation.GetBitsValue(registers[5].B, 7, 0) != 0U ? true : false;

      // The low byte of register 19 for each channel is turned into a level using that channel's
      // step constant. It is also written to the fields directly and announced by the
      // RaisePropertyChanged calls that follow.
      _rGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].R, 7, 0), STEPR);
      _gGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].G, 7, 0), STEPG);
      _bGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].B, 7, 0), STEPB);

      RaisePropertyChanged("RGammaSmoothingLevelLow");
      RaisePropertyChanged("GGammaSmoothingLevelLow");
      RaisePropertyChanged("BGammaSmoothingLevelLow");
    }

    #endregion

    /// <summary>
    /// set current gain from 46 register group
    /// </summary>
    private void UpdateCurrentGain()
    {
      // Nothing is done when external resistors are unsupported or no registers are loaded.
      if (!IsExternalResistorSupported || RegisterList == null)
      {
        return;
      }

      // No refresh happens while the global editing flag is set.
      if (Common.Params.ConstValue.Instance.IsEditing)
      {
        return;
      }

      // With an external resistor enabled, the three channel resistances are saved and the gains
      // are not recomputed from the registers.
      if(IsExternalResistorEnable)
      {
        SaveResistanceRed();
        SaveResistanceGreen();
        SaveResistanceBlue();
        return;
      }

      // The gain comes from the low byte of register 6 for each channel.
      RCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].R, 7, 0));
      GCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].G, 7, 0));
      BCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].B, 7, 0));


      // Gains are copied to the transfer view models only in the VS2P version. The hard cast
      // throws if a transfer's UC_Resister DataContext is not a UC_DP_ExtendViewModel.
      var  isMulti = global::ChipCommon.ConstValue.NowSelectChipCommon.ChipPlugin.VsFreqVersion == Common.Public.Enums.FreVerionEnum.VS2P;
      if (ListTransfer != null&& isMulti )
      {
        for (int i = 0; i < ListTransfer.Count; i++)
        {
          UserControl userControl = ListTransfer[i].UC_Resister;
          UC_DP_ExtendViewModel viewModel = (UC_DP_ExtendViewModel)userControl.DataContext;
          viewModel.RCurrentGain = RCurrentGain;
          viewModel.GCurrentGain = GCurrentGain;
          viewModel.BCurrentGain = BCurrentGain;
        }
      }

    }

    #endregion
  }

}
