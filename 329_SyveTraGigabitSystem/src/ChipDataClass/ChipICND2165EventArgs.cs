/*
 * Carries a message string and the extra objects passed after it to the constructor; both are
 * readable outside but set only here.
 */
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2165EventArgs : EventArgs
    {
        public ChipICND2165EventArgs(string msg, params object[] items)
        {
            Message = msg;
            Items = items;
        }

        public object[] Items
        {
            get;
            private set;
        }

        public string Message
        {
            get;
            private set;
        }
    }
}
