using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Makes a cursor from a bitmap with the hotspot (the click point) at the given pixel, as the
    /// screen pages' brush and wiring cursors.
    /// </summary>
    internal static class CursorGenerator
    {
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
        /// Where user32 is missing (Mono) the page keeps the default cursor.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
        {
            IconInfo info = new IconInfo();
            try
            {
                GetIconInfo(bmp.GetHicon(), ref info);
                info.fIcon = false;
                info.xHotspot = xHotSpot;
                info.yHotspot = yHotSpot;
                return new Cursor(CreateIconIndirect(ref info));
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return Cursors.Default;
            }
        }
    }
}
