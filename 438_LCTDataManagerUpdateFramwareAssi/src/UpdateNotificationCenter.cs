namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 升级程序通知中心，发送消息给观察者统一接口
    /// </summary>
    public class UpdateNotificationCenter
    {
        /// <summary>
        /// Single shared instance, created lazily by the MessageCenter getter.
        /// </summary>
        static UpdateNotificationCenter _messageCenter = null;



        static object _objLock = new object();

        /// <summary>
        /// 获取消息推送中心统一实例
        /// </summary>
        public static UpdateNotificationCenter MessageCenter
        {
            get
            {
                if (_messageCenter == null)
                {
                    // The null check is repeated inside the lock, so two threads arriving
                    // together create only one instance.
                    lock (_objLock)   //加锁创建实例
                    {
                        if (_messageCenter == null)
                        {
                            _messageCenter = new UpdateNotificationCenter();
                        }
                    }
                }
                return _messageCenter;
            }
        }

        static UpdateCallBack _updateCallBack = null;

        /// <summary>
        /// 注册消息接收对象
        /// </summary>
        public static void RegistedObserversFromMessageCenter(UpdateCallBack observer)
        {
            // Only one observer is held: each registration replaces the previous one, and passing
            // null stops delivery.
            _updateCallBack = observer;
        }

        /// <summary>
        /// 推送消息
        /// </summary>
        public void PushMessageInCenter(object sender, UpdateMessage Message)
        {
            // Pushing with no observer registered silently drops the message.
            if (_updateCallBack == null)
            {
                return;
            }
            _updateCallBack(sender, Message);//插入消息到通知中心
        }
    }
}
