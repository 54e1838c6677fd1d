using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 用图片作光标：把位图做成指定热点的光标，设给控件。
    /// </summary>
    public class CursorHelper
    {
        private static readonly Lazy<CursorHelper> _lazy = new Lazy<CursorHelper>(() => new CursorHelper());
        public static CursorHelper Instance { get { return _lazy.Value; } }

        [StructLayout(LayoutKind.Sequential)]
        private struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        /// <summary>
        /// 设置控件的光标
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="bmp">光标图片</param>
        /// <param name="hotSpot">热点（图片中的点击位置）</param>
        /// <returns>光标做成并设给控件时为true</returns>
        public bool SetCursor(System.Windows.Forms.Control control, Bitmap bmp, Point hotSpot)
        {
            if (control == null || bmp == null)
            {
                return false;
            }
            try
            {
                IconInfo info = new IconInfo();
                GetIconInfo(bmp.GetHicon(), ref info);
                info.fIcon = false;
                info.xHotspot = hotSpot.X;
                info.yHotspot = hotSpot.Y;
                control.Cursor = new Cursor(CreateIconIndirect(ref info));
                return true;
            }
            catch (Exception)
            {
                // No user32 (or no icon handle): the control keeps its cursor.
                return false;
            }
        }
    }
}
