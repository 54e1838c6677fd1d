// Stand-in for the player device access layer: the outside host library through which the
// program reaches the asynchronous player devices (search, connect, sign-in, settings, test
// patterns, FTP transfers). It opens no connection, so no device answers: a search finds none,
// a connect fails, every request fails with NotConnected and sign-in always refuses.
namespace Novc.Platform.DAL.Player.Access
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.Model;

    public static class PlayerDevice
    {
        /// <summary>Error code of a request to a device that is not connected.</summary>
        public const int NotConnected = 0x2001;

        /// <summary>Error code of a refused sign-in.</summary>
        public const int SignInRefused = 0x2002;

        /// <summary>Raised when a device connects or its connection ends (never, here).</summary>
        public static event EventHandler<ConnectEventAgrs> ConnectionChanged;

        /// <summary>Looks for a device at an address; null when none answers.</summary>
        public static SearchResult Search(string ip)
        {
            return null;
        }

        /// <summary>Connects to a device; ip null takes the device's own address.</summary>
        public static bool Connect(string sn, string ip, int port)
        {
            return false;
        }

        public static bool IsConnected(string sn)
        {
            return false;
        }

        public static void Disconnect(string sn)
        {
        }

        /// <summary>Sign-in to a device: always refused.</summary>
        public static ResultInfo<object> SignIn(string sn, string username, string password)
        {
            return new ResultInfo<object> { Sn = sn, ErrorCode = SignInRefused, Description = "Sign-in refused" };
        }

        /// <summary>Copies a file to a connected device; the bytes sent, or -1.</summary>
        public static long Upload(string sn, string localFile, string remotePath)
        {
            return -1;
        }

        /// <summary>Sends a command; with no device connected it fails with NotConnected.</summary>
        internal static void Send<T>(string sn, string command, object data, Action<ResultInfo<T>> onSuccess, Action<ResultInfo<object>> onError)
        {
            onError?.Invoke(new ResultInfo<object> { Sn = sn, ErrorCode = NotConnected, Description = "Device not connected" });
        }
    }
}
