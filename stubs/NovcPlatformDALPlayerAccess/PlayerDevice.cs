// Stand-in for the player device access layer: the outside host library through which the
// program reaches the asynchronous player devices (search, connect, sign-in, settings, test
// patterns, FTP transfers). It opens no connection. A device answers only after it has been put
// on line here with PutOnline (a device at loopback, as a test or a demo sets it up); a request
// to any other device fails with NotConnected. Sign-in always refuses.
namespace Novc.Platform.DAL.Player.Access
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using Novc.Platform.DAL.Player.Access.Common;
    using Novc.Platform.DAL.Player.Access.Model;

    public static class PlayerDevice
    {
        /// <summary>Error code of a request to a device that is not connected.</summary>
        public const int NotConnected = 0x2001;

        /// <summary>Error code of a refused sign-in.</summary>
        public const int SignInRefused = 0x2002;

        private class Device
        {
            public string Ip;
            public bool Connected;
            public readonly ConcurrentDictionary<string, object> Replies = new ConcurrentDictionary<string, object>();
            public readonly ConcurrentQueue<KeyValuePair<string, object>> Requests = new ConcurrentQueue<KeyValuePair<string, object>>();
            public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        }

        private static readonly ConcurrentDictionary<string, Device> _devices = new ConcurrentDictionary<string, Device>();

        /// <summary>Raised when a device connects or its connection ends.</summary>
        public static event EventHandler<ConnectEventAgrs> ConnectionChanged;

        /// <summary>Makes a device with this SN answer at this address.</summary>
        public static void PutOnline(string sn, string ip)
        {
            _devices[sn] = new Device { Ip = ip };
        }

        /// <summary>Ends the device's connection and takes it off line.</summary>
        public static void TakeOffline(string sn)
        {
            Device device;
            if (_devices.TryRemove(sn, out device) && device.Connected)
            {
                ConnectionChanged?.Invoke(null, new ConnectEventAgrs { SN = sn, IsConnect = false });
            }
        }

        /// <summary>The reply the device gives to a command (for commands that return data).</summary>
        public static void SetReply(string sn, string command, object reply)
        {
            Device device;
            if (_devices.TryGetValue(sn, out device))
            {
                device.Replies[command] = reply;
            }
        }

        /// <summary>The commands and data the device received, in order.</summary>
        public static IList<KeyValuePair<string, object>> Received(string sn)
        {
            Device device;
            return _devices.TryGetValue(sn, out device)
                ? new List<KeyValuePair<string, object>>(device.Requests)
                : new List<KeyValuePair<string, object>>();
        }

        /// <summary>A file the device received over FTP, or null.</summary>
        public static byte[] ReceivedFile(string sn, string remotePath)
        {
            Device device;
            byte[] data;
            return _devices.TryGetValue(sn, out device) && device.Files.TryGetValue(remotePath, out data) ? data : null;
        }

        /// <summary>Looks for a device at an address; null when none answers.</summary>
        public static SearchResult Search(string ip)
        {
            foreach (KeyValuePair<string, Device> pair in _devices)
            {
                if (pair.Value.Ip == ip)
                {
                    return new SearchResult { Sn = pair.Key, Ip = ip };
                }
            }
            return null;
        }

        /// <summary>Connects to a device on line; ip null takes the device's own address.</summary>
        public static bool Connect(string sn, string ip, int port)
        {
            Device device;
            if (string.IsNullOrEmpty(sn) || !_devices.TryGetValue(sn, out device) || (ip != null && ip != device.Ip))
            {
                return false;
            }
            if (!device.Connected)
            {
                device.Connected = true;
                ConnectionChanged?.Invoke(null, new ConnectEventAgrs { SN = sn, IsConnect = true });
            }
            return true;
        }

        public static bool IsConnected(string sn)
        {
            Device device;
            return sn != null && _devices.TryGetValue(sn, out device) && device.Connected;
        }

        public static void Disconnect(string sn)
        {
            Device device;
            if (sn != null && _devices.TryGetValue(sn, out device) && device.Connected)
            {
                device.Connected = false;
                ConnectionChanged?.Invoke(null, new ConnectEventAgrs { SN = sn, IsConnect = false });
            }
        }

        /// <summary>Sign-in to a device: always refused.</summary>
        public static ResultInfo<object> SignIn(string sn, string username, string password)
        {
            return new ResultInfo<object> { Sn = sn, ErrorCode = SignInRefused, Description = "Sign-in refused" };
        }

        /// <summary>Copies a file to a connected device; the bytes sent, or -1.</summary>
        public static long Upload(string sn, string localFile, string remotePath)
        {
            Device device;
            if (sn == null || !_devices.TryGetValue(sn, out device) || !device.Connected)
            {
                return -1;
            }
            byte[] data = File.ReadAllBytes(localFile);
            device.Files[remotePath] = data;
            device.Requests.Enqueue(new KeyValuePair<string, object>("Upload", remotePath));
            return data.Length;
        }

        /// <summary>Sends a command; a connected device answers with its reply for it.</summary>
        internal static void Send<T>(string sn, string command, object data, Action<ResultInfo<T>> onSuccess, Action<ResultInfo<object>> onError)
        {
            Device device;
            if (sn == null || !_devices.TryGetValue(sn, out device) || !device.Connected)
            {
                onError?.Invoke(new ResultInfo<object> { Sn = sn, ErrorCode = NotConnected, Description = "Device not connected" });
                return;
            }
            device.Requests.Enqueue(new KeyValuePair<string, object>(command, data));
            object reply;
            device.Replies.TryGetValue(command, out reply);
            onSuccess?.Invoke(new ResultInfo<T> { Sn = sn, ErrorCode = 0, t = reply is T ? (T)reply : default(T) });
        }
    }
}
