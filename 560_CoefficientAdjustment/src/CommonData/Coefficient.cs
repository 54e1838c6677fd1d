using System;

namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 调节系数 (written for the build: the tree does not hold the coefficient adjustment
    /// library). A 3x3 adjustment relative to a batch's own coefficients: for each primary the
    /// share of the batch's red, green and blue drives it uses, in AdjustCoefficient.Unit (Unit
    /// on the diagonal and 0 elsewhere leaves the batch unchanged).
    /// </summary>
    [Serializable]
    public struct Coefficient
    {
        public int redRCoef;
        public int redGCoef;
        public int redBCoef;
        public int greenRCoef;
        public int greenGCoef;
        public int greenBCoef;
        public int blueRCoef;
        public int blueGCoef;
        public int blueBCoef;
    }
}
