/*
 * Defines the coefficient records that the upload classes consume. The base record holds a
 * correction type fixed at construction, the target screen, a rectangle made of StartX, StartY,
 * Width and Height, and a list of per-area coefficient blocks. Each subclass only passes its own
 * CoefType2 value to the base constructor, so the type that GetCoefType returns depends on which
 * class was created.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class BaseCoef
    {
        /// <summary>
        /// Set once by the constructor and read back only through GetCoefType, which the composite
        /// uploader uses to choose the upload implementation.
        /// </summary>
        protected CoefType2 _coefType;
        public LedScreenInfo LedScreenInfo;
        public int StartX;
        public int StartY;
        public int Width;
        public int Height;
        /// <summary>
        /// Upload reads the first entry's ScanBdInfo in broadcast mode, so a broadcast upload needs
        /// at least one entry here.
        /// </summary>
        public List<SelectedAreaCoefs> Coefs;

        public BaseCoef(CoefType2 coefType)
        {
            _coefType = coefType;
        }

        public CoefType2 GetCoefType()
        {
            return _coefType;
        }
    }

    public class BrightDarkLineFixCoef : BaseCoef
    {
        public BrightDarkLineFixCoef() : base(CoefType2.BrightDarkLineFix)
        {
        }
    }

    public class BlueWhiteCorrectionCoef : BaseCoef
    {
        public BlueWhiteCorrectionCoef()
            : base(CoefType2.BlueWhiteCorrection)
        { }
    }

    public class LowLumCorrectionCoef : BaseCoef
    {
        public LowLumCorrectionCoef()
            : base(CoefType2.LowLumCorrection)
        { }
    }

    /// <summary>
    /// use to describe CommonCorrectionCoef which no need to correct
    /// </summary>
    public class CommonCorrectionCoef : BaseCoef
    {
        public CommonCorrectionCoef()
            : base(CoefType2.CommonCorrection)
        {
        }
    }

    public class MultiLayerBrightCorrectionCoef : BaseCoef
    {
        public MultiLayerBrightCorrectionCoef() : base(CoefType2.MultiLayerBrightCorrection)
        {
        }
    }
}
