namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// The callback delegate while the third generation configuration file is completely written.
    /// </summary>
    /// <param name="result">The result of the operation of the third-generation configuration file.</param>
    public delegate void ThirdGenerationCompleteWriteConfigback(ThirdGenerationWriteConfigResult result);
}
