/*
 * Keeps an event code and two native pointers together in one mutable object, filled by the
 * constructor and changeable through read-write properties.
 */
using System;

namespace Nova.Correct.CameraInterface
{
    public class InContext
    {
        private uint    _inEvent;
        private IntPtr  _inRef;
        private IntPtr  _inContext;

        /// <summary>
        /// Stores the three arguments as given, without checking either pointer against
        /// IntPtr.Zero.
        /// </summary>
        public InContext(uint inEvent, IntPtr inRef, IntPtr inContext)
        {
            _inEvent    = inEvent;
            _inRef      = inRef;
            _inContext  = inContext;

        }

        public uint InEvent
        {
            get { return _inEvent; }
            set { _inEvent = value; }
        }

        public IntPtr InRef
        {
            get { return _inRef; }
            set { _inRef = value; }
        }

        /// <summary>
        /// Reads and replaces the pointer taken from the constructor's third argument.
        /// </summary>
        public IntPtr inContext
        {
            get { return _inContext; }
            set { _inContext = value; }
        }
    }
}
