/*
 * Routes a sub-pixel screen-printing request to a mode-specific conversion, for both the
 * chessboard and the per-point pattern parameter types. Each public entry casts the incoming
 * object, reads SubpixelLightPointMode from ST_SubPixInfo, and dispatches on it. The mode-1 group
 * (three-light and six-light mode 1, four-light) goes to GetLightMode1Info and the mode-2 group
 * goes to GetLightMode2Info. Any other mode, or a null result, ends in NotSupportedException. The
 * four virtual hooks throw by default, so a subclass must override the ones its modes reach.
 */
using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp
{
    /// <summary>
    /// 亚像素屏体打屏接口
    /// </summary>
    class SubLightModeBase : ILightPointModeIntereface
    {
        public HWDisplaySubPixelParameterChessboard GetRealChessboardScreenInfo(object hWDisplaySubPixelParameter)
        {
            // The argument must be a HWDisplaySubPixelParameterChessboard. Another type makes this
            // cast throw InvalidCastException, and null fails on the ST_SubPixInfo read with
            // NullReferenceException.
            var tempHWdisplayInfo = (HWDisplaySubPixelParameterChessboard)hWDisplaySubPixelParameter;
            SubpixelLightPointMode lightPointMode = tempHWdisplayInfo.ST_SubPixInfo.SubpixelLightPointMode;//亚像素模式

            HWDisplaySubPixelParameterChessboard subpixelParameterPattern = null;
            switch (lightPointMode)
            {
                //亚像素亮点模式1
                case SubpixelLightPointMode.Light_Three_Mode1:
                case SubpixelLightPointMode.Light_Six_Mode1:
                case SubpixelLightPointMode.Light_Four_Mode:
                    subpixelParameterPattern = GetLightMode1Info(tempHWdisplayInfo);
                    break;
                //亚像素亮点模式2
                case SubpixelLightPointMode.Light_Three_Mode2:
                case SubpixelLightPointMode.Light_Six_Mode2:
                    subpixelParameterPattern = GetLightMode2Info(tempHWdisplayInfo);
                    break;
            }
            // Null here means either no case matched or the override returned null; both end in
            // NotSupportedException instead of a null return.
            if (subpixelParameterPattern == null)
            {
                throw new NotSupportedException();
            }
            return subpixelParameterPattern;
        }
        /// <summary>
        /// Same mode grouping and failure rules as GetRealChessboardScreenInfo, for the per-point
        /// pattern type.
        /// </summary>
        public HWDisplaySubPixelParameterPattern GetRealCommonScreenInfo(object hWDisplaySubPixelParameter)
        {
            var tempHWdisplayInfo = (HWDisplaySubPixelParameterPattern)hWDisplaySubPixelParameter;
            SubpixelLightPointMode lightPointMode = tempHWdisplayInfo.ST_SubPixInfo.SubpixelLightPointMode;//亚像素模式

           HWDisplaySubPixelParameterPattern subpixelParameterPattern = null;
            switch (lightPointMode)
            {
                //亚像素亮点模式1
                case SubpixelLightPointMode.Light_Three_Mode1:
                case SubpixelLightPointMode.Light_Six_Mode1:
                case SubpixelLightPointMode.Light_Four_Mode:
                    subpixelParameterPattern = GetLightMode1Info(tempHWdisplayInfo);
                    break;
                //亚像素亮点模式2
                case SubpixelLightPointMode.Light_Three_Mode2:
                case SubpixelLightPointMode.Light_Six_Mode2:
                    subpixelParameterPattern = GetLightMode2Info(tempHWdisplayInfo);
                    break;
            }
            if(subpixelParameterPattern==null)
            {
                throw new NotSupportedException();
            }
            return subpixelParameterPattern;
        }

      /// <summary>
      /// 处理信息
      /// </summary>
      /// <param name="hWDisplaySubPixelParameter"></param>
      /// <returns></returns>
      public virtual HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
      {
         // A subclass that leaves this overload un-overridden makes the matching public entry
         // throw for its modes.
         throw new NotSupportedException();
      }
      public virtual HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
      {
         throw new NotSupportedException();
      }

      public virtual HWDisplaySubPixelParameterPattern GetLightMode2Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
      {
          throw new NotSupportedException();
      }

      public virtual HWDisplaySubPixelParameterChessboard GetLightMode2Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
      {
         throw new NotSupportedException();
      }
       /// <summary>
       /// unknow is pinned to 0xff, apart from R, G and B at 0, 1 and 2.
       /// </summary>
       public enum RGBLighting
       {
           R_Lighting,
           G_Lighting,
           B_Lighting,
           unknow = 0xff
       }
       /// <summary>
       /// Loc1 to Loc4 take values 0 to 3; GetHeroLightPos in SubSixLightModeImpl has offsets only
       /// for Loc1 to Loc3.
       /// </summary>
       public enum Sub_RGGBLightingLoc
       {
           Loc1, Loc2, Loc3, Loc4
       }

    }
 
}
