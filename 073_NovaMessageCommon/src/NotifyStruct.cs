/*
 * Carries one notification: its type, a sender id, a text body, a target window handle and a
 * package. Each of the three constructors fills only some fields, and the rest keep their defaults
 * (null, IntPtr.Zero or the enum's zero value). Only Packe can change after construction.
 */
using System;

namespace Nova.Message.Common
{
    /// <summary>
    /// 通知消息结构
    /// </summary>
    public class NotifyStruct
    {
        NotifyTypes _notify; //传递消息类型
        MessageIDs _sendID;   //表示发送方的标记
        string _info;   // 通知的消息体
        IntPtr _wndHandle;  // 接受通知对象的主窗口句柄
        PackageBase _packe;  // 数据包摸版

        public NotifyTypes Notify { get { return _notify; } }
        public MessageIDs SendID { get { return _sendID; } }
        public string Info { get { return _info; } }
        public IntPtr WndHandle { get { return _wndHandle; } }
        public PackageBase Packe
        {
            get { return _packe; }
            set { _packe = value; }
        }

        public NotifyStruct(NotifyTypes notify,string info,IntPtr wndHandle)
        {
            _notify = notify;
            _info = info;
            _wndHandle = wndHandle;
        }
        public NotifyStruct(NotifyTypes notify, PackageBase packe)
        {
            _notify = notify;
            _packe = packe;
        }
        public NotifyStruct(MessageIDs sendID, string info)
        {
            _sendID = sendID;
            _info = info;
        }
    }
}
