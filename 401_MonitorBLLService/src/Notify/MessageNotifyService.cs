/*
 * A single process-wide notification hub that lets callers subscribe and unsubscribe handlers for
 * each screen-monitor message type. Every typed pair of methods forwards to the generic
 * RegisterNotifyMessageReceive or UnRegisterNotifyMessageReceive, which pass only the handler,
 * keyed by its message type, to one shared MessageHubService. The message types cover sender and
 * scan-board data, sender online and offline, screen add, remove, change and redundancy, read
 * start and finish, alarm and fault totals, spot-check results and brightness. Publishing happens
 * elsewhere through the same hub type, so a handler receives only messages of exactly the type it
 * was registered for.
 */
using System;
using BllService = Monitor.BLL.Service;
using Sender = Monitor.BLL.Service.ScreenMonitor;
using Alarm = Monitor.BLL.Service.Alarm;
using Spot = Monitor.BLL.Service.SpotCheak;
using Brightness = Monitor.BLL.Service.Brightness;

namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// 消息通知 总服务
    /// </summary>
    public class MessageNotifyService : IMessageNotifyService, INotifyReceiveRegister
    {
        /// <summary>
        /// Created eagerly at type load; everything that uses Service shares this one instance and
        /// therefore one hub.
        /// </summary>
        static MessageNotifyService _service = new MessageNotifyService();

        public static MessageNotifyService Service
        {
            get { return _service; }
        }

        #region Message hub 注册消息

        /// <summary>
        /// Every subscription from this service lands in this one hub instance, so handlers
        /// registered through different typed methods share it.
        /// </summary>
        Message.MessageHubService _hub = new Message.MessageHubService();

        #region common
        /// <summary>
        /// The token is not forwarded; only TMessage and the handler reach the hub, so two callers
        /// with different tokens and the same handler are indistinguishable.
        /// </summary>
        public void RegisterNotifyMessageReceive<TMessage>(string token, Action<TMessage> receiveHandle)
        {
            _hub.RegisterMessage<TMessage>(receiveHandle);
        }

        /// <summary>
        /// Removal must pass the same delegate that was registered, because the token plays no part
        /// in matching.
        /// </summary>
        public void UnRegisterNotifyMessageReceive<TMessage>(string token, Action<TMessage> receiveHandle)
        {
            _hub.UnRegisterMessage<TMessage>(receiveHandle);
        }

        #endregion

        //############################################ 屏监视消息注册###################################
        #region 屏监视数据消息项

        public void UnRegisterScreenSenderMessageReceive(string token, Action<Sender.ScreenSenderMonitorMessage> receiveHandle)
        {
            // The generic argument is written out in this group; the later groups let the compiler
            // infer it from the handler's type.
            UnRegisterNotifyMessageReceive<Sender.ScreenSenderMonitorMessage>(token, receiveHandle);
        }

        /// <summary>
        /// A handler added here receives only ScreenSenderMonitorMessage, not the scan-board or
        /// combined data messages registered below.
        /// </summary>
        public void RegisterScreenSenderMessageReceive(string token, Action<Sender.ScreenSenderMonitorMessage> receiveHandle)
        {
            RegisterNotifyMessageReceive<Sender.ScreenSenderMonitorMessage>(token, receiveHandle);
        }

        public void UnRegisterScreenScanBDMessageReceive(string token, Action<Sender.ScreenScanBDMonitorMessage> receiveHandle)
        {
            UnRegisterNotifyMessageReceive<Sender.ScreenScanBDMonitorMessage>(token, receiveHandle);
        }

        /// <summary>
        /// This is the scan-board counterpart of the sender registration above, on its own message
        /// type.
        /// </summary>
        public void RegisterScreenScanBDMessageReceive(string token, Action<Sender.ScreenScanBDMonitorMessage> receiveHandle)
        {
            RegisterNotifyMessageReceive<Sender.ScreenScanBDMonitorMessage>(token, receiveHandle);
        }


        /// <summary>
        /// 注册 屏监视数据消息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="receiveHandle"></param>
        public void RegisterScreenMonitorMessageReceive(string token, Action<Sender.ScreenMonitorDataMessage> receiveHandle)
        {
            // This is the combined screen data message, separate from the per-sender and
            // per-scan-board types above.
            RegisterNotifyMessageReceive<Sender.ScreenMonitorDataMessage>(token, receiveHandle);
        }

        /// <summary>
        /// 反注册 屏监视数据消息消息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="receiveHandle"></param>
        public void UnRegisterScreenMonitorMessageReceive(string token, Action<Sender.ScreenMonitorDataMessage> receiveHandle)
        {
            UnRegisterNotifyMessageReceive<Sender.ScreenMonitorDataMessage>(token, receiveHandle);
        }


        #endregion

        #region 屏监视其他消息项


        /// <summary>
        /// Online and offline are two message types, so a caller that wants both must register
        /// twice.
        /// </summary>
        public void UnRegisterSenderOnlineReceive(string token, Action<SenderOnLineMessage> handle)
        {
            UnRegisterNotifyMessageReceive<SenderOnLineMessage>(token,handle);
        }

        public void RegisterSenderOnlineReceive(string token, Action<SenderOnLineMessage> handle)
        {
            RegisterNotifyMessageReceive<SenderOnLineMessage>(token, handle);
        }
        public void RegisterSenderOfflineReceive(string token, Action<SenderOffLineMessage> handle)
        {
            RegisterNotifyMessageReceive<SenderOffLineMessage>(token, handle);

        }

        public void UnRegisterSenderOfflineReceive(string token, Action<SenderOffLineMessage> handle)
        {
            UnRegisterNotifyMessageReceive<SenderOffLineMessage>(token,handle);
        }


        /// <summary>
        /// Read start and read completion are separate types; a listener usually pairs this with
        /// RegisterScreenStartReceive.
        /// </summary>
        public void RegisterScreenComplateReceive(string token, Action<ScreenReadComplateMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenReadComplateMessage>(token, handle);
        }

        public void UnRegisterScreenComplateReceive(string token, Action<ScreenReadComplateMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenReadComplateMessage>(token, handle);
        }

        /// <summary>
        /// Redundancy changes travel on their own message type, apart from the general
        /// ScreenChangeMessage.
        /// </summary>
        public void RegisterScreenReduReceive(string token, Action<ScreenReduChangeMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenReduChangeMessage>(token, handle);
        }

        public void UnRegisterScreenReduReceive(string token, Action<ScreenReduChangeMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenReduChangeMessage>(token, handle);
        }

        /// <summary>
        /// The add, remove and change registrations each target a distinct screen lifecycle message
        /// type.
        /// </summary>
        public void RegisterScreenAddReceive(string token, Action<ScreenAddMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenAddMessage>(token, handle);
        }

        public void UnRegisterScreenAddReceive(string token, Action<ScreenAddMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenAddMessage>(token, handle);
        }

        public void RegisterScreenRemoveReceive(string token, Action<ScreenRemoveMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenRemoveMessage>(token, handle);
        }

        public void UnRegisterScreenRemoveReceive(string token, Action<ScreenRemoveMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenRemoveMessage>(token, handle);
        }

        public void RegisterScreenChangeReceive(string token, Action<ScreenChangeMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenChangeMessage>(token, handle);
        }

        public void UnRegisterScreenChangeReceive(string token, Action<ScreenChangeMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenChangeMessage>(token, handle);
        }


        /// <summary>
        /// Registers for the message sent when a screen read begins.
        /// </summary>
        public void RegisterScreenStartReceive(string token, Action<ScreenReadStartMessage> handle)
        {
            RegisterNotifyMessageReceive<ScreenReadStartMessage>(token, handle);
        }

        public void UnRegisterScreenStartReceive(string token, Action<ScreenReadStartMessage> handle)
        {
            UnRegisterNotifyMessageReceive<ScreenReadStartMessage>(token, handle);
        }
        #endregion

        //############################################ 屏告警消息发送处理接口###################################
        #region 屏监视告警

        #region 告警信息

        public void RegisterScreenMonitorErrorTotalInfoReceive(string token, Action<Alarm.ScreenMonitorErrorTotalInfoMessage> handle)
        {
            // TMessage is inferred from handle, here Alarm.ScreenMonitorErrorTotalInfoMessage;
            // changing the handler's parameter type silently changes the subscribed message type.
            RegisterNotifyMessageReceive(token, handle);
        }

        public void UnRegisterScreenMonitorErrorTotalInfoReceive(string token, Action<Alarm.ScreenMonitorErrorTotalInfoMessage> handle)
        {
            // The type is inferred the same way, so unregistration matches only if the handler
            // type equals the one used to register.
            UnRegisterNotifyMessageReceive(token, handle);
        }

        #endregion

        #region 故障信息

        public void RegisterScreenMonitorFaultTotalInfoReceive(string token, Action<Alarm.ScreenMonitorFaultTotalInfoMessage> handle)
        {
            // Fault totals use a different message type from the error totals above, so each needs
            // its own subscription.
            RegisterNotifyMessageReceive(token, handle);
        }

        public void UnRegisterScreenMonitorFaultTotalInfoReceive(string token, Action<Alarm.ScreenMonitorFaultTotalInfoMessage> handle)
        {
            UnRegisterNotifyMessageReceive(token, handle);
        }

        #endregion

        #endregion

        //############################################ 屏抽检消息发送处理接口###################################
        #region 抽检处理消息


        public void RegisterScreenSpotCheakResultReceive(string token, Action<Spot.SpotCheakComplateMessage> handle)
        {
            // Spot-check results arrive as SpotCheakComplateMessage, inferred from the handler's
            // type.
            RegisterNotifyMessageReceive(token, handle);
        }

        public void UnRegisterScreenSpotCheakResultReceive(string token, Action<Spot.SpotCheakComplateMessage> handle)
        {
            UnRegisterNotifyMessageReceive(token, handle);
        }

        #endregion

        //############################################ 屏亮度调节消息发送处理接口###################################
        #region 亮度调节消息接收处理

        public void RegisterSystemBrightReceive(string token,Action<Brightness.ScreenBrightMessage> handle)
        {
            // System brightness and environment brightness are two message types, registered
            // separately.
            RegisterNotifyMessageReceive(token, handle);
        }

        public void RegisterScreenEnvironmentBrightReceive(string token, Action<Brightness.ScreenEnvironmentBrightMessage> handle)
        {
            RegisterNotifyMessageReceive(token, handle);
        }

        public void UnRegisterSystemBrightReceive(string token, Action<Brightness.ScreenBrightMessage> handle)
        {
            // Removes only the system brightness handler; an environment brightness handler for
            // the same caller stays registered.
            UnRegisterNotifyMessageReceive(token, handle);
        }

        public void UnRegisterScreenEnvironmentBrightReceive(string token, Action<Brightness.ScreenEnvironmentBrightMessage> handle)
        {
            UnRegisterNotifyMessageReceive(token, handle);
        }


        #endregion 

        #endregion
    }
}
