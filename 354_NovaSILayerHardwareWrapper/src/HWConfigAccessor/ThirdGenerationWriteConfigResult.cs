namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// The result of the operation of the third-generation configuration file.
    /// </summary>
    public enum ThirdGenerationWriteConfigResult
    {
        /// <summary>
        /// The delivery is successful.
        /// </summary>
        Succeed = 0,

        /// <summary>
        /// Write a configuration file failure.
        /// </summary>
        WriteFileError,

        /// <summary>
        /// Communication error.
        /// </summary>
        CommunicateError,
    }
}
