/*
 * Immutable event data reporting a new RGBCIEType; the constructor fixes the value, and the
 * property only reads it.
 */
using System;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class RGBCIETypeChangedEventArgs : EventArgs
    {
        private RGBCIEType _newRGBCIEType;

        public RGBCIEType NewRGBCIEType
        {
            get { return _newRGBCIEType; }
        }

        public RGBCIETypeChangedEventArgs(RGBCIEType newRGBCIEType)
        {
            this._newRGBCIEType = newRGBCIEType;
        }

    }
}
