/*
 * BaseCoef carries a selected screen area (start point, width and height), the screen parameters
 * and the coefficient list for that area, plus a CoefType2 tag set through its only constructor.
 * Each of the six subclasses has a parameterless constructor that passes its own CoefType2 value,
 * so GetCoefType tells the subclasses apart.
 */
using SyveTra.LctCommon;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// BaseCoef
    /// </summary>
    [System.Serializable]
    public class BaseCoef
    {
        /// <summary>
        /// The field initializer to UnKnown runs first, and this assignment then replaces it, so an
        /// instance built here holds coefType.
        /// </summary>
        public BaseCoef(CoefType2 coefType)
        {
            _coefType = coefType;
        }

        /// <summary>
        /// 屏参数信息
        /// </summary>
        public LedScreenInfo LedScreenInfo;

        /// <summary>
        /// 选中区域在显示屏上的开始点X
        /// </summary>
        public int StartX;

        /// <summary>
        /// 选中区域显示屏上的开始点Y
        /// </summary>
        public int StartY;

        /// <summary>
        /// 选中区域宽
        /// </summary>
        public int Width;

        /// <summary>
        /// 选中区域高
        /// </summary>
        public int Height;

        /// <summary>
        /// 选中区域内系数列表
        /// </summary>
        public List<SelectedAreaCoefs> Coefs;

        public CoefType2 GetCoefType()
        {
            return _coefType;
        }

        /// <summary>
        /// This field is public and writable, so outside code can change what GetCoefType returns.
        /// UnKnown stays only if it is passed in or written later.
        /// </summary>
        public CoefType2 _coefType = CoefType2.UnKnown;
    }

    public class BrightDarkLineFixCoef : BaseCoef
    {
        public BrightDarkLineFixCoef() : base(CoefType2.BrightDarkLineFix) { }
    }

    public class BlueWhiteCorrectionCoef : BaseCoef
    {
        public BlueWhiteCorrectionCoef() : base(CoefType2.BlueWhiteCorrection) { }
    }

    public class LowLumCorrectionCoef : BaseCoef
    {
        public LowLumCorrectionCoef() : base(CoefType2.LowLumCorrection) { }
    }

    public class CommonCorrectionCoef : BaseCoef
    {
        public CommonCorrectionCoef() : base(CoefType2.CommonCorrection) { }
    }

    public class MultiLayerBrightCorrectionCoef : BaseCoef
    {
        public MultiLayerBrightCorrectionCoef() : base(CoefType2.MultiLayerBrightCorrection) { }
    }

    public class DynamicCorrectionCoef : BaseCoef
    {
        public DynamicCorrectionCoef() : base(CoefType2.DynamicCorrection) { }
    }
}
