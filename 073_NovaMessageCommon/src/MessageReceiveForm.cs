/*
 * Hidden window that turns certain Windows messages into a .NET event. The designer part makes the
 * form fully transparent and keeps it off the taskbar. DefWndProc catches WM_COPYDATA (74),
 * OLDMESSAGEID and MESSAGEID, wraps each in ReceiveMessageEventArgs and raises ReceiveMessage. It
 * writes the handler's int into m.Result, so a SendMessage caller gets it back; other messages go
 * to the base procedure.
 */
using System;
using SyveTra.GigabitSystem.Log;

namespace Nova.Message.Common
{
    public class ReceiveMessageEventArgs
    {
        /// <summary>
        /// System.Windows.Forms.Message is a struct, so this field holds a copy, and a handler
        /// changing e.M does not change the message DefWndProc answers.
        /// </summary>
        System.Windows.Forms.Message _m;
        /// <summary>
        /// MessageReceiveForm 接收到的消息
        /// </summary>
        public System.Windows.Forms.Message M
        {
            get { return _m; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="m">MessageReceiveForm 接收到的消息</param>
        public ReceiveMessageEventArgs(ref System.Windows.Forms.Message m)
        {
            _m = m;
        }
    }


    /// <summary>
    /// 通用消息接收窗口类
    /// </summary>
    public partial class MessageReceiveForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 响应消息事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>响应结果
        /// 0-响应成功，1-应答失败
        /// </returns>
        int OnReceiveMessage(object sender, ReceiveMessageEventArgs e)
        {
            // With several subscribers the delegate call returns the value of the last one
            // invoked; with no subscriber the result is 0.
            if (ReceiveMessage != null)
                return ReceiveMessage(sender, e);

            return 0;
        }
        /// <summary>
        /// 接收到消息事件响应代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>响应结果
        /// 0-响应成功，1-应答失败
        /// </returns>    
        public delegate int ReceiveMessageDelegate(object sender, ReceiveMessageEventArgs e);
        /// <summary>
        /// 接收到消息事件
        /// </summary>
        public event ReceiveMessageDelegate ReceiveMessage;

        /// <summary>
        /// 
        /// </summary>
        public MessageReceiveForm()
        {
            InitializeComponent();
        }
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case 74: // WM_COPYDATA
                    case CommonMessageAPI.OLDMESSAGEID:
                        {
                            // The handler's return value becomes the message result, which is what
                            // a synchronous SendMessage caller receives.
                            m.Result = new IntPtr(OnReceiveMessage(this, new ReceiveMessageEventArgs(ref m)));
                            break;
                        }
                    case CommonMessageAPI.MESSAGEID:
                        {
                            m.Result = new IntPtr(OnReceiveMessage(this, new ReceiveMessageEventArgs(ref m)));
                            break;
                        }
                    default:
                        {
                            // Messages not handled here must reach the base procedure, or the form
                            // would skip the default processing for them.
                            base.DefWndProc(ref m);//must define
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // An exception from a handler is logged together with the message fields and
                // answered with 2, a value apart from the 0 and 1 handlers are documented to
                // return.
                SystemLogCtrl.Error(TraceInfoHead() + ex.Message + "\r\n接收到消息处理异常-信息-m.HWnd：" + m.HWnd.ToInt64() + "-m.LParam" + m.LParam.ToInt64() + "-m.Msg" + m.Msg + "-m.WParam" + m.WParam.ToInt64());
                m.Result = new IntPtr(2);
            }
        }
        static string TraceInfoHead()
        {
            return AppDomain.CurrentDomain.FriendlyName + "--MessageReceiveForm: >>>>";
        }
    }
}
