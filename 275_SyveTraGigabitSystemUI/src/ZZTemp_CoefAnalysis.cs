namespace SyveTra.Correction.CorrectionCoefAnalysis
{
    // TEMPORARY first-layer placeholder: its owner replaces this file with the real class.
    public class CoefAnalysis { }
}
