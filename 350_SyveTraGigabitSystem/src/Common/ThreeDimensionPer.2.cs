/*
 * Holds 3D display settings and raises a change notification on every property set. It converts
 * phase control and video mode to and from a two-byte block; IsEnable3D takes no part in either
 * conversion.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ThreeDimensionPer : NotificationObject
    {
        /// <summary>
        /// Length of the block that GetBytes produces; FormToByte reads the same two indexes.
        /// </summary>
        private int DataLength = 2;
        private bool _isEnable3D = false;
        public bool IsEnable3D
        {
            get
            {
                return _isEnable3D;
            }
            set
            {
                _isEnable3D = value;
                this.NotifyPropertyChanged("IsEnable3D");
            }
        }
        private bool _phaseControl = false;
        public bool PhaseControl
        {
            get
            {
                return _phaseControl;
            }
            set
            {
                _phaseControl = value;
                this.NotifyPropertyChanged("PhaseControl");
            }
        }
        private ViderTyp _videoMode = ViderTyp.None;
         
        public ViderTyp VideoMode
        {
            get
            {
                return _videoMode;
            }
            set
            {
                _videoMode = value;
                this.NotifyPropertyChanged("VideoMode");
            }
        }
        public byte[] GetBytes()
        {
            // A new array starts zeroed, so byte 0 stays 0 unless PhaseControl is on, and byte 1
            // holds the raw enum value.
            byte[] data = new byte[this.DataLength];
            if (this.PhaseControl)
            {
                data[0] = 0x32;
            }
            data[1] = (byte)this.VideoMode;
            return data;
        }
        public void FormToByte(byte[] data)
        {
            // Needs an array of at least two bytes. Both property setters raise their
            // notifications on every call, even when the values do not change.
            if (data[0] == 0x32)
            {
                this.PhaseControl = true;
            }
            else
            {
                this.PhaseControl = false;
            }
            // Only 0x08 and 0x18 are recognised, and any other byte maps to None.
            if (data[1] == 0x08)
            {
                this.VideoMode = ViderTyp.UpAndDown;
            }
            else if (data[1] == 0x18)
            {
                this.VideoMode = ViderTyp.FramePacking;
            }
            else
            {
                this.VideoMode = ViderTyp.None;
            }
        }
    }
}
