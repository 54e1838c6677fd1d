using System;
using System.Text;
using System.Runtime.InteropServices;
using Nova.Process;

namespace Nova.Runtime.InteropServices
{
    /// <summary>
    /// 窗口消息接口：finds windows by title and sends text to them as WM_COPYDATA. The message
    /// id travels in wParam, the sender's window handle in COPYDATASTRUCT.dwData.
    /// </summary>
    public class APIMessage
    {
        public const int WM_COPYDATA = 0x004A;

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindowNative(string lpClassName, string lpWindowName);

        [DllImport("User32.dll", EntryPoint = "IsWindow")]
        private static extern int IsWindowNative(int hWnd);

        /// <summary>
        /// The window titled lpWindowName; 0 when there is none, as on a system without user32
        /// (Mono), where no window can be reached by title.
        /// </summary>
        public static int FindWindow(string lpClassName, string lpWindowName)
        {
            try
            {
                return FindWindowNative(lpClassName, lpWindowName);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return 0;
            }
        }

        public static int IsWindow(int hWnd)
        {
            try
            {
                return IsWindowNative(hWnd);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return 0;
            }
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Sends data to the window titled desWndName.
        /// </summary>
        /// <returns>the window's answer; 0 when no window has that title</returns>
        public static int SendMessage(IntPtr srcWndHandle, string desWndName, int msgId, string data, ref COPYDATASTRUCT cds)
        {
            int desWnd = FindWindow(null, desWndName);
            if (desWnd == 0)
            {
                return 0;
            }
            return SendMessage(srcWndHandle, (IntPtr)desWnd, msgId, data, ref cds);
        }

        /// <summary>
        /// Sends data to the window desWndHandle.
        /// </summary>
        /// <returns>the window's answer</returns>
        public static int SendMessage(IntPtr srcWndHandle, IntPtr desWndHandle, int msgId, string data, ref COPYDATASTRUCT cds)
        {
            FillCopyData(srcWndHandle, data, ref cds);
            return SendMessage(desWndHandle, WM_COPYDATA, msgId, ref cds);
        }

        /// <summary>
        /// lpData is passed as ANSI text with its terminating zero, so cbData counts those bytes.
        /// </summary>
        private static void FillCopyData(IntPtr srcWndHandle, string data, ref COPYDATASTRUCT cds)
        {
            if (data == null)
            {
                data = "";
            }
            cds.dwData = srcWndHandle;
            cds.lpData = data;
            cds.cbData = Encoding.Default.GetByteCount(data) + 1;
        }
    }
}
