using System;

namespace CA410
{
    /// <summary>
    /// Stand-in for the CA-410 colour probe library, a device ("light gun"): the probe the
    /// image-quality engine measures through. No probe is attached here: none is connected,
    /// connecting is refused and every reading fails.
    /// </summary>
    public class LightGunCommon
    {
        public static LightGunCommon Instance { get; } = new LightGunCommon();

        /// <summary>
        /// The probe the engine reads from.
        /// </summary>
        public ILightGunCommand LightGunCommand { get; set; } = new CA410LightGun();

        /// <summary>
        /// Sets the probe's sync frequency; false when no probe takes it.
        /// </summary>
        public bool SwitchHz(float hz)
        {
            var gun = LightGunCommand as ILingtGunable;
            return gun != null && gun.IsConnected;
        }
    }

    /// <summary>
    /// A probe reading: x, y and luminance of what the screen shows.
    /// </summary>
    public interface ILightGunCommand
    {
        bool Read(out Tuple<double, double, double> data);
    }

    /// <summary>
    /// A probe that can be connected.
    /// </summary>
    public interface ILingtGunable
    {
        bool IsConnected { get; }

        bool Connect();
    }

    /// <summary>
    /// Stand-in for the CA-410 probe: none attached, connecting is refused, reads fail.
    /// </summary>
    public class CA410LightGun : ILightGunCommand, ILingtGunable
    {
        public bool IsConnected { get { return false; } }

        public bool Connect()
        {
            return false;
        }

        public bool Read(out Tuple<double, double, double> data)
        {
            data = null;
            return false;
        }
    }
}
