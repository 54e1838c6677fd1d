/*
 * Passes update messages from any sender to one registered callback through a lazily created
 * singleton. A caller registers a callback with RegistedObserversFromMessageCenter, and each later
 * PushMessageInCenter call invokes it synchronously on the pushing thread. The callback lives in a
 * static field, so it is shared across the whole process, and a new registration replaces the
 * previous one.
 */
using System;
using SyveTra.GigabitSystem.VersionInformation;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 控制系统更新消息 类
    /// </summary>
    public class ChangeControllerMessage : UpdateMessage
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }

        public string CurrentPortName { get; set; }

    }


    /// <summary>
    /// 连接结果
    /// </summary>
    public class ConnectEquipmentResult
    {

        /// <summary>
        /// ip和端口集合
        /// </summary>
        public List<string> listIpAndPorts { get; set; }

        /// <summary>
        /// 结果(IP端口扫描用的)
        /// </summary>
        public bool ConnectIsOk { get; set; }

    }


    public class UpdateNotificationCenter
    {
        /// <summary>
        /// 控制系统升级消息中心类
        /// </summary>
        private static UpdateNotificationCenter _messageCenter = null;
        /// <summary>
        /// Guards only the creation of the singleton; registering and pushing take no lock.
        /// </summary>
        private static Object _objLock = new Object();

        /// <summary>
        /// 更新窗体方法
        /// </summary>
        private static UpdateCallBack _updateCallBack = null;

        /// <summary>
        /// 获取控制系统升级消息 类
        /// </summary>
        /// <returns></returns>
        public static UpdateNotificationCenter MessageCenter
        {
            get
            {
                // Checked again inside the lock so that two threads racing here still create only
                // one instance.
                if (_messageCenter == null)
                {
                    lock (_objLock)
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

        /// <summary>
        /// 注册窗体更新时间方法
        /// </summary>
        /// <param name="observer"></param>
        public void RegistedObserversFromMessageCenter(UpdateCallBack observer)
        {
            _updateCallBack = observer;
        }

        /// <summary>
        /// 控制系统升级消息推动 消息中心
        /// </summary>
        /// <param name="Message"></param>
        public void PushMessageInCenter(object sender,UpdateMessage Message)
        {
            // Messages pushed before any callback is registered are dropped silently.
            if (_updateCallBack == null)
            {
                return;
            }

            // Exceptions thrown by the callback propagate to the caller that pushed the message.
            _updateCallBack(sender, Message);
        }
    }
}
