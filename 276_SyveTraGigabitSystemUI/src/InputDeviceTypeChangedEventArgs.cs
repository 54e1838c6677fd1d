/*
 * Event data holding one flag that is set at construction and read through IsInputDvi.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;

    public class InputDeviceTypeChangedEventArgs : EventArgs
    {

        public bool IsInputDvi
        {
            get { return _isInputDvi; }
        }

        /// <summary>
        /// The constructor always overwrites this true initializer.
        /// </summary>
        private bool _isInputDvi = true;

        public InputDeviceTypeChangedEventArgs(bool isInputDVI)
        {
            this._isInputDvi = isInputDVI;
        }
    }
}
