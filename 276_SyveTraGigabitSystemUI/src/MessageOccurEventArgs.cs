using System;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public delegate void MessageOccurEventHandler(object sender, MessageOccurEventArgs e);

    /// <summary>
    /// A message the sender-card presenter wants shown: its text, buttons and icon.
    /// </summary>
    public class MessageOccurEventArgs : EventArgs
    {
        public MessageOccurEventArgs(string message, MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            Message = message;
            Buttons = buttons;
            IconType = iconType;
        }

        public string Message { get; private set; }

        public MessageBoxButtons Buttons { get; private set; }

        public MessageBoxIconType IconType { get; private set; }
    }
}
