/*
 * Derives a Panel that declares paint-related message constants, a public erase flag, and user32
 * BeginPaint/EndPaint bindings with their native structure layouts. Its window procedure passes
 * every message to the base Panel unchanged.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义的Panel
    /// </summary>
    public class CustomPanel : Panel
    {
        /// <summary>
        /// WM_PAINT参数
        /// </summary>
        internal static int WM_PAINT = 0x000F;

        /// <summary>
        /// 是否开启ERASE
        /// </summary>
        public bool IsEnableErasure = false;

        //重绘背景
        private const int WM_ERASEBKGND = 20;
        [DllImport("user32.dll", EntryPoint = "BeginPaint")]
        internal static extern int BeginPaint(int hwnd, ref PAINTSTRUCT lpPaint);
        [DllImport("user32.dll", EntryPoint = "EndPaint")]
        internal static extern int EndPaint(int hwnd, ref PAINTSTRUCT lpPaint);

        internal struct RECT
        {
            internal int Left;
            internal int Top;
            internal int Right;
            internal int Bottom;
        }
        /// <summary>
        /// The fields mirror the Win32 paint structure in declaration order, including the fixed
        /// 32-byte reserved array, so the marshaled layout matches what BeginPaint fills in.
        /// </summary>
        internal struct PAINTSTRUCT
        {
            internal int hdc;
            internal int fErase;

            internal RECT rcPaint;
            internal int fRestore;
            internal int fIncUpdate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] rgbReserved;
        }
        /// <summary>
        /// Nothing here checks WM_PAINT, WM_ERASEBKGND or IsEnableErasure.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }
    }

}
