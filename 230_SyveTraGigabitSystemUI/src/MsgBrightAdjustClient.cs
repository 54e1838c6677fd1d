using System;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 与亮度调节软件(定时调节/自动调节)的窗口消息客户端：按窗口名找到对方的消息窗口，以WM_COPYDATA发送请求，
    /// 对方的返回值非0为成功。Windows 消息(user32)，在Mono下找不到对方窗口。
    /// PLACEHOLDER: 消息号(wParam)不为树中所知，MSG_REGIST/MSG_UNREGIST/MSG_PAUSE 为占位值。
    /// </summary>
    public class MsgBrightAdjustClient
    {
        private const int WM_COPYDATA = 0x004A;
        private const int SMTO_ABORTIFHUNG = 0x0002;
        private const int MSG_REGIST = 1;
        private const int MSG_UNREGIST = 2;
        private const int MSG_PAUSE = 3;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageTimeout(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam,
            int flags, uint timeout, out IntPtr result);

        /// <summary>
        /// 等待对方应答的超时(ms)
        /// </summary>
        private uint _timeout;
        /// <summary>
        /// 已注册的对方消息窗口
        /// </summary>
        private IntPtr _receiverWnd = IntPtr.Zero;
        private bool _isInitialized = false;

        public MsgBrightAdjustClient(uint timeout)
        {
            _timeout = timeout;
        }

        public void Initalize()
        {
            _isInitialized = true;
        }

        public void Terminate()
        {
            _isInitialized = false;
            _receiverWnd = IntPtr.Zero;
        }

        /// <summary>
        /// 找到名为formName的窗口并向它注册
        /// </summary>
        public MessageResult Regist(string formName)
        {
            IntPtr wnd = IntPtr.Zero;
            try
            {
                wnd = FindWindow(null, formName);
            }
            catch (Exception)
            {
            }
            if (!_isInitialized || wnd == IntPtr.Zero)
            {
                return MessageResult.NotFoundReceiver;
            }
            _receiverWnd = wnd;
            return Send(MSG_REGIST, AppDomain.CurrentDomain.FriendlyName);
        }

        public MessageResult Unregist()
        {
            MessageResult res = Send(MSG_UNREGIST, AppDomain.CurrentDomain.FriendlyName);
            _receiverWnd = IntPtr.Zero;
            return res;
        }

        /// <summary>
        /// 请求暂停一个显示屏的定时调节和自动调节
        /// </summary>
        public MessageResult PauseSchedualAndAutoAdjust(MessageBaseInfo info)
        {
            return Send(MSG_PAUSE, info.PortNameOrSupperDisplayStr + "," + info.Index);
        }

        private MessageResult Send(int msgId, string data)
        {
            if (!_isInitialized || _receiverWnd == IntPtr.Zero)
            {
                return MessageResult.NotFoundReceiver;
            }
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            cds.lpData = data;
            cds.cbData = System.Text.Encoding.Default.GetByteCount(data) + 1;
            IntPtr result;
            try
            {
                if (SendMessageTimeout(_receiverWnd, WM_COPYDATA, (IntPtr)msgId, ref cds, SMTO_ABORTIFHUNG, _timeout, out result) == IntPtr.Zero)
                {
                    return MessageResult.Failed;
                }
            }
            catch (Exception)
            {
                return MessageResult.Failed;
            }
            return result != IntPtr.Zero ? MessageResult.Succeed : MessageResult.Failed;
        }
    }
}
