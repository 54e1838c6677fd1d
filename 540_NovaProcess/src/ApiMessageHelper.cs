using System;
using System.Runtime.InteropServices;

namespace Nova.Process
{
    /// <summary>
    /// 操作系统消息辅助方法
    /// </summary>
    public static class ApiMessageHelper
    {
        [DllImport("user32.dll", EntryPoint = "SendMessageTimeout", SetLastError = true)]
        private static extern IntPtr SendMessageTimeoutNative(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam,
                                                              uint fuFlags, uint uTimeout, out IntPtr lpdwResult);

        /// <summary>
        /// Sends a message and waits at most uTimeout milliseconds for the window to handle it.
        /// fuFlags is any SMTO_* flag enumeration (its value is passed on as is). Returns zero when
        /// the call failed or timed out; lpdwResult receives the window's answer.
        /// </summary>
        public static IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam,
                                                Enum fuFlags, uint uTimeout, out IntPtr lpdwResult)
        {
            return SendMessageTimeoutNative(hWnd, Msg, wParam, lParam, Convert.ToUInt32(fuFlags), uTimeout, out lpdwResult);
        }
    }
}
