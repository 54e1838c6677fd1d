namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 分量 (written for the build): the LED a bar adjusts. The fine-tuning page names them R, G
    /// and B, the gamut extension page red, green and blue.
    /// </summary>
    public enum RGBComponent
    {
        R = 0,
        G = 1,
        B = 2,
        red = R,
        green = G,
        blue = B,
    }
}
