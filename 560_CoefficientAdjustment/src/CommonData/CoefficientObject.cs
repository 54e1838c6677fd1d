using System;

namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 效果自动优化匹配 (written for the build): the state of the visual test series that
    /// AdjustCoefficient.EstimateMicroAdjustCoefficient starts and CalculateMicroAdjustCoefficient
    /// advances. Each test shows one primary (color) with the forecast coefficients; the
    /// operator's answer (checkFlag true: not satisfied) moves that primary's column between the
    /// fine-tuned and the white-priority coefficients. coefFlag marks the end; coefficient then
    /// holds the result and whitePriorityCoef the white-priority coefficients.
    /// </summary>
    [Serializable]
    public class CoefficientObject
    {
        public Coefficient coefficient;
        public Coefficient whitePriorityCoef;
        public Coefficient forecastCoef;
        public int nCurrentTestNumber;
        public int nTotalTest;
        public LEDColor color;
        public bool checkFlag;
        public bool coefFlag;

        /// <summary>The fine-tuned coefficients the series starts from.</summary>
        internal Coefficient baseCoef;

        /// <summary>Per primary, the searched share (0..1) of the way to the white-priority column.</summary>
        internal double[] low = new double[3];
        internal double[] high = { 1, 1, 1 };
        internal double[] proposed = new double[3];
    }
}
