using System;

namespace QSICameraLib
{
    /// <summary>
    /// Stand-in for the CCD camera driver, a device: no camera is attached. It lists no serial
    /// number, refuses to connect, and every call that needs the camera throws as the driver does
    /// when it is not connected. Frame settings are only kept.
    /// </summary>
    public class CCDCameraClass : CCDCamera
    {
        private const string NotConnected = "No CCD camera is connected.";

        public Array QSISerialNumbers { get; } = new string[0];

        public int QSIDeviceCount
        {
            get { return QSISerialNumbers.Length; }
        }

        public string QSISelectedDevice { get; set; } = "";

        public bool Connected
        {
            get { return false; }
            set
            {
                if (value)
                    throw new InvalidOperationException("No CCD camera with serial number '" + QSISelectedDevice + "' is attached.");
            }
        }

        public string Name
        {
            get { throw new InvalidOperationException(NotConnected); }
        }

        public string SerialNumber
        {
            get { throw new InvalidOperationException(NotConnected); }
        }

        public ReadoutSpeedEnum ReadoutSpeed { get; set; }

        public CameraGainEnum CameraGain { get; set; }

        public bool CanSetCCDTemperature
        {
            get { return false; }
        }

        public double SetCCDTemperature { get; set; }

        public bool CoolerOn { get; set; }

        public short BinX { get; set; } = 1;

        public short BinY { get; set; } = 1;

        public int NumX { get; set; }

        public int NumY { get; set; }

        public short Position
        {
            get { throw new InvalidOperationException(NotConnected); }
            set { throw new InvalidOperationException(NotConnected); }
        }

        public double MinExposureTime
        {
            get { throw new InvalidOperationException(NotConnected); }
        }

        public bool CanAbortExposure
        {
            get { return false; }
        }

        public bool CanStopExposure
        {
            get { return false; }
        }

        public bool ImageReady
        {
            get { return false; }
        }

        public object ImageArray
        {
            get { throw new InvalidOperationException(NotConnected); }
        }

        public void StartExposure(double duration, bool light)
        {
            throw new InvalidOperationException(NotConnected);
        }

        public void StopExposure()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public void AbortExposure()
        {
            throw new InvalidOperationException(NotConnected);
        }
    }
}
