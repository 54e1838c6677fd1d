namespace TBSGamma
{
    /// <summary>
    /// The video sources that the high-bit-depth gamma tables are built for.
    /// </summary>
    public enum GammaSource
    {
        EightBitVideoSource,
        TenBitVideo,
        TenBitHDR,
    }
}
