/*
 * Holds 3D settings (an enable flag, phase control and video mode) as bindable properties, and
 * converts two of them to and from a two-byte form. GetBytes writes byte 0 as 0x32 when phase
 * control is on and byte 1 as the VideoMode value, and FormToByte reads the same layout back.
 * IsEnable3D is not part of the bytes.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ThreeDimensionPer:NotificationObject
    {
        /// <summary>
        /// 是否启用3D
        /// </summary>
        private bool _isEnable3D;
        public bool IsEnable3D
        {
            get { return _isEnable3D; }
            set
            {
                this._isEnable3D = value;
                this.NotifyPropertyChanged("IsEnable3D");
            }
        }

        /// <summary>
        /// 是否启用相位控制
        /// </summary>
        private bool  _phaseControl;
        public bool PhaseControl
        {
            get { return _phaseControl; }
            set
            {
                this. _phaseControl= value;
                this.NotifyPropertyChanged("PhaseControl");
            }
        }

        /// <summary>
        /// 视频模式
        /// </summary>
        private ViderTyp _videoMode= ViderTyp.None ;
        public ViderTyp VideoMode
        {
            get { return _videoMode; }
            set
            {
                _videoMode = value;
                this.NotifyPropertyChanged("VideoMode");
            }
        }

        private int DataLength = 2;
        public byte[] GetBytes()
        {
            byte[] data = new byte[DataLength];

            if (this.PhaseControl==true)
            {
                data[0] = 0x32;
            }

            // Byte 1 is the raw enum value, while FormToByte only recognises 0x08 and 0x18, so any
            // other value comes back as None.
            data[1]= ((byte)VideoMode);

            return data;
        }
        




        public void FormToByte(byte[] data)
        {
            // data needs at least two elements. Any byte 0 other than 0x32 turns phase control
            // off.
            if (data[0] == 0x32)
            {
                this.PhaseControl = true;
            }
            else
            {
                this.PhaseControl = false;
            }

            if (data[1] == 0x08)
            {
                this.VideoMode = ViderTyp.UpAndDown;
            }
            else if (data[1] ==0x18)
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
