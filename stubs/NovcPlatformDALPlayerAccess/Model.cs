// Stand-in for the player device access layer (see PlayerDevice.cs): search and connection events.
namespace Novc.Platform.DAL.Player.Access.Model
{
    using System;

    public class ConnectEventAgrs : EventArgs
    {
        public string SN { get; set; }

        public bool IsConnect { get; set; }
    }

    public class SearchEventArgs : EventArgs
    {
        public SearchResult Result { get; set; }
    }

    public class SearchResult
    {
        public string Sn { get; set; }

        public string Ip { get; set; }

        /// <summary>The screen size the device reports (read by 276's DataExportor).</summary>
        public int ScreenWidth { get; set; }

        public int ScreenHeight { get; set; }

        /// <summary>The device's system-settings FTP port and its platform name (read by 049's login dialog).</summary>
        public int SyssetFtpPort { get; set; }

        public string platform { get; set; }
    }

    public enum LoginType
    {
        Local,
        DeviceLogin
    }
}
