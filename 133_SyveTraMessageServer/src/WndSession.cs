/*
 * Pairs a window handle and window name, both fixed at construction, with a client name and an
 * error counter that callers can read and overwrite at any time.
 */
using System;
using Nova.Message.Common;

namespace SyveTra.Message.Server
{
    public class WndSession
    {
        private IntPtr _wndHandle;
        private string _wndName;
        public IntPtr WndHandle { get { return _wndHandle; } }
        public string WndName { get { return _wndName; } }

        /// <summary>
        /// Starts at zero; nothing here increments or resets it, so all counting is left to the
        /// caller.
        /// </summary>
        private int _errCounter = 0;
        public int ErrCounter
        {
            get { return _errCounter; }
            set { _errCounter = value; }
        }

        private string _clientName;
        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }


        /// <summary>
        /// If the caller passes no client name, it is stored as an empty string.
        /// </summary>
        public WndSession(IntPtr wndHandle, string wndName, string clientName = "")
        {
            _wndHandle = wndHandle;
            _wndName = wndName;
            _clientName = clientName;
        }
    }
}
