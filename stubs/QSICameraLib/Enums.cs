namespace QSICameraLib
{
    /// <summary>
    /// CCD readout speed, part of the CCD camera driver stand-in.
    /// </summary>
    public enum ReadoutSpeedEnum
    {
        HighImageQuality = 0,
        FastReadout = 1
    }

    /// <summary>
    /// CCD camera gain, part of the CCD camera driver stand-in.
    /// </summary>
    public enum CameraGainEnum
    {
        CameraGainHigh = 0,
        CameraGainLow = 1,
        CameraGainAuto = 2
    }
}
