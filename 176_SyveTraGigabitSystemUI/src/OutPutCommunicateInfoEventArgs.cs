/*
 * Event data carrying a message and its MessageLevel; Msg starts empty, but the constructor
 * overwrites it with whatever is passed, including null.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class OutPutCommunicateInfoEventArgs : EventArgs
    {
        private string _msg = String.Empty;
        private MessageLevel _msgLevel;

        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public MessageLevel MsgLevel
        {
            get { return _msgLevel; }
            set { _msgLevel = value; }
        }

        public OutPutCommunicateInfoEventArgs(string msg, MessageLevel msgLevel)
        {
            _msg = msg;
            _msgLevel = msgLevel;
        }
    }
}
