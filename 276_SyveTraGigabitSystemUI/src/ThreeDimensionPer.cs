/*
 * Holds 3D settings as bindable properties, each setter raising a change notification with its
 * property name. It also converts phase control and video mode to and from a two-byte block.
 * GetBytes and FormToByte use the same layout: byte 0 is 0x32 when phase control is on, and byte 1
 * is the video mode. IsEnable3D is not part of the block.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace SyveTra.GigabitSystem.UI
{
    public class ThreeDimensionPer : NotificationObject
    {
        bool _isEnable3D;
        public bool IsEnable3D
        {
            get { return _isEnable3D; }
            set { _isEnable3D = value; this.NotifyPropertyChanged("IsEnable3D"); }
        }

        /// <summary>
        /// 相位控制
        /// </summary>
        bool _phaseControl;
        public bool PhaseControl
        {
            get { return _phaseControl; }
            set { _phaseControl = value; this.NotifyPropertyChanged("PhaseControl"); }
        }


        /// <summary>
        /// 视频模式
        /// </summary>
        ViderTyp _videoMode = ViderTyp.None;
        public ViderTyp VideoMode
        {
            get { return _videoMode; }
            set { _videoMode = value; this.NotifyPropertyChanged("VideoMode"); }
        } 

        /// <summary>
        /// Fixed block length: index 0 holds phase control and index 1 the video mode.
        /// </summary>
        int DataLength = 2;//状态1个字节、视频模式1个字节
        /// <summary>
        /// 信息转为字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes()
        {
            byte[] state = new byte[DataLength];
            if (PhaseControl)
                state[0] = 0x32;

            // The enum value is cast straight to a byte, while FormToByte recognizes only 0x08 and
            // 0x18. So both sides must use the same codes for a mode to survive a round trip.
            state[1] = (byte)VideoMode;

            return state;
        }

        /// <summary>
        /// 字节转为窗体内容
        /// </summary>
        /// <param name="data"></param>
        public void FormToByte(byte[] data)
        {
            // data needs at least two bytes. Any byte other than 0x32 turns phase control off.
            if (data[0] == 0x32)
            {
                PhaseControl = true;
            }
            else
            {
                PhaseControl = false;
            }

            // Any other value, including 0, becomes None.
            if (data[1] == 0x08)
            {
                VideoMode = ViderTyp.UpAndDown;
            }
            else if (data[1] == 0x18)
            {
                VideoMode = ViderTyp.FramePacking;
            }
            else
            {
                VideoMode = ViderTyp.None;
            }
        }
    }
}
