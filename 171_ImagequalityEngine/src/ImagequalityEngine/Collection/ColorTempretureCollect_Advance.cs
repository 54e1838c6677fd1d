/*
 * Adds nothing to ColorTempretureCollect: it declares a subclass whose only member, a
 * parameterless constructor, just calls the base constructor, so all behaviour comes from the base
 * class.
 */
using Common.ImageQuality.CommonData;
using Newtonsoft.Json;
using ImageQuality;
using CA410;
using ProtocalLibComomon;
using Nova.DMLayer.Common;
using Commom.Helper;
using Nova.DMLayer.Object;
using static Nova.DMLayer.Common.ApplicationConstants;
using Common.ImageQuality.Enum;
using System.Windows.Media.Media3D;

namespace ImageQualityEngine.Collection
{
  public class ColorTempretureCollect_Advance : ColorTempretureCollect
  {
    public ColorTempretureCollect_Advance()
      : base()
    {
    }
  }
}
