/*
 * Describes one piece of correction data to upload: a region given by a start point and size, the
 * screen it belongs to, the per-area coefficient lists, and a coefficient type fixed by the
 * constructor. The upload classes read the type through GetCoefType and take the display and comm
 * port from LedScreenInfo. Each subclass only chooses its type.
 */
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;
using SyveTra.GigabitSystem.UI;
using System.Collections.Generic;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.BrightnessManager;
using SyveTra.GigabitSystem.BrightnessManager.Correction;
using Nova.Lct.Framework.Common.Other.Iterator;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class BaseCoef
    {
        public LedScreenInfo LedScreenInfo;
        public int StartX;
        public int StartY;
        public int Width;
        public int Height;
        public List<SelectedAreaCoefs> Coefs;
        /// <summary>
        /// Set by the constructor and only readable from outside through GetCoefType, because the
        /// field is protected.
        /// </summary>
        protected CoefType2 _coefType = CoefType2.UnKnown;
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
        public BlueWhiteCorrectionCoef() : base(CoefType2.BlueWhiteCorrection)
        {
        }
    }
    public class LowLumCorrectionCoef : BaseCoef
    {
        public LowLumCorrectionCoef() : base(CoefType2.LowLumCorrection)
        {
        }
    }
    public class CommonCorrectionCoef : BaseCoef
    {
        public CommonCorrectionCoef() : base(CoefType2.CommonCorrection)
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
