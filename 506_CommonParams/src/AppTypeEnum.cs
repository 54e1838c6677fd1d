namespace Common.Params
{
    /// <summary>
    /// Which program of the suite runs. The standard program keeps the default value 0;
    /// Lty_CreativePixels switches the data folders to the CreativePixels root
    /// (Nova.DMLayer.Common.ApplicationConstants).
    /// </summary>
    public enum AppTypeEnum
    {
        Lty_CreativePixels = 1
    }
}
