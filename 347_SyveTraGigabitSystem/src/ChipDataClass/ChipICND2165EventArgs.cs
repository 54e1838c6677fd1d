/*
 * Event data holding a message and its parameter items, as raised by ChipCoreICND2169.SendMessage.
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

        public object[] Items { get; }

        public string Message { get; }
    }
}
