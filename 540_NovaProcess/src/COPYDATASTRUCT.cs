using System;
using System.Runtime.InteropServices;

namespace Nova.Process
{
    /// <summary>
    /// WM_COPYDATA 消息携带的数据块。
    /// dwData carries the sender's window handle, lpData the text and cbData its length in bytes
    /// with the terminating zero; the receiver reads it back with Message.GetLParam(typeof(COPYDATASTRUCT)).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
