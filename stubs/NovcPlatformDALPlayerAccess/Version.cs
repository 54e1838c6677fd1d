// Stand-in for the player device access layer (see PlayerDevice.cs): the firmware versions the
// device on line replies.
namespace Novc.Platform.DAL.Player.Access.Version
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class VersionManager
    {
        public void GetFirmwareVersion(string sn, Action<ResultInfo<FirmwareVersionInfo>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetFirmwareVersion", null, onSuccess, onError);
        }
    }

    public class FirmwareVersionInfo
    {
        public string ProductName { get; set; }

        public string RealSN { get; set; }

        public string Mac { get; set; }

        public string FpgaVersion { get; set; }

        public string SystemVersion { get; set; }

        public string TerminalMainVersion { get; set; }
    }
}
