/*
 * Immutable event data describing a change to one email receiver. It carries the receiver's name
 * and address, plus the form mode that tells whether the entry was added or edited.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class ReceiverChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both strings are stored as passed and may be null, because the constructor does no
        /// validation.
        /// </summary>
        private string _name = null;
        private string _emailAddr = null;

        private FrmDisplayType _displayType = FrmDisplayType.Add;
        public FrmDisplayType DisplayType
        {
            get { return _displayType; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string EmailAddr
        {
            get { return _emailAddr; }
        }

        public ReceiverChangedEventArgs(FrmDisplayType displayType, string name, string emailAddr)
        {
            _displayType = displayType;
            _name = name;
            _emailAddr = emailAddr;
        }
    }
}
