/*
 * Event data that asks a handler to show a message box with the given text, title, buttons and
 * icon type, all fixed by the constructor.
 */
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{

    public class VMShowDialogMessageBoxEventArgs : EventArgs
    {
        private string _strMsg = "";
        private string _strTitle = "";
        private MessageBoxButtons _msgButton;
        private MessageBoxIconType _msgType;
        /// <summary>
        /// Writable and set to OK by default, so a handler can store the user's answer for the
        /// raising code to read after the event returns; if no handler sets it, it stays OK.
        /// </summary>
        private DialogResult _dialogRes=DialogResult.OK;
        public string StrMsg { get { return _strMsg; } }
        public string StrTitle { get { return _strTitle; } }
        public MessageBoxButtons MsgButton { get { return _msgButton; } }
        public MessageBoxIconType MsgType { get { return _msgType; } }

        public DialogResult DialogRes
        {
            set { _dialogRes = value; }
            get { return _dialogRes; }
        }
        public VMShowDialogMessageBoxEventArgs(string strMsg, string strTitle, MessageBoxButtons msgButton, MessageBoxIconType msgType)
        {
            this._strMsg = strMsg;
            this._strTitle = strTitle;
            this._msgButton = msgButton;
            this._msgType = msgType;
        }
    }
}
