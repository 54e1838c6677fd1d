using System.ComponentModel;
using System.Windows.Forms;

namespace Nova.Control.ColorGamut
{
    /// <summary>
    /// 双缓冲的PictureBox：色域图拖动和十字光标重绘时不闪烁
    /// </summary>
    public class PictureBox_doubleBuffer : PictureBox
    {
        public PictureBox_doubleBuffer()
        {
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        public PictureBox_doubleBuffer(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
