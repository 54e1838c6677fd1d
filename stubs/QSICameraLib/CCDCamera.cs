namespace QSICameraLib
{
    /// <summary>
    /// Stand-in for the CCD camera driver's camera object, a device: the calls the program makes.
    /// </summary>
    public interface CCDCamera
    {
        System.Array QSISerialNumbers { get; }
        int QSIDeviceCount { get; }
        string QSISelectedDevice { get; set; }
        bool Connected { get; set; }
        string Name { get; }
        string SerialNumber { get; }
        ReadoutSpeedEnum ReadoutSpeed { get; set; }
        CameraGainEnum CameraGain { get; set; }
        bool CanSetCCDTemperature { get; }
        double SetCCDTemperature { get; set; }
        bool CoolerOn { get; set; }
        short BinX { get; set; }
        short BinY { get; set; }
        int NumX { get; set; }
        int NumY { get; set; }
        short Position { get; set; }
        double MinExposureTime { get; }
        bool CanAbortExposure { get; }
        bool CanStopExposure { get; }
        bool ImageReady { get; }
        object ImageArray { get; }
        void StartExposure(double duration, bool light);
        void StopExposure();
        void AbortExposure();
    }
}
