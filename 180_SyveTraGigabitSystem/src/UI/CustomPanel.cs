/*
 * A Panel subclass that declares Win32 paint interop (the PAINTSTRUCT and RECT layouts and the
 * user32 BeginPaint and EndPaint imports), two message IDs and an erasure flag. Its WndProc hands
 * each message to Panel unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class CustomPanel : Panel
    {
        /// <summary>
        /// Win32 erase-background message ID.
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;
        /// <summary>
        /// Sequential layout matching the Win32 PAINTSTRUCT, with its 32 reserved bytes marshalled
        /// inline by value.
        /// </summary>
        internal struct PAINTSTRUCT
        {
            internal Int32 hdc;
            internal Int32 fErase;
            internal RECT rcPaint;
            internal Int32 fRestore;
            internal Int32 fIncUpdate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal Byte[] rgbReserved;
        }

        internal struct RECT
        {
            internal Int32 Left;
            internal Int32 Top;
            internal Int32 Right;
            internal Int32 Bottom;
        }

        [DllImport("user32.dll")]
        internal static extern Int32 BeginPaint(Int32 hwnd, ref PAINTSTRUCT lpPaint);
        [DllImport("user32.dll")]
        internal static extern Int32 EndPaint(Int32 hwnd, ref PAINTSTRUCT lpPaint);

        ///<summary>窗管消息ID,此参数目前参考</summary>
        internal static int WM_PAINT = 0x000F;
        ///<summary>标示这个控件是否启用下面的消除屏幕</summary>
        public bool IsEnableErasure = false;
        public CustomPanel() { }

        /// <summary>
        /// Forwards every message to Panel without inspecting it.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
             base.WndProc(ref m);
        }
    }  
}
