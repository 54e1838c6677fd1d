using System;
using System.Runtime.InteropServices;

namespace Commom.Helper
{
    /// <summary>
    /// After killed processes: moves the mouse (WM_MOUSEMOVE) over the tray's icon bars so the
    /// icons of processes that are gone are removed.
    /// </summary>
    public static class KillProcessHelper
    {
        private const int WM_MOUSEMOVE = 0x0200;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT { public int Left, Top, Right, Bottom; }

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);
        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, out RECT rect);
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>The task bar's notification area.</summary>
        public static void RefreshTrayIcon()
        {
            IntPtr wnd = FindWindow("Shell_TrayWnd", null);
            foreach (string className in new[] { "TrayNotifyWnd", "SysPager", "ToolbarWindow32" })
            {
                wnd = FindWindowEx(wnd, IntPtr.Zero, className, null);
            }
            MoveMouseOver(wnd);
        }

        /// <summary>The notification area's overflow window.</summary>
        public static void RefreshNotifyIcon()
        {
            MoveMouseOver(FindWindowEx(FindWindow("NotifyIconOverflowWindow", null), IntPtr.Zero, "ToolbarWindow32", null));
        }

        private static void MoveMouseOver(IntPtr wnd)
        {
            RECT rect;
            if (wnd == IntPtr.Zero || !GetClientRect(wnd, out rect))
            {
                return;
            }
            for (int x = 0; x < rect.Right; x += 5)
            {
                for (int y = 0; y < rect.Bottom; y += 5)
                {
                    SendMessage(wnd, WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) + x));
                }
            }
        }
    }
}
