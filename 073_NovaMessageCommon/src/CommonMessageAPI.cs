using System;
using System.Runtime.InteropServices;

namespace Nova.Message.Common
{
    public class CommonMessageAPI
    {
        /// <summary>
        /// Returns the m.Result the receiving window sets, which is the handler result in
        /// MessageReceiveForm.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd,      // handle to destination window    
                                            int Msg,        // message    
                                            IntPtr wParam,  // first message parameter    
                                            IntPtr lParam   // second message parameter     
                                            );
        /// <summary>
        /// MessageReceiveForm answers both ids, so senders and the receiver must use the same
        /// values.
        /// </summary>
        public const int  OLDMESSAGEID = 174;    //运行使用旧的消息号

        public const int MESSAGEID = 1034;    //运行使用新的消息号
    }
}
