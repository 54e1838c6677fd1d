/*
 * Holds sizing limits and state shared by the UI's editing controls: minimum and maximum sizes for
 * output windows, input crops and joint areas, flags for an oversized screen, and the current
 * output bitmap. It has only plain properties with defaults, and nothing here checks or enforces
 * the limits.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.Drawing;

    public class AuxiliaryUIControl
    {
       /// <summary>
        /// 备份用的源画面尺寸
       /// </summary>
        public Size InputMapSize
        {
            get;
            set;
        }

        public bool IsScreenWidthBig
        {
            get;
            set;
        }

        public bool IsScreenHeightBig
        {
            get;
            set;
        }

        /// <summary>
        /// Owned by this object: the setter disposes the previous bitmap before storing the new
        /// one, so callers must not keep using a bitmap after replacing it.
        /// </summary>
        private Bitmap _outputBitmap;
        public Bitmap OutputBitmap
        {
            get
            {
                return _outputBitmap;
            }
            set
            {
                if (_outputBitmap != null)
                {
                    _outputBitmap.Dispose();
                }
                _outputBitmap = value;
            }
        }

        private Size _outputMinSize = new Size(128, 64);
        /// <summary>
        /// 输出窗口最小尺寸
        /// </summary>
        public Size OutputMinSize
        {
            get
            {
                return this._outputMinSize;
            }
            set
            {
                this._outputMinSize = value;
            }
        }

        public Size OutputMaxSize
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, with no setter, so 64x48 is fixed for every instance.
        /// </summary>
        private Size _inputCutMinSize = new Size(64, 48);
        /// <summary>
        /// 输入视频/输入视频截取框最小尺寸
        /// </summary>
        public Size InputCutMinSize
        {
            get
            {
                return this._inputCutMinSize;
            }
        }
        
        public Size InputCutMaxSize
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only default of 128x64; unlike the joint maximum, it cannot be changed.
        /// </summary>
        private Size _jointMinSize = new Size(128, 64);
        /// <summary>
        /// 拼接区域最小尺寸
        /// </summary>
        public Size JointMinSize
        {
            get
            {
                return this._jointMinSize;
            }
        }

        private Size _jointMaxSize = new Size(8192, 8192);
        /// <summary>
        /// 拼接区域最大尺寸
        /// </summary>
        public Size JointMaxSize
        {
            get
            {
                return this._jointMaxSize;
            }
            set
            {
                this._jointMaxSize = value;
            }
        }
    }
}
