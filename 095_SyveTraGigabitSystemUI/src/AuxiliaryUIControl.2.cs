/*
 * Holds the sizes, edge flags and cached bitmap shared by the project's custom area controls, with
 * no methods of its own. Callers set the input size, the maximum sizes and the two edge flags, and
 * read the minimum sizes, which default to 128x64 for output windows, 64x48 for input cuts and
 * 128x64 for joint areas. Joint areas are capped at 8192x8192 unless a caller changes that. The
 * output bitmap property owns whatever bitmap it holds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    #region AuxiliaryUIControl
    /// <summary>
    /// 项目自定义Control的辅助类
    /// </summary>
    public class AuxiliaryUIControl
    {
        /// <summary>
        /// 输出尺寸的背景图片
        /// </summary>
        private Bitmap _outputBitmap;

        /// <summary>
        /// 输入信号的外面宽高
        /// </summary>
        public Size InputMapSize { get; set; }

        /// <summary>
        /// 输入信号的宽度，是否盖到边界
        /// </summary>
        public bool IsScreenWidthBig { get; set; }

        /// <summary>
        /// 输入信号的高度，是否盖到边界
        /// </summary>
        public bool IsScreenHeightBig { get; set; }

        /// <summary>
        /// 缓存图片
        /// </summary>
        public Bitmap OutputBitmap
        {
            get
            {
                return _outputBitmap;
            }
            // Assigning a new bitmap disposes the one held before, so a caller must not keep
            // drawing with the old bitmap after replacing it. Assigning null disposes the current
            // bitmap and leaves the property empty.
            set
            {
                if (_outputBitmap != null)
                {
                    _outputBitmap.Dispose();
                }
                this._outputBitmap = value;
            }
        }

        /// <summary>
        /// 输出窗口的最小尺寸
        /// 128, 64
        /// </summary>
        private Size _outputMinSize = new Size(128, 64);

        /// <summary>
        /// 输出窗口的最小尺寸
        /// 128, 64
        /// </summary>
        public Size OutputMinSize
        {
            get { return _outputMinSize; }
            set { _outputMinSize = value; }
        }

        /// <summary>
        /// 输出窗口的最大尺寸
        /// </summary>
        public Size OutputMaxSize { get; set; }
        /// <summary>
        /// 输入截取的最小尺寸
        /// 64, 48
        /// </summary>
        private Size _inputCutMinSize = new Size(64, 48);

        /// <summary>
        /// 输入截取的最小尺寸
        /// 64, 48
        /// </summary>
        public Size InputCutMinSize
        {
            // There is no setter, so the input cut minimum always stays at the 64x48 set in the
            // field.
            get { return _inputCutMinSize; }
        }

        /// <summary>
        /// 输入截取的最大尺寸
        /// </summary>
        public Size InputCutMaxSize { get; set; }

        /// <summary>
        /// 带载的最小尺寸
        /// </summary>
        private Size _jointMinSize = new Size(128, 64);

        /// <summary>
        /// 带载的最小尺寸
        /// </summary>
        public Size JointMinSize
        {
            // Also read-only, so the joint minimum stays at 128x64.
            get { return _jointMinSize; }
        }

        /// <summary>
        /// 带载的最大尺寸
        /// </summary>
        private Size _jointMaxSize = new Size(8192, 8192);

        /// <summary>
        /// 带载的最大尺寸
        /// </summary>
        public Size JointMaxSize
        {
            // Unlike the joint minimum, the 8192x8192 joint maximum can be replaced by a caller.
            get { return _jointMaxSize; }
            set { _jointMaxSize = value; }
        }
    }
    #endregion
}
