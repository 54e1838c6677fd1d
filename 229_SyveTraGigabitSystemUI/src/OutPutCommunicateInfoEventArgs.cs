using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输出通信信息的事件参数
    /// </summary>
    public class OutPutCommunicateInfoEventArgs : EventArgs
    {
        /// <summary>
        /// 输出消息的级别
        /// </summary>
        private MessageLevel _msgLevel;

        /// <summary>
        /// 输出的消息内容
        /// </summary>
        public string Msg
        {
            // Holds whatever the constructor was given, null included; the empty default is always
            // overwritten.
            get { return _msg; }
        }

        /// <summary>
        /// 输出消息的级别
        /// </summary>
        public MessageLevel MsgLevel
        {
            get { return _msgLevel; }
        }

        /// <summary>
        /// 输出的消息内容
        /// </summary>
        string _msg = string.Empty;

        /// <summary>
        /// 输出通信信息的事件参数
        /// </summary>
        /// <param name="msg">输出的消息内容</param>
        /// <param name="msgLevel">消息级别</param>
        public OutPutCommunicateInfoEventArgs(string msg, MessageLevel msgLevel)
        {
            // No setters exist, so message and level stay fixed once the event is raised.
            _msg = msg;
            _msgLevel = msgLevel;
        }
    }
}
