/*
 * Groups four independent ChipSM16359ExtendProperty objects, one each for the red, green, blue and
 * virtual red channels. It copies or clones them as a unit by delegating to each channel object's
 * own CopyTo.
 */
namespace SyveTra.GigabitSystem.Common
{
  /// <summary>
  /// SM16359RGBV芯片扩展属性
  /// </summary>
  public class ChipSM16359RGBVExtendProperty : ChipBaseExtendPropey
  {
    /// <summary>
    /// 红通道芯片
    /// </summary>
    public ChipSM16359ExtendProperty RedProperty = new ChipSM16359ExtendProperty();

    /// <summary>
    /// 绿通道芯片
    /// </summary>
    public ChipSM16359ExtendProperty GreenProperty = new ChipSM16359ExtendProperty();

    /// <summary>
    /// 蓝通道芯片
    /// </summary>
    public ChipSM16359ExtendProperty BlueProperty=new ChipSM16359ExtendProperty();

    /// <summary>
    /// 虚拟红通道芯片
    /// </summary>
    public ChipSM16359ExtendProperty VRedProperty = new ChipSM16359ExtendProperty();

    /// <summary>
    /// Copies channel by channel into the target's existing channel objects rather than replacing
    /// them. A failed channel does not stop the others, and the result is false if any of the four
    /// failed. Inherited members are not copied here.
    /// </summary>
    public override bool CopyTo(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is ChipSM16359RGBVExtendProperty))
      {
        return false;
      }

      var temp = (ChipSM16359RGBVExtendProperty)obj;
      bool tempflag = true;

      if (!RedProperty.CopyTo(temp.RedProperty))
      {
        tempflag = false;
      }

      if (!GreenProperty.CopyTo(temp.GreenProperty))
      {
        tempflag = false;
      }

      if (!BlueProperty.CopyTo(temp.BlueProperty))
      {
        tempflag = false;
      }

      if (!VRedProperty.CopyTo(temp.VRedProperty))
      {
        tempflag = false;
      }

      return tempflag;
    }

    public override object Clone()
    {
      var temp = new ChipSM16359RGBVExtendProperty();

      if (CopyTo(temp))
      {
        return temp;
      }
      else
      {
        return null;
      }
    }
  }
}
